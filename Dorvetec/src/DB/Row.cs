/*
 * Wraps one result row as an object array plus a name-to-position map, so cells can be read or
 * written by index or by column name. Name-based members resolve the name through GetColumnIndex
 * and then reuse the index-based ones. Typed reads either go through ServicesHelper.CastGeneric
 * or, when a default is given, fall back to IConvertible conversion.
 */
using System;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.DB
{
	class Row : IRow
	{
		/// <summary>
		/// Cell values in column order; the constructor keeps the caller's array reference, so
		/// writes through the indexers change that same array.
		/// </summary>
		private object[] items;
		private Dictionary<string, int> names;

		public int Size { get { return this.items.Length; } }

		public object this[int index]
		{
			get
			{
				return items[index];
			}
			set
			{
				items[index] = value;
			}
		}

		public object this[string name]
		{
			get
			{
				return items[GetColumnIndex(name)];
			}
			set
			{
				items[GetColumnIndex(name)] = value;
			}
		}

		public Row(object[] items, Dictionary<string, int> names)
		{
			this.items = items;
			this.names = names;
		}

		/// <summary>
		/// Reverse lookup that scans every key; returns null when no name maps to index.
		/// </summary>
		public string GetColumnName(int index)
		{
			foreach (string key in names.Keys)
			{
				if (names[key] == index)
					return key;
			}
			return null;
		}

		/// <summary>
		/// Reports object for every column whatever value is stored.
		/// </summary>
		public Type GetType(int index)
		{
			return typeof(object);
		}

		/// <summary>
		/// Uses the Dictionary indexer, so an unknown name throws KeyNotFoundException; every
		/// name-based member inherits that behaviour.
		/// </summary>
		public int GetColumnIndex(string name)
		{
			return names[name];
		}

		public bool IsNull(int index)
		{
			object value = this[index];
			return value == null;
		}

		public bool IsNull(string name)
		{
			int col = GetColumnIndex(name);
			return IsNull(col);
		}

		public T Get<T>(int index)
		{
			object value = this[index];
			return ServicesHelper.CastGeneric<T>(value);
		}

		public T Get<T>(string name)
		{
			int col = GetColumnIndex(name);
			return this.Get<T>(col);
		}

		/// <summary>
		/// Checks run in order: null gives defvalue; a value already of type T is cast; an
		/// IConvertible such as the string "12" read as int becomes 12 using the current culture,
		/// and bad text throws; anything else gives defvalue.
		/// </summary>
		public T Get<T>(int index, T defvalue)
		{
			object value = this[index];
			if (value == null)
				return defvalue;
			else if (value is T)
				return (T) value;
			else if (value is IConvertible)
				return (T)((IConvertible)value).ToType(typeof(T), System.Globalization.CultureInfo.CurrentCulture);
			else
				return defvalue;
		}
		public T Get<T>(string name, T defvalue)
		{
			int col = GetColumnIndex(name);
			return this.Get<T>(col, defvalue);
		}
		/// <summary>
		/// For names {id:0, name:1} and items {5, "x"} this gives "Row { id=5, name=x }", following
		/// the dictionary's key enumeration order; a null cell prints nothing after '='.
		/// </summary>
		public override string ToString()
		{
			string result = "Row { ";
			bool first = true;
			foreach (string key in this.names.Keys)
			{
				if (first)
				{
					first = false;
				}
				else
				{
					result += ", ";
				}
				result = result + key + "=" + this.items[GetColumnIndex(key)];
			}
			result += " }";
			return result;
		}
	}
}
