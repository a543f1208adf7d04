/*
 * Walks the user through searching the fixed-asset list as an ordered series of Show calls, each
 * aimed at a control that FindControl finds by name. Tytul and Opis give the title and
 * description. RunImpl opens the list, then points at the search panel's field and value controls
 * and ends at its close button.
 */
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Prints;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Tutorials
{
	class Wyszukiwanie : Tutorial
	{
		public override string Tytul { get { return "Wyszukiwanie"; } }
		public override string Opis { get { return "Prezentacja przedstawia w jaki sposób wyszukać w spisie pożądane dane.\n" +
				"Prezentacja dostosowana jest do danych demonstracyjnych."; } }

		protected override void RunImpl()
		{
			// 0
			Button btnEquip = FindControl<Button>("Środki trwałe", true);
			// A null result adds a step on "Kartoteka" before step 1. Steps 4 and 5 both target
			// txtZawartosc with different text.
			if (btnEquip == null)
				Show(FindControl<Button>("Kartoteka"), @"Wyświetl grupę ""Kartoteka"".");

			// 1
			Show(FindControl<Button>("Środki trwałe"), @"Wyświetl spis środków trwałych.");

			// 2
			Show(FindControl<DataGridView>("browser"), "Wciśnij klawisz F3 lub Control-F aby wyświetlić panel wyszukiwania.", 100, 200);

			// 3
			Show(FindControl<ComboBox>("cbPole"), @"Wybierz pole, po którym chcesz szukać, na przykład ""Kod"". Możesz też pozostawić opcję ""wszystkie"" aby szukać jednocześnie po wszystkich polach.");

			// 4
			Show(FindControl<TextBox>("txtZawartosc"), @"Wpisz wyszukiwaną wartość, na przykład ""1"".");

			// 5
			Show(FindControl<TextBox>("txtZawartosc"), "W spisie została zaznaczona pierwsza pasująca pozycja. Aby przejść do kolejnej, wciśnij ENTER. Zauważ, że wszystkie pasujące pozycje zostały wyróżnione kolorem.", -400, -300);

			// 6
			Show(FindControl<Button>("btnCloseSearch"), @"Kliknij na przycisk ""X"" aby ukryć panel wyszukiwania.");
		}
	}
}
