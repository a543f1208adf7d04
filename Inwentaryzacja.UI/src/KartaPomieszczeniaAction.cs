/*
 * Adds a read-only, single-record action to the Lokalizacja browser. It opens a print preview of
 * the KartaPomieszczenia card for the current record.
 */
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.Prints;
using Dorvetec.Core;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI
{
    internal class KartaPomieszczeniaAction : BrowserAction<Lokalizacja>
    {
        public override string Description
        {
            get { return "Wyświetla podgląd wydruku karty pomieszczenia."; }
        }
        public override bool Global
        {
            get { return false; }
        }
        public override System.Drawing.Image Icon
        {
            get { return Dorvetec.Core.Resources.Icons.table; }
        }
        public override bool Multi
        {
            get { return false; }
        }
        public override string Name
        {
            get { return "Karta pomieszczenia"; }
        }
        public override bool ReadOnly
        {
            get { return true; }
        }

    
        protected override bool RunImpl()
        {
            // Prepares the card from the browser's current record. The print service is disposed
            // once ShowPreview returns, and the action reports success either way.
            using (IPrint print = Services.Get<IPrint>())
            {
                IPrintInstance instance = print.Prepare<KartaPomieszczenia>(Browser.CurrentRecord);
                instance.ShowPreview(true);
            }
            return true;
        }
        /// <summary>
        /// Leaves shortcut handling to the base class unchanged.
        /// </summary>
        protected override bool IsShortcut(KeyEventArgs e)
        {
            return base.IsShortcut(e);
        }
    }
}
