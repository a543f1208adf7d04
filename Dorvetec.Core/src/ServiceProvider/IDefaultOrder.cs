/*
 * Supplies a comparable value that serves as the default sort key.
 */
using System;

namespace Dorvetec.ServiceProvider
{
    public interface IDefaultOrder
    {
        IComparable OrderField { get; }
    }
}
