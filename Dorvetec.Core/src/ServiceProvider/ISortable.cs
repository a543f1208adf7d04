/*
 * Starts the ordering of a fluent query. OrderBy and OrderByDescending return IType, which must be
 * an ISorted, so ThenBy becomes available only after a first ordering.
 */
using System;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider {
	public interface ISortable<TBase, TSortBase, IType>
		where TBase : IRecord
		where IType : ISorted<TBase, TSortBase, IType>
	{
		IType OrderBy(Expression<Func<TSortBase,object>> order);
		IType OrderByDescending(Expression<Func<TSortBase, object>> order);
	}
}
