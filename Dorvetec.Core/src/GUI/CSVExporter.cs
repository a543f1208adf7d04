/*
 * Writes the visible columns and rows of a browser grid to a semicolon-separated text file in
 * Windows-1250 encoding. The constructor deletes any existing file and opens the writer. Export
 * writes one header line and then one line per grid row. Dispose closes the file, so Export must
 * run before Dispose.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System.IO;

namespace Dorvetec.GUI
{
    class CSVExporter<T> : IDisposable where T : IRecord
    {
        private StreamWriter writer = null;

        public CSVExporter(string file)
        {
            // File.Delete does not throw when the file is absent; the writer then creates the file
            // anew.
            File.Delete(file);
            writer = new StreamWriter(file, false, Encoding.GetEncoding(1250));
        }

        public void Dispose()
        {
            writer.Close();
        }


        // interfejs udostêpnia publiczne metody do samego eksportowania
        public void Export(BrowserBase<T> bro)
        {
            ExportStructure(bro);
            ExportRows(bro);
        }

        private string Escape(string value) //zamiana znaków egzotycznych
        {
            // Doubles every quote and turns CR and LF into spaces, without adding surrounding
            // quotes. For example, a header reading say "hi" becomes say ""hi"".
            return value.Replace("\"", "\"\"").Replace('\r', ' ').Replace('\n', ' ');
        }


        // nag³ówki kolumn
        private void ExportStructure(BrowserBase<T> bro)
        {
            bool isFirstColumn = true;
            for (int i = 0; i < bro.Browser.Columns.Count; i++)
            {
                DataGridViewColumn column = bro.Browser.Columns[i];
                string colText = column.HeaderText;

                // Hidden columns are skipped before the separator decision, so they leave no empty
                // field.
                if (!column.Visible)
                    continue;
                colText = Escape(colText);
                // Semicolons go only between fields: three visible columns give two semicolons.
                if (isFirstColumn)
                    isFirstColumn = false;
                else
                    writer.Write(";");
                writer.Write(colText);
            }
            writer.WriteLine();
        }


        // wiersze bez nag³ówków
        private void ExportRows(BrowserBase<T> bro)
        {
            // Counts are taken from the grid itself; the inner loop still filters out hidden
            // columns.
            int rows = bro.Browser.RowCount;
            int columns = bro.Browser.ColumnCount;
            for (int i = 0; i < rows; i++)
            {
                bool isFirstCell = true;
                for (int j = 0; j < columns; j++)
                {
                    if (!bro.Browser.Columns[j].Visible)
                        continue;
                    DataGridViewCellStyle style = bro.Browser.Columns[j].DefaultCellStyle;
                    string fmt=null;
                    if (style != null)
                        fmt = style.Format;
                    // The grid indexer takes the column first and the row second. Dates and
                    // records are then formatted with the column's Format string, which may be
                    // null. Decimals become double before the final conversion.
                    object val = bro.Browser[j, i].Value;
                    if (val is DateTime)
                        val = ((DateTime)val).ToString(fmt);
                    if (val is IRecord)
                        val = ((IRecord)val).ToString(fmt, null);
                        if (val is decimal)
                            val=(double)(decimal)val;
                    if (isFirstCell)
                        isFirstCell = false;
                    else
                        writer.Write(";");
                    // Convert.ToString uses the current culture and turns null into an empty
                    // string. A value such as a;"b" is then written as "a;""b"".
                    string tekst = Convert.ToString(val).Replace('\r', ' ').Replace('\n', ' ');
                    // a value holding the separator is quoted, its quotes doubled
                    if (tekst.IndexOf(';') >= 0)
                        tekst = "\"" + tekst.Replace("\"", "\"\"") + "\"";
                    writer.Write(tekst); // eksport przetworzonych danych
                }
                // Every row ends with a line break, the last one included.
                writer.WriteLine();
            }
        }
    }
}
