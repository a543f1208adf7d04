/*
 * A tutorial for adding a fixed asset: open the asset list, use the toolbar's add action, fill in
 * code and name, then confirm. The file also declares AbortException.
 */
using System;
using Inwentaryzacja.RPC;
using System.Windows.Forms;
using Dorvetec.GUI;

namespace Inwentaryzacja.UI.Tutorials
{
	// PL NowySrodek
	// EN AddNewItem
	class NowySrodek : Tutorial
	{
		public override string Tytul
		{
			get { return "Dodawanie środka"; }
		}

		public override string Opis
		{
			get { return "Prezentacja przedstawiająca w jaki sposób dodać nowy środek do bazy danych."; }
		}

		protected override void RunImpl()
		{
			var item = FindControl<Button>("Środki trwałe", true);
			if (item == null)
				Show(FindControl<Button>("Kartoteka"), "Wyświetl grupę \"Kartoteka\".");
			Show(FindControl<Button>("Środki trwałe"), "Wyświetl spis środków trwałych.");
			// The literal 016 is plain decimal 16, because C# has no octal literals.
			Show(FindControl<ToolStrip>("tsActions"), "Dodaj nową pozycję do spisu.", 016, 016);
			Show(FindControl<TextBox>("txtKod"), "Wprowadź kod (etykietę) przedmiotu.");
			Show(FindControl<TextBox>("txtNazwa"), "Wprowadź nazwę przedmiotu.");
			Show(FindControl<Button>("btnOk"), "Dodaj środek do spisu.");
		}
	}

	/// <summary>
	/// Declares no members, so only its type tells it apart from other exceptions.
	/// </summary>
	class AbortException : Exception {}
}
