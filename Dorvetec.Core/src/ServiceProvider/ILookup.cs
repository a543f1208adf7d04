/*
 * Same shape as System.Linq's ILookup but built on this namespace's IGrouping. It offers a key
 * test, a group count and an indexer that returns a key's elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorvetec.ServiceProvider {
	public interface ILookup<TKey, TElement> : IEnumerable<IGrouping<TKey, TElement>>	{
		Boolean Contains(TKey key);
		Int32 Count { get; }
		IEnumerable<TElement> this[TKey key] { get; }
	}
}
