using System;
using System.ComponentModel;
using System.Reflection;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Oznacza właściwości pokazywane w oknie właściwości projektanta etykiet
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class LDesignerAttribute : Attribute
	{
	}

	/// <summary>
	/// Nazwa właściwości w oknie właściwości, brana z DorvetecLocale.Current (np. "Designer_Font")
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class GlobalizedPropertyAttribute : DisplayNameAttribute
	{
		private readonly string key;

		public GlobalizedPropertyAttribute(string localeKey)
		{
			key = localeKey;
		}

		public override string DisplayName
		{
			get
			{
				PropertyInfo pi = DorvetecLocale.Current == null ? null : DorvetecLocale.Current.GetType().GetProperty(key);
				return pi == null ? key : (string)pi.GetValue(DorvetecLocale.Current, null);
			}
		}
	}
}
