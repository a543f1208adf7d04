/*
 * Column access by index or name. It offers null checks, untyped indexers, the column count, names
 * and types, and typed Get with or without a default value.
 */
using System;

namespace Dorvetec.ServiceProvider {
	public interface IRow {
		bool IsNull(int index);
		bool IsNull(string name);
		object this[int index] { get; set; }
		object this[string name] { get; set; }
		int Size { get; }
		String GetColumnName(int index);
		Type GetType(int index);
		T Get<T>(int index);
		T Get<T>(string name);
		T Get<T>(int index, T defvalue);
		T Get<T>(string name, T defvalue);
	}
}
