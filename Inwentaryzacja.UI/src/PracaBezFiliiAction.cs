/*
 * Lets the user start work with no branch chosen. It clears the shared current branch, then sets
 * the fixed-asset browser as the main content and the inventory sidebar, the same screens
 * ZmianaFilii builds after a branch is picked.
 */
using Dorvetec.GUI;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using Dorvetec.Core.Resources;
using System.Drawing;

namespace Inwentaryzacja.UI
{
    public class PracaBezFiliiAction : BrowserAction<Filia>
    {
        public override string Description
        {
            get { return "Rozpoczyna pracę bez wybierania filii"; }
        }

        public override bool Global
        {
            get { return true; }
        }

        public override Image Icon
        {
            get { return Icons.www; }
        }

        public override bool Multi
        {
            get { return false; }
        }

        public override string Name
        {
            get { return "Praca bez filii"; }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        protected override bool RunImpl()
        {
            // The branch is cleared before the screens below are created, so a branch chosen
            // earlier does not stay current.
            Consts.Filia = null;
            IGUI gui = Services.Get<IGUI>();
            gui.Content = ServicesHelper.Create<SrodekTrwalyBrowser>();
            gui.Sidebar = ServicesHelper.Create<InwentaryzacjaSidebar>().Get;
            return true;
        }
    }
}
