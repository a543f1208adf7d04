/*
 * Singleton backup contract: Create and Restore both return strings, and NamePart is settable.
 */
using System;

namespace Dorvetec.ServiceProvider
{
    [Instantiation(InstantiationModel.Singleton)]
    public interface IBackup : IService, IDisposable
    {
        string NamePart { get; set; }
        string Create();
        string Restore();
    }
}
