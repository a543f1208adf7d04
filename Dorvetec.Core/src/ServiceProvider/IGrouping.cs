/*
 * A keyed sequence that enumerates its elements and exposes their shared Key. Inside this
 * namespace it wins over System.Linq's IGrouping.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dorvetec.ServiceProvider {
	public interface IGrouping<TKey, TElement> : IEnumerable<TElement> {
		TKey Key { get; }
	}
}
