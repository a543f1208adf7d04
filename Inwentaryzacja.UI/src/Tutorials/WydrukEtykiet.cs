/*
 * A tutorial for printing inventory labels. The user opens the asset list, selects several rows
 * with Control held, clicks the toolbar's label-print icon, picks the print-selected option and
 * starts printing.
 */
using Inwentaryzacja.RPC;
using System.Windows.Forms;
using Dorvetec.GUI;

namespace Inwentaryzacja.UI.Tutorials
{
	class WydrukEtykiet : Tutorial
	{
		public override string Tytul
		{
			get { return "Wydruk etykiet"; }
		}

		public override string Opis
		{
			get { return "Demonstracja w jaki sposób wykonać wydruk etykiet inwentaryzacyjnych dla wybranych środków."; }
		}

		protected override void RunImpl()
		{
			var item = FindControl<Button>("Środki trwałe", true);
			if (item == null)
				Show(FindControl<Button>("Kartoteka"), "Wyświetl grupę \"Kartoteka\".");
			Show(FindControl<Button>("Środki trwałe"), "Wyświetl spis środków trwałych.");
			// This step and the toolbar step pass two numbers to Show; the other steps pass only a
			// control and text.
			Show(FindControl<DataGridView>("browser"), "Trzymając wciśnięty klawisz Control kliknij na kilka pozycji, aby je zaznaczyć.", 100, 200);
			// The toolbar steps in these tutorials differ only in this first number.
			Show(FindControl<ToolStrip>("tsActions"), "Kliknij na ikonę wydruku etykiet.", 440, 016);
			Show(FindControl<RadioButton>("Option0"), "Wybierz opcję wydruku dla zaznaczonych pozycji.");
			Show(FindControl<Button>("btnOk"), "Uruchom wydruk.");
		}
	}
}
