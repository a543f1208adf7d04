/*
 * Prints a handover protocol for the current asset. It opens a dialog listing that asset's
 * changes, and after OK it prepares a Przekazanie print for the chosen change and shows its
 * preview as the main content.
 */
using Inwentaryzacja.DB;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using Dorvetec.Core.Resources;
using Inwentaryzacja.RPC;
using System.Drawing;
using Inwentaryzacja.Prints;

namespace Inwentaryzacja.UI
{
	class WydrukPrzekazaniaAction : BrowserAction<SrodekTrwaly>
	{
		public override string Description
		{
			get { return "Wyświetla przekazania wybranego środka trwałego. Wybierz przekazanie, aby wydrukować protokół przekazania."; }
		}

		public override bool Global
		{
			get { return false; }
		}

		public override System.Drawing.Image Icon
		{
			get { return Icons.print; }
		}

		public override bool Multi
		{
			get { return false; }
		}

		public override string Name
		{
			get { return "Protokół przekazania"; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}

		protected override bool RunImpl()
		{
			// The using block disposes the print service on both return paths, including cancel.
			using( IPrint print = Services.Get<IPrint>() )
			{
				Voc<SrodekTrwalyZmiana, SrodekTrwalyPrzekazanieBrowser> dlg =
						  new Voc<SrodekTrwalyZmiana, SrodekTrwalyPrzekazanieBrowser>();
				// Setting ParentRecord before ShowDialog limits the list to changes of the current
				// asset.
				dlg.Browser.ParentRecord = Browser.CurrentRecord;
				// Any result other than OK ends the action without preparing a print.
				if( dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK ) return false;
				Przekazanie p = ServicesHelper.Create<Przekazanie>();
				p.Zmiana = dlg.Result;
				// The print gets both the Przekazanie, which holds the chosen change, and the
				// asset itself.
				IPrintInstance instance = print.Prepare( p, Browser.CurrentRecord );
				Services.Get<IGUI>().Content = instance.GetPreview();
				return true;
			}
		}
	}
}
