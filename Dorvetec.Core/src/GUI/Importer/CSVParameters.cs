/*
 * Reads a delimited text file into a DataTable, using the file, encoding and separator chosen in
 * the panel. It also guesses the separator from the file's first line when a file is picked.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.IO;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI.Importer
{
	partial class CSVParameters:UserControl
	{
		public DataTable ReadData()
		{
			List<char> separators=new List<char>();
			// Every character in the separator box is a separator. A backslash escapes the next
			// character, so backslash followed by t gives a tab.
			for (int i = 0; i < cbSeparator.Text.Length; i++)
			{
				char chr=' ';
				if (cbSeparator.Text[i] == '\\' && i + 1 < cbSeparator.Text.Length)
				{
					i++;
					chr = cbSeparator.Text[i] == 't' ? '\t' : cbSeparator.Text[i];
				}
				else
				{
					chr = cbSeparator.Text[i];
				}
				separators.Add(chr);
			}
			char[] separator=separators.ToArray();
			Encoding enc;
			// Names like CP1250 become code page 1250 and UTF8 becomes UTF-8; any other name is
			// passed to GetEncoding as it stands.
			if (cbKodowanie.Text.StartsWith("CP"))
				enc = Encoding.GetEncoding(Int32.Parse(cbKodowanie.Text.Substring(2)));
			else if (string.Equals(cbKodowanie.Text, "UTF8", StringComparison.OrdinalIgnoreCase))
				enc = Encoding.UTF8;
			else
				enc = Encoding.GetEncoding(cbKodowanie.Text);
			DataTable res = new DataTable();
			using (StreamReader stream = new StreamReader(fcPlik.FileName, enc))
			{
				using (var progress=Services.Get<IGUI>().StartProgressBar("Odczytywanie danych",(int)(stream.BaseStream.Length/1024)))
				{
					string str;
					while ((str = stream.ReadLine()) != null)
					{
						// Progress counts kilobytes of the underlying stream, which the reader
						// advances in buffered blocks.
						progress.Value = (int)(stream.BaseStream.Position / 1024);
						string[] row = str.Split(separator);
						// Columns grow to the widest row seen so far, named F1, F2 and so on.
						// After the rows a;b and then c;d;e, the first row has no F3 value.
						while (row.Length > res.Columns.Count)
						{
							res.Columns.Add("F" + (res.Columns.Count + 1));
						}
						object[] row2 = new object[res.Columns.Count];
						for (int i = 0; i < row.Length; i++) row2[i] = row[i].Trim();
						res.Rows.Add(row2);
					}
				}
			}

			return res;
		}

		private void fcPlik_FileChanged(object sender, EventArgs e)
		{
			if (fcPlik.FileName == "") return;
			using (StreamReader rd = File.OpenText(fcPlik.FileName))
			{
				string firstRow = rd.ReadLine();
				if (firstRow == null) return;
				// Pipe takes priority over tab, semicolon and comma, so a first line a;b|c picks
				// pipe. If none of these is found, the separator is left unchanged.
				if (firstRow.Contains("|"))
					cbSeparator.Text = "|";
				else if (firstRow.Contains("\t"))
					cbSeparator.Text = "\t";
				else if (firstRow.Contains(";"))
					cbSeparator.Text = ";";
				else if (firstRow.Contains(","))
					cbSeparator.Text = ",";
			}
		}
	}
}
