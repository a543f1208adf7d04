/*
 * Builds a DataTable of string columns from clipboard text, with a check box that marks the first
 * line as a header.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI.Importer
{
	public class ClipboardDataSource : IDataSource
	{
		CheckBox chk;
		public ClipboardDataSource()
		{
			chk = new CheckBox();
			chk.AutoSize = true;
			chk.Text = DorvetecLocale.Current.Browser_Import_Params_Has_Header;
		}
		
		public Control GetConfigurationPanel()
		{
			return chk;
		}

		public DataTable Read()
		{
			DataTable res = new DataTable();
			string data = Clipboard.GetText();
			if (data != null)
			{
				bool hasheaders = chk.Checked;
				bool hasTabs=data.Contains("\t");
				bool hasSemicolons = data.Contains(";");
				// The separator is chosen once for the whole text: tab if any tab appears, else
				// semicolon, else comma. Splitting on CR and LF separately leaves empty pieces,
				// and these are skipped.
				var rows=data.Split(new[]{'\r','\n'});
				foreach (string row in rows)
				{
					if (String.IsNullOrEmpty(row)) continue;
					object[] t;
					if (hasTabs)
						t=row.Split('\t');
					else if (hasSemicolons) 
						t=row.Split(';');
					else
						t=row.Split(',');

					if (hasheaders)
					{
						for (int i = 0; i < t.Length; i++)
						{
							res.Columns.Add(t[i].ToString(), typeof(string));
						}
						hasheaders = false;
					}
					else
					{
						// Rows wider than the header get extra columns named by position, so a
						// fourth cell adds F4.
						for (int i = res.Columns.Count; i < t.Length; i++) res.Columns.Add("F" + (i + 1), typeof(string));
						res.Rows.Add(t);
					}
				}
			}

			return res;
		}
	}
}
