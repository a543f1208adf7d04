/*
 * Adds a read-only action to the location browser that can run on several selected locations at
 * once: it opens the asset browser filtered to those locations and is bound to Ctrl+S.
 */
using Dorvetec.Core;
using Resources = Dorvetec.Core.Resources;
using System.Drawing;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.Windows.Forms;

namespace Inwentaryzacja.UI
{
    class PokazSrodkiLokalizacjiAction : BrowserAction<Lokalizacja>
	{
		public override bool Global
		{
			get { return false; }
		}

        public override string Description
        {
            get
            {
                return Locale.Current.Location_ShowAssets_Hint;
            }
        }

        public override Image Icon
        {
            get { return Resources.Icons.jednostki; }
        }

		public override bool Multi
		{
			get { return true; }
		}

		public override string Name
		{
            get { return Locale.Current.Location_ShowAssets; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}

        /// <summary>
        /// Hands the selected location records to a newly created asset browser, makes that browser
        /// the main content, and always reports success.
        /// </summary>
        protected override bool RunImpl()
        {
            var browser = ServicesHelper.Create<SrodekTrwalyBrowser>();
            
            browser.Lokalizacje = this.Browser.SelectedRecords;
            Services.Get<IGUI>().Content = browser;

            return true;
        }

        /// <summary>
        /// Ctrl+S triggers the action; any other key falls back to the base check.
        /// </summary>
        protected override bool IsShortcut(KeyEventArgs e)
        {
            if(e.KeyCode == Keys.S && e.Control)
                return true;
            return base.IsShortcut(e);
        }
    }
}
