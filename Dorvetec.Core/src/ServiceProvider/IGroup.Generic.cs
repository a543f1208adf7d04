/*
 * Aggregates over one group of TBase records. Sum, count and single value are each chosen by an
 * expression selector.
 */
using System;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider {
	public interface IGroup<TBase, TGroup> {
		T Sum<T>(Expression<Func<TBase, T>> selector);
		int Count(Expression<Func<TBase, object>> selector);
		T Value<T>(Expression<Func<TBase, T>> selector);
		int Count();
	}
}
