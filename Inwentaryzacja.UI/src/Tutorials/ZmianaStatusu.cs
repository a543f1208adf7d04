/*
 * A tutorial for changing the status of many assets at once. The user opens the asset list and
 * selects rows by Control-click or by filtering. They then click the status icon, choose the new
 * value and confirm.
 */
using Inwentaryzacja.RPC;
using System.Windows.Forms;
using Dorvetec.GUI;

namespace Inwentaryzacja.UI.Tutorials
{
	// PL ZmianaStatusu
	// EN StatusChange
	class ZmianaStatusu : Tutorial
	{
		public override string Tytul
		{
			get { return "Zmiana statusu"; }
		}

		public override string Opis
		{
			get { return "Opis w jaki sposób można szybko zmienić status wielu środków trwałych. Taka operacja może być szczególnie przydatna np. przy wykonywaniu inwentaryzacji cząstkowej."; }
		}

		protected override void RunImpl()
		{
			// When the asset-list button is not found, the user is first sent to open the
			// "Kartoteka" group.
			var item = FindControl<Button>("Środki trwałe", true);
			if (item == null)
				Show(FindControl<Button>("Kartoteka"), "Wyświetl grupę \"Kartoteka\".");
			Show(FindControl<Button>("Środki trwałe"), "Wyświetl spis środków trwałych.");
			Show(FindControl<DataGridView>("browser"), "Trzymając wciśnięty klawisz Control kliknij na kilka pozycji, aby je zaznaczyć. Możesz też użyć mechanizmu filtrowania (klawisz F4 lub Control-G).", 100, 200);
			Show(FindControl<ToolStrip>("tsActions"), "Kliknij na ikonę zmiany statusu.", 725, 016);
			// The status dialog reuses the Option0 and btnOk names that the label-print tutorial
			// also uses.
			Show(FindControl<RadioButton>("Option0"), "Wybierz nową wartość statusu do ustawienia.");
			Show(FindControl<Button>("btnOk"), "Zatwierdź zmianę.");
		}
	}
}
