/*
 * A tutorial for printing the asset register. It opens the print preview and points at the
 * toolbar's print button.
 */
using Inwentaryzacja.RPC;
using System.Windows.Forms;
using Dorvetec.GUI;

namespace Inwentaryzacja.UI.Tutorials
{
	class WydrukKartoteki : Tutorial
	{
		public override string Tytul
		{
			get { return "Wydruk kartoteki"; }
		}

		public override string Opis
		{
			get { return "Demonstracja procesu drukowania kartoteki środków trwałych."; }
		}

		protected override void RunImpl()
		{
			// The check looks up the fixed-assets button rather than the register print button
			// that is shown next.
			var item = FindControl<Button>("Środki trwałe", true);
			if (item == null)
				Show(FindControl<Button>("Kartoteka"), "Wyświetl grupę \"Kartoteka\".");
			Show(FindControl<Button>("Wydruk kartoteki"), "Wyświetl podgląd wydruku kartoteki.");
			Show(FindControl<ToolStrip>("toolStrip1"), "Kliknij na przycisk \"Drukuj\" aby rozpocząć wydruk.", 420, 20);
		}
	}
}
