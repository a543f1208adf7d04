/*
 * Writes a browser's grid to an Excel file through OLE DB. The constructor deletes any existing
 * file and opens a connection. Export then creates a sheet table from the visible columns and
 * inserts one row per grid row. Both steps walk the visible columns in the same order, which keeps
 * the columns, placeholders and values aligned.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	class XLSExporter<T> : IDisposable where T : IRecord
	{

		public XLSExporter(string file)
		{
			File.Delete(file);
			string cs;
			// An .xlsx file uses the ACE provider with the Excel 12.0 Xml format; any other
			// extension uses Jet with Excel 8.0.
			if (Path.GetExtension(file).ToLower() == ".xlsx")
			cs = "Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=\"Excel 12.0 Xml;\";Data Source=\"" + file + "\"";
			else
			cs = "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;\";Data Source=\"" + file + "\"";
			conn = new OleDbConnection(cs);
			conn.Open();
		}
		
		public void Dispose()
		{
			conn.Close();
		}	
		
		public void Export(BrowserBase<T> bro)
		{
			ExportStructure(bro);
			ExportRows(bro);
		}
		
		void ExportStructure(BrowserBase<T> bro)
		{
			StringBuilder sb = new StringBuilder();
			Set<string> colnames = new Set<string>();
			sb.AppendLine("CREATE TABLE Arkusz1 (");
			bool first = true;
			for (int i = 0; i < bro.Browser.Columns.Count; i++) {
				DataGridViewColumn c = bro.Browser.Columns[i];
				if (!c.Visible) continue;
				string colhead = c.HeaderText;
				// Line breaks and dots become spaces, and brackets become parentheses because the
				// name is wrapped in brackets below. A repeated header gets the fixed suffix
				// appended until it is unique.
				colhead = colhead.Replace("\r\n", " ")
					.Replace('\r', ' ')
					.Replace('\n', ' ')
					.Replace('.', ' ')
					.Replace('[', '(')
					.Replace(']', ')');
				while (colnames.Contains(colhead)) colhead = colhead = colhead + "Kopia";
				colnames.Add(colhead);
				if (first) first = false; else sb.Append(",");
				DataGridViewCellStyle style = c.DefaultCellStyle;
				string format = null;
				if (style != null) format = style.Format;
				sb.Append("[" + colhead + "] ");
				// A date column with a display format becomes TEXT, as do all types not listed
				// here.
				if (c.ValueType == typeof(DateTime) && string.IsNullOrEmpty(format)) sb.AppendLine("DATETIME");
				else if (c.ValueType == typeof(int)) sb.AppendLine("INT");
				else if (c.ValueType == typeof(long)) sb.AppendLine("LONG");
				else if (c.ValueType == typeof(decimal)) sb.AppendLine("DECIMAL");
				else sb.AppendLine("TEXT");
			}
			sb.AppendLine(")");
			using (IDbCommand cmd = new OleDbCommand(sb.ToString(), conn))
			{
				cmd.ExecuteNonQuery();
			}
		}
		
		void ExportRows(BrowserBase<T> bro)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("INSERT INTO [Arkusz1$] VALUES (");
			bool first = true;
			for (int j = 0; j < bro.Browser.Columns.Count; j++) {
				if (!bro.Browser.Columns[j].Visible) continue;
				if (first) first = false; else sb.Append(", ");
				// Placeholders are numbered by grid column index, so hidden columns leave gaps
				// such as @P0, @P2. Parameters are added in the same order.
				sb.Append("@P" + j);
			}
			sb.AppendLine(")");
			using (IDbCommand cmd = new OleDbCommand(sb.ToString(), conn))
			{
				int rn = bro.Browser.RowCount;
				int cn = bro.Browser.ColumnCount;
				// With more than one row selected, only those rows are exported, judged by the
				// first cell's Selected flag. With one or no row selected, every row is exported.
				bool onlySelected = bro.Browser.SelectedRows.Count > 1;

				for (int i = 0; i < rn; i++) {
					
					if (onlySelected && !bro.Browser[0, i].Selected) continue;

					cmd.Parameters.Clear();

					for (int j = 0; j < cn; j++) {
						if (!bro.Browser.Columns[j].Visible) continue;
						DataGridViewCellStyle style = bro.Browser.Columns[j].DefaultCellStyle;
						string format = null;
						if (style != null) format = style.Format;
						object val = bro.Browser[j, i].Value;
						// Dates and records become text in the column's format, decimals are sent
						// as double, and nulls are sent as DBNull.
						if (val is DateTime) val = ((DateTime)val).ToString(format);
						if (val is IRecord) val = ((IRecord)val).ToString(format, null);
						if (val is decimal) val = (double)(decimal)val;
						if (val == null) val = DBNull.Value;
						cmd.Parameters.Add(new OleDbParameter("@P" + j, val));
					}

					cmd.ExecuteNonQuery();
					
				}
				
			}
		}
		
		OleDbConnection conn;
	}

}
