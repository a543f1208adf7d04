/*
 * Syncs the local asset, location and branch data with a remote database, and lets the user edit
 * single branches and locations. Aktualizuj runs each data set's upload and then its download, one
 * after another, in a fixed order: branches (only when Baza.Opcje.filie is set), then locations,
 * then assets. Each call reports progress through the same Postep callback. The edit screens take
 * their record from a field that the list screen sets before navigating, where null means a new
 * record. Saving either adds the record or modifies it.
 */
namespace Inwentaryzacja.Terminal
{
	using System;
	using Dorvetec.Terminal;
	using Dorvetec.Terminal.UI;

	internal class Aktualizuj : Screen
	{

		private LLabel lblNaglowek;
		private LLabel lblOstatni;

		private LLabel lblStan;

		private LLabel lblPostep;

		private const int BLOK = 10;
		public Aktualizuj()
		{
			lblNaglowek = new LLabel();
			lblOstatni = new LLabel();
			lblStan = new LLabel();
			lblPostep = new LLabel();

			// Four empty labels sit under the title: the offline message, the last sync time, the
			// current stage and the progress counter.
			layout = new TopBottomPanel(
										new LLabel(Baza.Locale.Main_Synchronize, true, true),
										lblNaglowek,
										lblOstatni,
										lblStan,
										lblPostep
                            );
		}

        /// <summary>
        /// The whole sync runs each time the screen is shown, and each UploadChanges/DownloadData
        /// call finishes before the next stage's label text is set.
        /// </summary>
        public override void OnShown() {
            base.OnShown();

            // Cleared first so that text from an earlier visit does not stay on screen when the
            // offline branch returns early.
            lblNaglowek.Text = "";
            lblOstatni.Text = "";
            lblStan.Text = "";
            lblPostep.Text = "";

            {
                // The last-sync time comes from the asset database only, and DateTime.MinValue
                // (never changed) is shown as "-".
                DateTime r = SrodkiTrwale.Instance.LastChange;
                lblOstatni.Text = String.Format(Baza.Locale.LastSync, (r == DateTime.MinValue) ? "-" : r.ToString());
            }

            // In offline mode only the last-sync line and the unavailable message are shown, and
            // nothing is uploaded or downloaded.
            if (Context.Offline) {
                lblNaglowek.Visible = true;
                lblNaglowek.Text = Baza.Locale.UnavailableInOffline;
                return;
            }

            // Each stage clears the counter and names the data set and direction, so progress
            // numbers from the previous stage are not left on screen.
            if (Baza.Opcje.filie) {
                lblPostep.Text = "";
                lblStan.Text = String.Format(Baza.Locale.Uploading, Baza.Locale.Branches);
                Filie.Instance.UploadChanges(Postep);

                lblPostep.Text = "";
                lblStan.Text = String.Format(Baza.Locale.Downloading, Baza.Locale.Branches);
                Filie.Instance.DownloadData(Postep);
            }

            {
                lblPostep.Text = "";
                lblStan.Text = String.Format(Baza.Locale.Uploading, Baza.Locale.Locations);
                Lokalizacje.Instance.UploadChanges(Postep);

                lblPostep.Text = "";
                lblStan.Text = String.Format(Baza.Locale.Downloading, Baza.Locale.Locations);
                Lokalizacje.Instance.DownloadData(Postep);
            }

            {
                lblPostep.Text = "";
                lblStan.Text = String.Format(Baza.Locale.Uploading, Baza.Locale.Assets);
                SrodkiTrwale.Instance.UploadChanges(Postep);

                lblPostep.Text = "";
                lblStan.Text = String.Format(Baza.Locale.Downloading, Baza.Locale.Assets);
                SrodkiTrwale.Instance.DownloadData(Postep);
            }

            // Reached only after every stage has returned.
            lblPostep.Text = "";
			lblStan.Text = Baza.Locale.Finished;
		}

		/// <summary>
		/// Progress callback shared by all stages. A max of -1 means the total is unknown, so only
		/// the current count is shown. For example, Postep(3, 10) formats ProgressDef with 3 and
		/// 10, while Postep(3, -1) formats ProgressUndef with 3.
		/// </summary>
		private void Postep(int akt, int max) {
			if (max == -1) {
				lblPostep.Text = String.Format(Baza.Locale.ProgressUndef, akt);
			} else {
				lblPostep.Text = String.Format(Baza.Locale.ProgressDef, akt, max);
			}
		}
	}

