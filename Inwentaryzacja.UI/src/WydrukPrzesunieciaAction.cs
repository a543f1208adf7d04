/*
 * A browser action on fixed assets that prints a transfer document. It shows a dialog for picking
 * a change entry tied to the current asset. It then prepares the print from that entry and the
 * asset, and puts the preview into the main window content.
 */
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using System.Windows.Forms;
using Dorvetec.GUI;
using System.Drawing;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Prints;
using Dorvetec.Core;
using Resources = Dorvetec.Core.Resources;

namespace Inwentaryzacja.UI
{
	class WydrukPrzesunieciaAction : BrowserAction<SrodekTrwaly>
	{
		public override string Description
		{
			get { return Locale.Current.Move_Description; }
		}

		public override bool Global
		{
			get { return false; }
		}

		public override Image Icon
		{
			get { return Resources.Icons.reload; }
		}

		public override bool Multi
		{
			get { return false; }
		}

		public override string Name
		{
			get { return Locale.Current.Move_Name; }
		}

		public override bool ReadOnly
		{
			get { return true; }
		}

		protected override bool RunImpl()
		{
			// The using block disposes the printer on both the cancel and success paths.
			using (IPrint printer = Services.Get<IPrint>())
			{
				var frm = new Voc<SrodekTrwalyZmiana, SrodekTrwalyPrzesuniecieBrowser>();

				frm.Browser.ParentRecord = Browser.CurrentRecord;
				// A cancelled dialog returns false before any print is created.
				if (frm.ShowDialog() != DialogResult.OK)
					return false;

				var print = ServicesHelper.Create<Przesuniecie>();
				print.Zmiana = frm.Result;

				// The print object carries the chosen change, and the current asset record is
				// passed alongside it.
				var instance = printer.Prepare(print, Browser.CurrentRecord);

				Services.Get<IGUI>().Content = instance.GetPreview();
				return true;
			}
		}

		protected override bool IsShortcut(KeyEventArgs e)
		{
			// This override only delegates to the base implementation.
			return base.IsShortcut(e);
		}
	}
}
