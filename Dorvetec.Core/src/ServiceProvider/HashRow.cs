using System;
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// An IRow kept as named values in insertion order; setting an unknown name adds a column.
	/// </summary>
	public class HashRow : IRow {
		private readonly List<string> names = new List<string>();
		private readonly List<object> values = new List<object>();
		private readonly Dictionary<string, int> index = new Dictionary<string, int>();

		public int Size {
			get { return values.Count; }
		}

		public object this[int i] {
			get { return values[i]; }
			set { values[i] = value; }
		}

		public object this[string name] {
			get { return values[index[name]]; }
			set {
				int i;
				if (index.TryGetValue(name, out i)) {
					values[i] = value;
					return;
				}
				index[name] = names.Count;
				names.Add(name);
				values.Add(value);
			}
		}

		public string GetColumnName(int i) {
			return names[i];
		}

		public Type GetType(int i) {
			return values[i] == null ? typeof(object) : values[i].GetType();
		}

		public bool IsNull(int i) {
			return values[i] == null || values[i] is DBNull;
		}

		public bool IsNull(string name) {
			return IsNull(index[name]);
		}

		public T Get<T>(int i) {
			return ServicesHelper.CastGeneric<T>(values[i]);
		}

		public T Get<T>(string name) {
			return Get<T>(index[name]);
		}

		public T Get<T>(int i, T defvalue) {
			return IsNull(i) ? defvalue : Get<T>(i);
		}

		public T Get<T>(string name, T defvalue) {
			int i;
			return index.TryGetValue(name, out i) ? Get<T>(i, defvalue) : defvalue;
		}
	}
}
