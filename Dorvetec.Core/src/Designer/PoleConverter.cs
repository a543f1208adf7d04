/*
 * Lets the Pole property be chosen from the sorted keys of the designer control's Fields map,
 * reached through the DesignerHost in the descriptor context. Text that matches a key becomes that
 * key's mapped value, and other text passes through unchanged. Converting back shows the first key
 * whose value equals the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Converter typu string na LDesigner
	/// </summary>
	class PoleConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			DesignerControl dc = (context.Container as DesignerHost).designerControl;
			List<string> list = new List<string>(dc.Fields.Keys);
			list.Sort();
			return new StandardValuesCollection(list);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			DesignerControl dc = (context.Container as DesignerHost).designerControl;
			if (dc.Fields.ContainsKey(value as string))
				return dc.Fields[value as string];
			else
				return value as string;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Without a context there is no Fields map to search, so the value is shown as stored.
			if (context == null)
				return value;
			DesignerControl dc = (context.Container as DesignerHost).designerControl;
			foreach (string key in dc.Fields.Keys)
			{
				if (dc.Fields[key] == value as string)
					return key;
			}
			return value;
		}
	}
}
