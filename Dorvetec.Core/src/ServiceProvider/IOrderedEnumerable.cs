/*
 * Ordered sequence that can be refined. CreateOrderedEnumerable adds a key selector, a comparer
 * and a direction, like the System.Linq method of that name.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider {
	public interface IOrderedEnumerable<TElement> : IEnumerable<TElement> {
		IOrderedEnumerable<TElement> CreateOrderedEnumerable<TKey>(Func<TElement, TKey> keySelector, IComparer<TKey> comparer, bool descending);
	}
}
