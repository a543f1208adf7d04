/*
 * Fills ComboBox controls with enum values, each wrapped in a DeferredListItem whose display text
 * comes from a converter and is built only when first read. The generic overloads chain down to
 * the params overload, which binds the list through the Value and Text properties. The Type-based
 * overload does the same for an enum known only at run time, and it sorts the items by text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	public static class EnumHelper
	{
		public class DeferredListItem<T>
		{
			T value;
			string text;
			Converter<T, string> stringMaker;
			public T Value
			{
				get { return value; }
			}
			public string Text
			{
				get { return ToString(); }
			}

			/// <summary>
			/// Caches the converter's result on the first call. A null result is not cached, so the
			/// converter runs again on the next call.
			/// </summary>
			public override string ToString()
			{
				if (text == null)
					text = stringMaker(value);
				return text;
			}

			public DeferredListItem(T value, Converter<T, string> stringMaker)
			{
				this.value = value;
				this.stringMaker = stringMaker;
			}
		}

		public static void Load<T>(ComboBox combo)
			where T : struct, IConvertible
		{
			Load<T>(combo, EnumDescriptionConverter<T>.ToString);
		}


		public static void Load<T>(ComboBox combo, Converter<T, string> stringMaker)
			where T : struct, IConvertible
		{
			Type enumType = typeof(T);
			if (Nullable.GetUnderlyingType(enumType) != null)
				enumType = Nullable.GetUnderlyingType(enumType);
			var data = Enum.GetValues(enumType);
			Load(combo, stringMaker, (T[])data);
		}

		public static void Load<T>(ComboBox combo, Converter<T, string> stringMaker, params T[] values)
			where T : struct, IConvertible
		{
			List<DeferredListItem<T>> res = new List<DeferredListItem<T>>();
			foreach (T val in values)
			{
				res.Add(new DeferredListItem<T>(val, stringMaker));
			}
			combo.DataSource = res;
			combo.ValueMember = "Value";
			combo.DisplayMember = "Text";
		}

		internal static void Load(ComboBox combo, Type type)
		{
			var data = Enum.GetValues(type);
			List<DeferredListItem<object>> lst = new List<DeferredListItem<object>>();
			Converter<object, string> stringMaker = new EnumDescriptionConverter(type).ToString;
			foreach (object val in data)
			{
				lst.Add(new DeferredListItem<object>(val, stringMaker));
			}
			// Sorting reads Text, so every description is computed here instead of on display. The
			// order uses culture-sensitive string comparison.
			lst.Sort((e1, e2) => e1.Text.CompareTo(e2.Text));
			combo.DataSource = lst;
			combo.ValueMember = "Value";
			combo.DisplayMember = "Text";
		}
	}

}
