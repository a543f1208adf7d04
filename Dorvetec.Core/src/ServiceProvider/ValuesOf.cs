using System;
using System.Collections;
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// The values of an enum type, in the order of their numbers: foreach (E e in new ValuesOf&lt;E&gt;()).
	/// </summary>
	public class ValuesOf<T> : IEnumerable<T> {
		public IEnumerator<T> GetEnumerator() {
			foreach (T value in Enum.GetValues(typeof(T)))
				yield return value;
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
