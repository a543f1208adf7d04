using System.Collections.Generic;
using System.IO;
using Microsoft.Reporting.WinForms;

namespace Dorvetec.GUI
{
	/// <summary>
	/// An RDLC report: its definition and named data sources, applied to a LocalReport by ReportViewerForm.
	/// </summary>
	public abstract class RDLC
	{
		private byte[] definition;
		private readonly List<ReportDataSource> dataSources = new List<ReportDataSource>();

		/// <summary>
		/// Loads the definition and the data sources into the report (the sources replace those already there).
		/// </summary>
		internal virtual void Load(LocalReport report)
		{
			if (definition != null)
				report.LoadReportDefinition(new MemoryStream(definition));
			report.DataSources.Clear();
			foreach (ReportDataSource ds in dataSources)
				report.DataSources.Add(ds);
		}

		/// <summary>
		/// Keeps a copy of the definition read from the stream (from its current position).
		/// </summary>
		protected void LoadDefinition(Stream rdlc)
		{
			if (rdlc.CanSeek && rdlc.Position == rdlc.Length)
				rdlc.Position = 0;
			MemoryStream copy = new MemoryStream();
			byte[] buffer = new byte[8192];
			int n;
			while ((n = rdlc.Read(buffer, 0, buffer.Length)) > 0)
				copy.Write(buffer, 0, n);
			definition = copy.ToArray();
		}

		/// <summary>
		/// Adds a data source, or replaces the one of the same name.
		/// </summary>
		protected void AddDataSource(string name, object value)
		{
			dataSources.RemoveAll(delegate (ReportDataSource ds) { return ds.Name == name; });
			dataSources.Add(new ReportDataSource(name, value));
		}
	}
}
