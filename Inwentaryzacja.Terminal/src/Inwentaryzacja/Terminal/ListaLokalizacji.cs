/*
 * Lists locations and branches, and opens the matching edit screen either with the selected record
 * or with null to create a new one.
 */
namespace Inwentaryzacja.Terminal
{
	using System;
	using System.Collections.Generic;
	using Dorvetec.Terminal;
	using Dorvetec.Terminal.UI;

	internal class ListaLokalizacji : Screen
	{

		private LListBox<Lokalizacja> lstLokalizacje;
		private LLabel lblInfo;

		private LButton btnEdytuj;
		private LButton btnDodaj;

		public ListaLokalizacji()
		{
			lstLokalizacje = new LFillList<Lokalizacja>();
			// The Edit button and the info line follow the selection, and Edit is hidden whenever
			// nothing is selected.
			lstLokalizacje.SelectedItemChanged += lstLokalizacje_SelectedItemChanged;
			lblInfo = new LLabel();

			btnEdytuj = new LFillButton(Baza.Locale.Edit, Edytuj);
			btnDodaj = new LFillButton(Baza.Locale.Add, Dodaj);

			layout = new TopBottomPanel(new LLabel(Baza.Locale.Locations, true, true), lstLokalizacje, btnEdytuj, btnDodaj, lblInfo);
			// Any exception from setting the list height is ignored, so the screen is still built
			// with the default height.
			try { lstLokalizacje.Height = 100; } catch(Exception) {}
		}

		private void lstLokalizacje_SelectedItemChanged()
        {
			Lokalizacja o = lstLokalizacje.SelectedItem;

            if (o == null)
            {
				lblInfo.Text = "";
				btnEdytuj.Visible = false;
				return;
			} else
            {
				lblInfo.Text = o.ToString();
				btnEdytuj.Visible = true;
			}
		}

		public override void OnShown()
		{
			base.OnShown();

			lblInfo.Text = "";
			Wyswietl();
		}

		/// <summary>
		/// Keeps locations that have no branch, or whose branch is == to Baza.Opcje.filia. For
		/// example, with current branch A, locations on A or with no branch are shown and those on
		/// B are hidden. When the current branch is null, only locations without a branch remain.
		/// </summary>
		private void Wyswietl()
		{
			Lokalizacja[] wszystkie = Baza.Lokalizacje.GetAll();

			var wynik = new List<Lokalizacja>();

			Filia bieżącaFilia = Baza.Opcje.filia;

			foreach (Lokalizacja lok in wszystkie)
			{
				if (lok.filia == null || lok.filia == bieżącaFilia)
				{
					wynik.Add(lok);
				}
			}

			lstLokalizacje.Items = wynik.ToArray();
        }

		private void Edytuj()
		{
            if (lstLokalizacje.SelectedItem == null) {
				return;
			}
			// The edit screen instance is fetched and given the record before navigation, so its
			// OnShown sees it.
			Context.GetScreen<EdycjaLokalizacji>().lok = lstLokalizacje.SelectedItem;
			GoTo<EdycjaLokalizacji>();
		}

		private void Dodaj()
		{
			Context.GetScreen<EdycjaLokalizacji>().lok = null;
			GoTo<EdycjaLokalizacji>();
		}
	}

    internal class ListaFilii: Screen
    {

		private LListBox<Filia> lstFilie;
		private LLabel lblInfo;

		private LButton btnEdytuj;
		private LButton btnDodaj;

		public ListaFilii()
        {
			lstFilie = new LFillList<Filia>();
			lstFilie.SelectedItemChanged += lstFilie_SelectedItemChanged;
			lblInfo = new LLabel();

			btnEdytuj = new LFillButton(Baza.Locale.Edit, Edytuj);
			btnDodaj = new LFillButton(Baza.Locale.Add, Dodaj);

			layout = new TopBottomPanel(new LLabel(Baza.Locale.Branches, true, true), lstFilie, btnEdytuj, btnDodaj, lblInfo);
			try { lstFilie.Height = 100; } catch(Exception) {}
		}

		private void lstFilie_SelectedItemChanged()
        {
			Filia o = lstFilie.SelectedItem;

			if (o == null)
			{
				lblInfo.Text = "";
				btnEdytuj.Visible = false;
				return;
			}
			else
			{
				lblInfo.Text = o.ToString();
				btnEdytuj.Visible = true;
			}
		}

		public override void OnShown()
		{
			base.OnShown();
			lblInfo.Text = "";
			Wyswietl();
		}

		/// <summary>
		/// Unlike locations, branches are shown without filtering.
		/// </summary>
		private void Wyswietl()
		{
			Filia[] wszystkie = Baza.Filie.GetAll();

			lstFilie.Items = wszystkie;
        }

		private void Edytuj()
		{
			if (lstFilie.SelectedItem == null)
			{
				return;
			}
			Context.GetScreen<EdycjaFilii>().fil = lstFilie.SelectedItem;
			GoTo<EdycjaFilii>();
		}

		private void Dodaj()
		{
			Context.GetScreen<EdycjaFilii>().fil = null;
			GoTo<EdycjaFilii>();
		}
	}
}
