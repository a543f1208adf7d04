using System.Collections;
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// A collection without duplicates: Add ignores an element that is already there.
	/// </summary>
	public class Set<T> : IEnumerable<T> {
		private readonly Dictionary<T, bool> items = new Dictionary<T, bool>();

		public void Add(T item) {
			items[item] = true;
		}

		public bool Contains(T item) {
			return items.ContainsKey(item);
		}

		public IEnumerator<T> GetEnumerator() {
			return items.Keys.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
