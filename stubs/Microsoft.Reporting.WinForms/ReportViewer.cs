// Plain stand-in for Microsoft.Reporting.WinForms (the Windows-only RDLC ReportViewer is not served here).
// Only the members Dorvetec.Core calls: the viewer keeps the report definition and its data sources and shows
// each data source as a plain table (the fields the definition names); PrintDialog prints that table as text.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
	public enum DisplayMode { Normal, PrintLayout }

	public enum ZoomMode { FullPage, PageWidth, Percent }

	public class RenderingCompleteEventArgs : EventArgs { }

	public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

	public class ReportDataSource
	{
		public ReportDataSource(string name, object value) { Name = name; Value = value; }
		public string Name { get; set; }
		public object Value { get; set; }
	}

	public class ReportDataSourceCollection : Collection<ReportDataSource> { }

	public class LocalReport
	{
		readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

		/// <summary>The RDLC definition as loaded (kept, not rendered).</summary>
		public string Definition { get; private set; }

		public ReportDataSourceCollection DataSources { get { return dataSources; } }

		public void LoadReportDefinition(Stream report)
		{
			using (StreamReader r = new StreamReader(report))
				Definition = r.ReadToEnd();
		}

		/// <summary>
		/// DataField names of the named data set in the definition; null when the definition does not list them.
		/// </summary>
		internal ArrayList GetFields(string dataSet)
		{
			if (string.IsNullOrEmpty(Definition)) return null;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Definition);
			foreach (XmlNode ds in doc.GetElementsByTagName("DataSet"))
			{
				if (ds.Attributes["Name"] == null || ds.Attributes["Name"].Value != dataSet) continue;
				ArrayList fields = new ArrayList();
				foreach (XmlNode f in ((XmlElement)ds).GetElementsByTagName("DataField"))
					fields.Add(f.InnerText);
				return fields;
			}
			return null;
		}
	}

	public class ReportViewer : UserControl
	{
		readonly LocalReport localReport = new LocalReport();
		readonly TabControl tabs = new TabControl();
		DisplayMode displayMode;

		public event RenderingCompleteEventHandler RenderingComplete;

		public ReportViewer()
		{
			tabs.Dock = DockStyle.Fill;
			Controls.Add(tabs);
		}

		public LocalReport LocalReport { get { return localReport; } }

		public ZoomMode ZoomMode { get; set; }

		public DisplayMode DisplayMode { get { return displayMode; } }

		public void SetDisplayMode(DisplayMode mode) { displayMode = mode; }

		/// <summary>Shows every data source of the local report as a read-only grid, one tab each.</summary>
		public void RefreshReport()
		{
			tabs.TabPages.Clear();
			foreach (ReportDataSource ds in localReport.DataSources)
			{
				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = true;
				grid.AllowUserToAddRows = false;
				grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
				grid.DataSource = ds.Value;
				TabPage page = new TabPage(ds.Name);
				page.Controls.Add(grid);
				tabs.TabPages.Add(page);
				// Only the fields the definition uses are shown, in its order.
				ArrayList fields = localReport.GetFields(ds.Name);
				if (fields != null)
					foreach (DataGridViewColumn c in grid.Columns)
					{
						int i = fields.IndexOf(c.DataPropertyName);
						c.Visible = i >= 0;
						if (i >= 0) c.DisplayIndex = Math.Min(i, grid.Columns.Count - 1);
					}
			}
			if (RenderingComplete == null) return;
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(OnRenderingComplete));
			else
				OnRenderingComplete();
		}

		void OnRenderingComplete()
		{
			if (RenderingComplete != null) RenderingComplete(this, new RenderingCompleteEventArgs());
		}

		/// <summary>Asks for a printer and prints the data sources as text rows (cells separated by tabs).</summary>
		public DialogResult PrintDialog()
		{
			using (PrintDocument doc = new PrintDocument())
			using (PrintDialog dlg = new PrintDialog())
			{
				dlg.Document = doc;
				DialogResult result = dlg.ShowDialog(this);
				if (result != DialogResult.OK) return result;
				ArrayList lines = new ArrayList();
				foreach (TabPage page in tabs.TabPages)
				{
					lines.Add(page.Text);
					DataGridView grid = (DataGridView)page.Controls[0];
					string[] cells = new string[grid.Columns.Count];
					for (int c = 0; c < cells.Length; c++) cells[c] = grid.Columns[c].HeaderText;
					lines.Add(string.Join("\t", cells));
					foreach (DataGridViewRow row in grid.Rows)
					{
						for (int c = 0; c < cells.Length; c++) cells[c] = Convert.ToString(row.Cells[c].FormattedValue);
						lines.Add(string.Join("\t", cells));
					}
				}
				int next = 0;
				doc.PrintPage += delegate (object sender, PrintPageEventArgs e)
				{
					float y = e.MarginBounds.Top;
					float h = Font.GetHeight(e.Graphics);
					while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
					{
						e.Graphics.DrawString((string)lines[next++], Font, Brushes.Black, e.MarginBounds.Left, y);
						y += h;
					}
					e.HasMorePages = next < lines.Count;
				};
				doc.Print();
				return result;
			}
		}
	}
}
