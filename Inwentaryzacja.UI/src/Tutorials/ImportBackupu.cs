/*
 * A guided tutorial for restoring a backup. RunImpl points the user, step by step, at the import
 * button, the backup option, Next, the file picker, the clear-data checkbox and Next again. Each
 * step carries a Polish hint.
 */
using Inwentaryzacja.RPC;
using System.Windows.Forms;
using Dorvetec.GUI;

namespace Inwentaryzacja.UI.Tutorials
{
	class ImportBackupu : Tutorial
	{
		public override string Tytul
		{
			get { return "Import kopii bezpieczeństwa"; }
		}

		public override string Opis
		{
			get { return "Prezentacja w jaki sposób można wgrać do programu przygotowaną wcześniej kopię bezpieczeństwa. Aby zobaczyć jak przygotować kopię bezpieczeństwa, wybierz temat \"Przygotowanie kopii bezpieczeństwa\".\nUWAGA: Wykonanie tego procesu spowoduje nadpisanie istniejących danych w kartotece."; }
		}

		protected override void RunImpl()
		{
			// If the import button cannot be found, the user is first sent to open the "Kartoteka"
			// group. The remaining steps then run.
			var item = FindControl<Button>("Import danych", true);
			if (item == null)
				Show(FindControl<Button>("Kartoteka"), "Wyświetl grupę \"Kartoteka\".");
			Show(FindControl<Button>("Import danych"), "Wyświetl kreator importu danych.");
			Show(FindControl<RadioButton>("rbBackup"), "Wybierz import z kopii bezpieczeństwa.");
			Show(FindControl<Button>("btnDalej"), "Kliknij na przycisk \"Dalej\".");
			Show(FindControl<Button>("btnWybierz"), "Wskaż plik, który ma być zaimportowany.");
			Show(FindControl<CheckBox>("chkWyczysc"), "Zaznacz opcję, by skasować z bazy dotychczasowe dane.");
			// The same btnDalej name is looked up a second time, for the final confirming step.
			Show(FindControl<Button>("btnDalej"), "Kliknij na przycisk \"Dalej\" aby zastąpić dotychczasowe dane danymi z wskazanego pliku.");
		}
	}
}
