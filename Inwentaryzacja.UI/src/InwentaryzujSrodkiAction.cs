/*
 * Starts a census of the assets selected in the browser by replacing the main GUI content with a
 * new PanelPoczatek that holds the selection. The action accepts several records, is read-only and
 * is bound to Ctrl+I.
 */
using System.Drawing;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Inwentaryzacja.UI.Poczatek;
using Dorvetec.Core.Resources;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// Rozpocznij inwentaryzację
	/// </summary>
	public class InwentaryzujSrodkiAction : BrowserAction<SrodekTrwaly>
	{
		public override string Description
		{
			get { return Locale.Current.Assets_Census_ToolTip; }
		}

		public override bool Global
		{
			get { return false; }
		}

		public override Image Icon
		{
			get { return Icons.calculator; }
		}

		public override bool Multi
		{
			get { return true; }
		}

		public override string Name
		{
			get { return Locale.Current.Assets_Census; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}

		protected override bool RunImpl()
		{
			PanelPoczatek panel = ServicesHelper.Create<PanelPoczatek>();
			// The selection is handed over before the panel becomes the visible content.
			panel.WybraneSrodki = base.Browser.SelectedRecords;
			Services.Get<IGUI>().Content = panel;

			return true;
		}

		protected override bool IsShortcut( KeyEventArgs e )
		{
			if( e.KeyCode == Keys.I && e.Control )
				return true;
			else
				return base.IsShortcut( e );
		}
	}
}
