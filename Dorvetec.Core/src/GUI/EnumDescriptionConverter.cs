using System;
using System.ComponentModel;
using System.Reflection;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Text of an enum value: its [Description], or its name.
	/// </summary>
	public class EnumDescriptionConverter
	{
		private readonly Type type;

		public EnumDescriptionConverter(Type type)
		{
			this.type = Nullable.GetUnderlyingType(type) ?? type;
		}

		public string ToString(object value)
		{
			if (value == null) return "";
			string name = Enum.GetName(type, value);
			if (name == null) return value.ToString();
			FieldInfo field = type.GetField(name);
			DescriptionAttribute d = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
			return d != null ? d.Description : name;
		}
	}

	public static class EnumDescriptionConverter<T>
	{
		private static readonly EnumDescriptionConverter converter = new EnumDescriptionConverter(typeof(T));

		public static string ToString(T value)
		{
			return converter.ToString(value);
		}
	}
}
