using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class BrowserCSV<TRecord> : BrowserAction<TRecord>
        where TRecord : IRecord
    {
        /// <summary>
        /// Nazwa akcji widoczna na przyk³ad na przycisku paska narzêdziowego lub elemencie menu
        /// </summary>
        public override String Name
        {
            get { return DorvetecLocale.Current.Browser_CSV; }
        }

        /// <summary>
        /// Opis do wykorzystania na przyk³ad w formie podpowiedzi gdy myszka znajduje siê nad
        /// przyciskiem paska narzêdzi
        /// </summary>
        public override String Description
        {
            get { return DorvetecLocale.Current.Browser_CSV_Hint; }
        }

        /// <summary>
        /// Ikona do wykorzystania na przyk³ad na przycisku paska narzêdziowego
        /// </summary>
        public override Image Icon
        {
            get { return Core.Resources.Icons.excel; }
        }

        public override Boolean Global
        {
            get
            {
                return true;
            }
        }

        public override Boolean ReadOnly
        {
            get
            {
                return true;
            }
        }

        public override bool Multi
        {
            get { return false; }
        }


        private void Browser_View(BrowserBase browser)
        {
            RunImpl();
        }


        protected override bool RunImpl()
        {
            SaveFileDialog saveFileDialog;
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Filter = DorvetecLocale.Current.Browser_CSV_Filter;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Disposing closes the file even when export throws.
                using (CSVExporter<TRecord> exporter = new CSVExporter<TRecord>(saveFileDialog.FileName))
                {
                    exporter.Export(Browser);
                }
            }
            return true;
        }

        /// <summary>
        /// Ctrl+E, as in BrowserExcel.
        /// </summary>
        protected override Boolean IsShortcut(KeyEventArgs e)
        {
            return
                e.KeyCode == Keys.E &&
                e.Control &&
                !e.Shift && !e.Alt;
        }
    }
}
