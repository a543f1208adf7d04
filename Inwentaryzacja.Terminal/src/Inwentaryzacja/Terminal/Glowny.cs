/*
 * Main menu screen. When online, the constructor fetches Locale and Opcje from the server before
 * creating any button, so every label uses the fetched texts. It then builds the menu and, if
 * Baza.Opcje.filie is set, a branch picker. OnShown refreshes the picker and mode buttons each
 * time the screen appears. The read-number button and the picker write straight into the shared
 * Baza.Opcje.
 */
using Dorvetec.Terminal;
using Dorvetec.Terminal.UI;

namespace Inwentaryzacja.Terminal
{
	/// <summary>
	/// Glowny view.
	/// </summary>
	public class Glowny : Screen
	{
		private readonly LButton btnOnline;
		private readonly LButton btnOffline;
		private readonly LButton btnOdczyt;

		private readonly LComboBox<Filia> cbFilie;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Inwentaryzacja.Terminal.Glowny"/> class.
		/// </summary>
		public Glowny()
		{
			// In offline mode the server is skipped, and the locale and options already in Baza
			// stay in use.
			if (!Context.Offline)
			{
				IInwentaryzacja ws = Context.Invoke<IInwentaryzacja>();


				Locale? locale = ws.PobierzLocale();

				if (locale != null) Baza.Locale = locale;

				Opcje? opcje = ws.PobierzOpcje();

				if (opcje != null)
				{
					// The read number and branch are chosen on this terminal, so they are copied
					// onto the server options before those replace Baza.Opcje.
					opcje.odczyt = Baza.Opcje.odczyt;
					opcje.filia = Baza.Opcje.filia;
					Baza.Opcje = opcje;
				}
			}

			{

				btnOnline = new(Baza.Locale.Main_GoOnline, (() => GoTo<Online>()));
				btnOffline = new(Baza.Locale.Main_GoOffline, (() => GoTo<Offline>()));
				btnOdczyt = new(string.Format(Baza.Locale.Main_ReadNumber, Baza.Opcje.odczyt), ZmienOdczyt);

				layout = new TopBottomPanel(
						new LLabel(Baza.Locale.Main_Title, true, true),
					new LButton(Baza.Locale.Main_Scanning, (() => { Skanowanie(false); })),
					new LButton(Baza.Locale.Main_ScanningAmounts, (() => { Skanowanie(true); })),
					new LButton(Baza.Locale.Main_Browse, (() => GoTo<Szukaj>())),
					new LButton(Baza.Locale.Main_Synchronize, (() => GoTo<Aktualizuj>())),
					btnOnline,
					btnOffline,
					btnOdczyt

					);

			// cbFilie stays null when branches are off; OnShown checks the same flag before
			// touching it.
			if (Baza.Opcje.filie)
			{

				cbFilie = new(ZmianaFilii);
				

				LeftRightPanel panel = new LeftRightPanel(

					new LLabel(Baza.Locale.Asset_Branch),
					cbFilie
					);

				(layout as TopBottomPanel)!.Add(panel);
			}
		}

		}

		private void ZmianaFilii()
		{
			Baza.Opcje.filia = cbFilie.SelectedItem;
		}

		/// <summary>
		/// The display of the Screen instance has been started.
		/// </summary>
		public override void OnShown()
		{
			base.OnShown();

			if (Baza.Opcje.filie)
			{
				cbFilie.Items = Baza.Filie.GetAll();
			}

			// Only the button that switches to the other mode is shown.
			btnOnline.Visible = Context.Offline;
			btnOffline.Visible = !Context.Offline;

			Edycja3.sufflery = null;
		}

		private void Skanowanie(bool ilosci)
		{
			Skanowanie form = Context.GetScreen<Skanowanie>();
			form.Ilosc = ilosci;

			GoTo<Skanowanie>();

		}

		private void ZmienOdczyt()
		{
			// Cycles the read number through 1, 2, 3: from 3 it becomes 4, which resets it to 1.
			Baza.Opcje.odczyt +=1;
			if (Baza.Opcje.odczyt >= 4) Baza.Opcje.odczyt = 1;
			Baza.Opcje = Baza.Opcje;
			btnOdczyt.Text = string.Format(Baza.Locale.Main_ReadNumber, Baza.Opcje.odczyt);

			
		}
	}
}
