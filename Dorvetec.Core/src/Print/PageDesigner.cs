/*
 * Cuts the designer property grid for Page down to a fixed set: after the base filter runs, it
 * keeps layout, size, the name entry, Controls, the seven sections and the Page-specific settings,
 * then rebuilds the dictionary from them.
 */
using System.Windows.Forms.Design;
using System.Collections;
using System.ComponentModel;

namespace Dorvetec.Print {
	public class PageDesigner: ScrollableControlDesigner {

		public PageDesigner() {
		}

		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);

			string nameName = "";
			string s = "";

			// Picks the last key beginning with "Name_" as the name entry to keep.
			foreach (string p in properties.Keys) {
				if (p.StartsWith("Name_")) nameName = p;
				s += p + " ";
			}

			ArrayList list = new ArrayList();
			list.Add(properties["Location"]);
			list.Add(properties["Size"]);
			list.Add(properties[nameName]);
			list.Add(properties["Controls"]);
			list.Add(properties["PrintHeader"]);
			list.Add(properties["PrintFooter"]);
			list.Add(properties["PageHeader"]);
			list.Add(properties["PageFooter"]);
			list.Add(properties["TableHeader"]);
			list.Add(properties["TableFooter"]);
			list.Add(properties["DataRow"]);
			list.Add(properties["Landscape"]);
			list.Add(properties["BindingType"]);
			list.Add(properties["Attach"]);
			list.Add(properties["Width"]);
			list.Add(properties["Height"]);
			list.Add(properties["ShrinkWhenHidden"]);

			// Clearing and re-adding drops every property not collected in list.
			properties.Clear();

			foreach (PropertyDescriptor p in list) {
				properties[p.Name] = p;
			}
		}

	}
}
