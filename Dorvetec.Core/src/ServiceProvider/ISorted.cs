/*
 * Follow-up ordering. ThenBy and ThenByDescending return the same IType, so secondary keys chain.
 */
using System;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider {
	public interface ISorted<TBase, TSortBase, IType>
		where TBase : IRecord
		where IType : ISorted<TBase, TSortBase, IType> {
		IType ThenBy(Expression<Func<TSortBase, object>> order);
		IType ThenByDescending(Expression<Func<TSortBase, object>> order);
	}
}
