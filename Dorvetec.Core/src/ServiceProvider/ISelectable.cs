/*
 * Projection step of a query. Select maps TBase through an expression into an ISelectedQuery of
 * results.
 */
using System;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider {
	public interface ISelectable<TBase> {
		ISelectedQuery<TResult> Select<TResult>(Expression<Func<TBase, TResult>> selector);
	}
}
