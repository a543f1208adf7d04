using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class BrowserImport<TRecord> : BrowserAction<TRecord> where TRecord : IRecord
    {
        /// <summary>
        /// Nazwa akcji widoczna na przyk³ad na przycisku paska narzêdziowego lub elemencie menu
        /// </summary>
        public override string Name
        {
            get { return DorvetecLocale.Current.Browser_Import_Name; }
        }

        /// <summary>
        /// Opis do wykorzystania na przyk³ad w formie podpowiedzi gdy myszka znajduje siê nad
        /// przyciskiem paska narzêdzi
        /// </summary>
        public override string Description
        {
            get { return DorvetecLocale.Current.Browser_Import_Hint; }
        }

        /// <summary>
        /// Ikona do wykorzystania na przyk³ad na przycisku paska narzêdziowego
        /// </summary>
        public override Image Icon
        {
            get { return null; }
        }

        public override Boolean Global
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Modyfikuje rekord wiêc nie mo¿e byæ tylko do odczytu
        /// </summary>
        public override bool ReadOnly
        {
            get { return false; }
        }

        public override bool Multi
        {
            get { return false; }
        }

        /// <summary>
        /// Replaces the main content with an import panel and returns at once; the import itself
        /// runs in the panel.
        /// </summary>
        protected override bool RunImpl()
        {
            Importer.SourcePanel panel = ServicesHelper.Create<Importer.SourcePanel>();
            panel.writer = ServicesHelper.Create<Dorvetec.GUI.Importer.RecordWriter<TRecord>>();
            Services.Get<IGUI>().Content=panel;
            // Reloads right after showing the panel, before any rows are imported.
            Browser.Reload();
            return true;
        }

        /// <summary>
        /// Only plain Ctrl+I; any other modifier held with it does not match.
        /// </summary>
        protected override Boolean IsShortcut(KeyEventArgs e)
        {
            return e.Modifiers == Keys.Control && e.KeyCode == Keys.I;
        }
    }
}
