using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Text;

namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// Extension helpers used throughout the framework and the applications.
	/// </summary>
	public static class Expanders
	{
		/// <summary>
		/// Shorthand for string.Format.
		/// </summary>
		public static string F(this string format, params object[] args)
		{
			return string.Format(format, args);
		}

		/// <summary>
		/// Converts a number or a numeric text to int; anything else gives defvalue.
		/// </summary>
		public static int ToInt(object value, int defvalue)
		{
			if (value == null || value is DBNull)
				return defvalue;
			string s = value as string;
			if (s != null)
			{
				int i;
				double d;
				if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
				if (double.TryParse(s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return (int)d;
				return defvalue;
			}
			try
			{
				return Convert.ToInt32(value, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return defvalue;
			}
		}

		/// <summary>
		/// ToString that gives "" for null.
		/// </summary>
		public static string ToStringSafe(this object o)
		{
			return o == null ? "" : o.ToString();
		}

		public static bool IsNumeric(Type t)
		{
			t = Nullable.GetUnderlyingType(t) ?? t;
			if (t.IsEnum) return false;
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
				case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return true;
			}
			return false;
		}

		public static bool IsFloat(Type t)
		{
			t = Nullable.GetUnderlyingType(t) ?? t;
			return t == typeof(float) || t == typeof(double) || t == typeof(decimal);
		}

		/// <summary>
		/// True for null, DBNull and a record with ID 0 (the framework's empty reference, see
		/// RecordBase.NN: a reference column without a value loads as such a record).
		/// </summary>
		public static bool IsNull(object o)
		{
			return o == null || o is DBNull || (o is IRecord && ((IRecord)o).ID == 0);
		}

		/// <summary>
		/// "Not null": the object itself, or "" in place of null, so that ToString is safe.
		/// </summary>
		public static object NN(object o)
		{
			return IsNull(o) ? "" : o;
		}

		public static T To<T>(this object o)
		{
			return ServicesHelper.CastGeneric<T>(o);
		}

		public static object Cast(this Type type, object value)
		{
			return ServicesHelper.Cast(type, value);
		}

		public static Type Expand(this Type type)
		{
			return ServicesHelper.Expand(type);
		}

		public static void Handle(this Exception exc, bool logOnly)
		{
			ServicesHelper.Handle(exc, logOnly);
		}

		public static IEnumerable<T> ToEnumerable<T>(this T item)
		{
			return new T[] { item };
		}

		/// <summary>
		/// The elements' texts separated by commas, e.g. "[1, abc, null]" for trace output.
		/// </summary>
		public static string ToStringByElements(this object[] array)
		{
			if (array == null)
				return "null";
			var sb = new StringBuilder("[");
			for (int i = 0; i < array.Length; i++)
			{
				if (i > 0) sb.Append(", ");
				sb.Append(array[i] == null ? "null" : array[i].ToString());
			}
			return sb.Append("]").ToString();
		}

		public static NoArgFunc<R> WithArg<T, R>(this Func<T, R> func, T arg)
		{
			return delegate { return func(arg); };
		}

		public static NoArgFunc<R> WithResult<R>(this EmptyDelegate action, R result)
		{
			return delegate { action(); return result; };
		}
	}
}
