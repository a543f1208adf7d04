/*
 * Page whose only visible section is the data row, which holds the given design control and may
 * grow and split across pages; GetDataSource ignores its arguments and returns the list SetRows
 * last copied, or null before SetRows.
 */
using Dorvetec.ServiceProvider;
using Dorvetec.Print;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorvetec.Print
{
	internal class MultipageDesign : Page
	{
		IPrintPage design;
		ICollection<IRow> rows;
	
		public MultipageDesign(IPrintPage design)
		{
			this.design = design;
			Landscape = design.Landscape;
			((Control)printHeader).Visible = false;
			((Control)pageHeader).Visible = false;
			((Control)tableHeader).Visible = false;
			((Control)dataRow).Controls.Add((Control)design);
			dataRow.AutoExpand = true;
			dataRow.AllowSplit = true;
		
			((Control)tableFooter).Visible = false;
			((Control)pageFooter).Visible = false;
			((Control)printFooter).Visible = false;
		}
		
		public void SetRows<T>(IEnumerable<T> source)
			where T : IRow
		{
			rows = new List<IRow>();
			foreach (T r in source)
				rows.Add(r);
		}
		
		public override ICollection<IRow> GetDataSource(IPersistence p, IRow parent)
		{
			return rows;
		}
	}
}
