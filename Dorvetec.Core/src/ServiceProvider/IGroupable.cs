/*
 * Entry point for grouping records. GroupBy takes a key expression and returns a grouped query
 * typed by that key.
 */
using System;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider {
	public interface IGroupable<TBase> where TBase : IRecord {
		IGroupedQuery<TBase, TGroup> GroupBy<TGroup>(Expression<Func<TBase, TGroup>> group);
	}
}
