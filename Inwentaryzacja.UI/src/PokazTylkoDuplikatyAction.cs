/*
 * Toggle action for the asset browser. Each run flips Checked, copies the new state to
 * SrodekTrwalyBrowser.PokazDuplikaty and reloads the browser so that the setting applies.
 */
using System.Drawing;
using Dorvetec.GUI;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI
{
    class PokazTylkoDuplikatyAction:BrowserAction<SrodekTrwaly>
    {
        public override string Description
        {
            get { return "Wyświetla tylko środki mające takie same kody"; }
        }

        public override bool Global
        {
            get { return true; }
        }

        public override Image Icon
        {
            get { return null; }
        }

        public override bool Multi
        {
            get { return true; }
        }

        public override string Name
        {
            get { return "Pokaż duplikaty"; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        protected override bool RunImpl()
        {
            this.Checked = !this.Checked;
            ((SrodekTrwalyBrowser)this.Browser).PokazDuplikaty = this.Checked;
            Browser.Reload();
            return true;
        }
    }
}
