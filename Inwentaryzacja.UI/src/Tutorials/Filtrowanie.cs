/*
 * Walks the user through filtering the fixed-asset list as a fixed sequence of steps, each a Show
 * call aimed at a control that FindControl looks up by name. Tytul and Opis supply the tutorial's
 * title and description. RunImpl issues the steps in order: it opens the list, then points at the
 * filter panel's field, operator and value controls, shows the filtered result, and ends at the
 * panel's close button.
 */
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Prints;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Tutorials
{
	class Filtrowanie : Tutorial
	{
		public override string Tytul { get { return "Filtrowanie"; } }
		public override string Opis { get { return "Prezentacja przedstawia w jaki sposób można \"odfiltrować\" zawartość spisu, czyli ukryć pozycje, które nie spełniają zadanych warunków.\n" +
				"Prezentacja dostosowana jest do danych demonstracyjnych."; } }

		protected override void RunImpl()
		{
			// 0
			Button btnEquip = FindControl<Button>("Środki trwałe", true);
			// The lookup result serves only this null check. When it is null, an extra step on the
			// "Kartoteka" button runs before step 1, which looks up the same button again. When it
			// is not null, the tutorial starts directly at step 1.
			if (btnEquip == null)
				Show(FindControl<Button>("Kartoteka"), @"Wyświetl grupę ""Kartoteka"".");

			// 1
			Show(FindControl<Button>("Środki trwałe"), @"Wyświetl spis środków trwałych.");

			// 2
			Show(FindControl<DataGridView>("browser"), "Wciśnij klawisz F4 lub Control-G aby wyświetlić panel filtrowania.", 100, 200);

			// 3
			Show(FindControl<ComboBox>("cbField"), @"Wybierz pole, po którym chcesz filtrować, na przykład ""Lokalizacja"".");

			// 4
			Show(FindControl<ComboBox>("cbOperator"), @"Wybierz rodzaj kryterium filtrowania, na przykład ""Zawiera"".");

			// 5
			Show(FindControl<TextBox>("txtContent"), @"Wpisz wartość dla kryterium, na przykład ""38"".");

			// 6
			Show(FindControl<DataGridView>("browser"), @"W spisie zostały wyświetlone tylko te pozycje, które spełniają wprowadzony warunek. Zauważ, że informacja o ilości pozycji na dole spisu została zaktualizowana. Wybierz dowolną pozycję ze spisu aby kontynuować.", 100, 200);

			// 7
			Show(FindControl<Button>("btnClose"), @"Kliknij na przycisk ""X"" aby usunąć filtr i powrócić do normalnego trybu.");
		}
	}
}