    internal class EdycjaFilii: Screen
    {
		private LTextBox txtNazwa;

		/// <summary>
		/// Set by the caller before the screen is shown, with null meaning a new branch.
		/// </summary>
		internal Filia fil;

		public EdycjaFilii()
        {
			txtNazwa = new LTextBox();

			TopBottomPanel panel = new TopBottomPanel();
			panel.Add(new LLabel(Baza.Locale.Edit_Branch, true, true));
			panel.Add(new LeftRightPanel(new LLabel(Baza.Locale.Asset_Name), txtNazwa));

			panel.Add(new LButton(Baza.Locale.Edit, Zapisz));

			layout = panel;
		}

		public override void OnShown()
		{
			base.OnShown();

			if (fil == null)
            {
				txtNazwa.Text = "";
				return;
			}
			txtNazwa.Text = fil.text;
		}

		/// <summary>
		/// After a new branch is added, fil keeps the new object, so a second save on the same
		/// visit calls Modify instead of adding a duplicate.
		/// </summary>
		private void Zapisz()
        {
			if (fil == null)
			{
				fil = new Filia();

				fil.text = txtNazwa.Text;

				Baza.Filie.Add(fil);
			}
            else
            {
				fil.text = txtNazwa.Text;

				Baza.Filie.Modify(fil);
			}

			Context.MsgBox(Baza.Locale.Edit_Saved);
		}
	}

	internal class EdycjaLokalizacji : Screen
	{
		private LTextBox txtKod;
		private LTextBox txtNazwa;
		/// <summary>
		/// Added to the layout only when branches are enabled at construction time, but its items
		/// are reloaded on every show.
		/// </summary>
		private LComboBox<Filia> cbFilia;

		internal Lokalizacja lok;

		public EdycjaLokalizacji()
		{
			txtKod = new LTextBox();
			txtNazwa = new LTextBox();
			cbFilia = new LComboBox<Filia>();

			TopBottomPanel panel = new TopBottomPanel();
			panel.Add(new LLabel(Baza.Locale.Edit_Location, true, true));
			panel.Add(new LeftRightPanel(new LLabel(Baza.Locale.Asset_Name), txtNazwa));
			panel.Add(new LeftRightPanel(new LLabel(Baza.Locale.Asset_Code), txtKod));
            if (Baza.Opcje.filie)
            {
                panel.Add(new LeftRightPanel(new LLabel(Baza.Locale.Asset_Branch), cbFilia));
            }
			panel.Add(new LButton(Baza.Locale.Edit, Zapisz));

			layout = panel;
		}

		public override void OnShown()
		{
			base.OnShown();

            if (Baza.Opcje.filie)
            {
                cbFilia.Items = Baza.Filie.GetAll();
            }

			if (lok == null)
			{
				txtNazwa.Text = "";
				txtKod.Text = "";
				return;
			}
			txtNazwa.Text = lok.text;
			txtKod.Text = lok.symbol;
            if (Baza.Opcje.filie)
            {
                cbFilia.SelectedItem = lok.filia;
            }
		}

		/// <summary>
		/// The branch is read from the combo only when branches are enabled, so otherwise lok.filia
		/// is left as it was. As with branches, a new record becomes lok, so a second save modifies
		/// it.
		/// </summary>
		private void Zapisz()
		{
			if (lok == null)
			{
				lok = new Lokalizacja();

				lok.text = txtNazwa.Text;
				lok.symbol = txtKod.Text;
                if (Baza.Opcje.filie)
                {
                    lok.filia = cbFilia.SelectedItem;
                }

				Baza.Lokalizacje.Add(lok);
			}
			else
			{
				lok.text = txtNazwa.Text;
				lok.symbol = txtKod.Text;
                if (Baza.Opcje.filie)
                {
                    lok.filia = cbFilia.SelectedItem;
                }

				Baza.Lokalizacje.Modify(lok);
			}

			Context.MsgBox(Baza.Locale.Edit_Saved);
		}
	}
}
