/*
 * Filtering for fluent queries. IType is the implementing type itself, so every Where variant
 * returns it and calls chain. Filters come as a predicate expression, SQL text with arguments, or
 * a field/value pair.
 */
using System;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider {
	public interface INarrowable<TBase, IType>
		where TBase : IRecord
		where IType : INarrowable<TBase, IType> {
		IType Where(Expression<Predicate<TBase>> where);
		IType Where(String sql, params object[] args);
		IType WhereField(String field, Object value);
	}
}
