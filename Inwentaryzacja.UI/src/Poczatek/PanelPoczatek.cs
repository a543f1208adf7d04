/*
 * Sets up the first step of a stocktake wizard. The user picks an asset kind and locations, and
 * also branches when the branch module is on; the Next button then resets stocktake readings in
 * the database and opens the asset register. The constructor localizes the text and fills the kind
 * list. OnLoad lists only the locations and branches the user has rights to and pre-checks them
 * from the selected map, and the check-box handlers keep the two lists in step. btnDalej_Click
 * turns the choices into SQL updates inside one transaction: per given asset, one unfiltered
 * update, or one update per checked location.
 */
using Inwentaryzacja.Localization;
using System.Windows.Forms;
using Inwentaryzacja.Prints;
using Dorvetec.Core;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using System.Collections.Generic;
using System.Security;
using Dorvetec.GUI;
using System;

namespace Inwentaryzacja.UI.Poczatek
{
    public partial class PanelPoczatek : WizardScreen
    {
        /// <summary>
        /// Location IDs to pre-check in OnLoad; only the keys are read, and when the map is empty
        /// every listed location and every branch is checked.
        /// </summary>
        private Dictionary<long, bool> selected;

        // True only when every location passed the permission filter and was listed.
        private bool wszystkieDozwolone = true;

        /// <summary>
        /// Returns the same dictionary instance, so a caller can add location IDs to it before the
        /// panel loads to limit which locations start checked.
        /// </summary>
        public Dictionary<long, bool> SelectedMap
        {
            get
            {
                return this.selected;
            }
        }
        /// <summary>
        /// When set before loading, the clearing is limited to these assets, and the location list,
        /// branch list and select-all box are disabled.
        /// </summary>
        public IEnumerable<Inwentaryzacja.DB.SrodekTrwaly> WybraneSrodki { get; set; }

        public PanelPoczatek()
        {
            InitializeComponent();

            this.lblTytul.Text = Locale.Current.Starting_Title;
            this.lblOpis.Text = Locale.Current.Starting_Description;
            this.lblPodsumowanie.Text = Locale.Current.Starting_Footer;
            this.lblRodzaj.Text = Locale.Current.Asset_Kind;
            this.chkCopyAmounts.Text = Locale.Current.Starting_CopyAmounts;
            this.chkWszystkie.Text = Locale.Current.Starting_All;
            this.clbLokalizacje.Enabled = true;
            this.selected = new Dictionary<long, bool>();

            // The kind list holds either own kinds or STRodzaj enum values; btnDalej_Click tells
            // them apart by whether SelectedValue is an STRodzaj.
            if (Modules.Current.WlasneRodzaje)
                Voc<RodzajWlasny,RodzajWlasnyList>.Install(this.cbRodzaj);
            else
                EnumHelper.Load<STRodzaj>(this.cbRodzaj, SrodekTrwaly.RodzajConverter);
            // Starting with no kind selected means no kind filter on the updates unless the user
            // picks one.
            this.cbRodzaj.SelectedIndex = -1;

            clbFilie.Visible = Modules.Current.Filie;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this.WybraneSrodki != null)
            {
                this.clbLokalizacje.Enabled = false;
                this.clbFilie.Enabled = false;
                this.chkWszystkie.Enabled = false;
            }

            using (var p = Services.Get<IPersistence>())
			{
				var lokalizacje = p.GetAll<Lokalizacja>();
				// j counts only the items actually added, because SetItemChecked needs the index
				// within the list, not within the query result; with locations A allowed, B denied
				// and C allowed, C gets index 1.
				int j = 0;
				foreach (var l in lokalizacje)
				{
                    // A location is listed only if the user has rights to it and to its branch, if
                    // it has one; any denied location rules out the unfiltered update in
                    // btnDalej_Click.
                    if (l.CzySaUprawnienia && (l.Filia == null || l.Filia.CzySaUprawnienia))
					{
						clbLokalizacje.Items.Add(l);
                        if (this.selected.Count == 0 || this.selected.ContainsKey(l.ID))
							clbLokalizacje.SetItemChecked(j, true);
						j++;
					}
					else
						wszystkieDozwolone = false;
				}

                if (Modules.Current.Filie)
                {
                    j = 0;
                    var filie = p.GetAll<Filia>();
                    foreach (var f in filie)
                    {
                        if (f.CzySaUprawnienia)
                        {
                            clbFilie.Items.Add(f);
                            // Branches are pre-checked only when the map is empty; a non-empty map
                            // leaves every branch unchecked.
                            if (this.selected.Count == 0)
                                clbFilie.SetItemChecked(j, true);
                            j++;
                        }
                    }
                }
			}
            base.OnLoad(e);
        }

        /// <summary>
        /// Resets the stocktake for the chosen scope, commits it in one transaction, then reports
        /// completion and opens the asset register.
        /// </summary>
        private void btnDalej_Click(object sender, EventArgs e)
        {
            var gui = Services.Get<IGUI>();

            var copyAmounts = this.chkCopyAmounts.Checked;
            STRodzaj? kind = null;
            RodzajWlasny ownKind = null;
            if (cbRodzaj.SelectedItem != null)
            {
                // An enum kind arrives through SelectedValue; anything else is taken as an own
                // kind object from SelectedItem.
                if (cbRodzaj.SelectedValue is STRodzaj)
                    kind = (STRodzaj)cbRodzaj.SelectedValue;
                else
                    ownKind = (RodzajWlasny)cbRodzaj.SelectedItem;
            }

            using (var t = Services.BeginTransaction())
			{
                using (var db = t.Get<IDB>())
				{
                    // The progress maximum starts as the checked location count; the given-assets
                    // path replaces it with the asset count.
                    using (var pb = gui.StartProgressBar(Locale.Current.Starting_Clearing, this.clbLokalizacje.CheckedItems.Count))
					{
                        // The single unfiltered update is taken only when every location is listed
                        // and checked; otherwise the update runs once per checked location.
                        bool wszystkie = wszystkieDozwolone && this.clbLokalizacje.CheckedItems.Count == clbLokalizacje.Items.Count;

                        string sqlODCZYT = "UPDATE SrodekTrwaly SET st_Odczyt1=NULL, st_Odczyt2=NULL, st_Odczyt3=NULL, st_Odczyt4=NULL, st_Odczyt5=NULL, st_IloscFaktyczna=NULL, st_Stan=@STAN WHERE (st_Stan = @AKTYWNY OR st_Stan = @ZINWENTARYZOWANY OR st_Stan = @NIEAKTYWNY)";
                        string sqlAMOUNT = "UPDATE SrodekTrwaly SET st_Ilosc=st_IloscFaktyczna WHERE st_IloscFaktyczna IS NOT NULL AND (st_Stan = @AKTYWNY OR st_Stan = @ZINWENTARYZOWANY OR st_Stan = @NIEAKTYWNY)";
                        // Assets left marked for stocktaking go back to active before the readings are cleared, so
                        // the clearing update, which matches active, counted and inactive states,
                        // also resets them to the state passed as @STAN.
                        string sqlORIGINALS = "UPDATE SrodekTrwaly SET st_Stan=@NOWY WHERE st_Stan=@STARY";

                        // The branch filter is appended to all three updates, the state reset
                        // included.
                        if(Consts.Filia != null)
                        {
                            sqlODCZYT += " AND st_Filia = " + Consts.Filia.ID;
                            sqlAMOUNT += " AND st_Filia = " + Consts.Filia.ID;
                            sqlORIGINALS += " AND st_Filia = " + Consts.Filia.ID;
                        }

                        // Runs before the kind filter is appended, so marked assets of every
                        // kind are reset, not just the chosen kind.
                        using (var cOR = db.CreateCommand(sqlORIGINALS))
                        {
                            db.AddParameter(cOR, "@NOWY",
                                            STStan.Aktywny);
                            db.AddParameter(cOR, "@STARY",
                                            STStan.Inwentaryzowany);
                            db.ExecuteNonQuery(cOR);
                        }

                        // Kind filters go only on the clearing and amount updates.
                        if (kind != null)
                        {
                            sqlODCZYT += " AND st_Rodzaj=" + (int)kind.Value;
                            sqlAMOUNT += " AND st_Rodzaj=" + (int)kind.Value;
                        }

                        if (ownKind != null)
                        {
                            sqlODCZYT += " AND st_RodzajWlasny=" + ownKind.ID;
                            sqlAMOUNT += " AND st_RodzajWlasny=" + ownKind.ID;
                        }
                        // Given assets take priority over the location choice. Each is updated by
                        // ID, but the kind and branch filters still apply, so a given asset of
                        // another kind is left as it is.
                        if (this.WybraneSrodki != null)
                        {
                            pb.MaxValue = Enumerable.Count(this.WybraneSrodki);

                            using(var cODCZYT= db.CreateCommand(sqlODCZYT + " AND st_ID = @ID"))
                            using (var cAMOUNT = db.CreateCommand(sqlAMOUNT + " AND st_ID = @ID"))
                            {
                                foreach (var st in this.WybraneSrodki)
                                {
                                    // The amount copy runs before the clearing update because
                                    // clearing sets st_IloscFaktyczna to NULL, after which there
                                    // would be nothing to copy.
                                    if (copyAmounts)
                                    {
                                        db.ClearParameters(cAMOUNT);
                                        db.AddParameter(cAMOUNT, "@AKTYWNY",
                                            STStan.Aktywny);
                                        db.AddParameter(cAMOUNT, "@ZINWENTARYZOWANY",
                                            STStan.Zinwentaryzowany);
                                        db.AddParameter(cAMOUNT, "@NIEAKTYWNY",
                                            STStan.Nieaktywny);

                                        db.AddParameter(cAMOUNT, "@ID",
                                            st.ID);
                                        db.ExecuteNonQuery(cAMOUNT);
                                    }

                                    // The same command is reused for every asset, so its
                                    // parameters are cleared before being added again.
                                    db.ClearParameters(cODCZYT);
                                    db.AddParameter(cODCZYT, "@STAN",
                                        STStan.Inwentaryzowany);
                                    db.AddParameter(cODCZYT, "@AKTYWNY",
                                        STStan.Aktywny);
                                    db.AddParameter(cODCZYT, "@ZINWENTARYZOWANY",
                                        STStan.Zinwentaryzowany);
                                    db.AddParameter(cODCZYT, "@NIEAKTYWNY",
                                            STStan.Nieaktywny);

                                    db.AddParameter(cODCZYT, "@ID",
                                        st.ID);
                                    db.ExecuteNonQuery(cODCZYT);

                                    pb.Inc();
                                }
                            }
                        }
                        else if (wszystkie)
                        {
                            // This path is also taken when no location is listed and none was
                            // hidden, since 0 checked equals 0 items. The progress bar is not
                            // advanced here.
                            if (copyAmounts)
                            {
                                using (var cAMOUNT = db.CreateCommand(sqlAMOUNT))
                                {
                                    db.AddParameter(cAMOUNT, "@AKTYWNY",
                                        STStan.Aktywny);
                                    db.AddParameter(cAMOUNT, "@ZINWENTARYZOWANY",
                                        STStan.Zinwentaryzowany);
                                    db.AddParameter(cAMOUNT, "@NIEAKTYWNY",
                                            STStan.Nieaktywny);
                                     db.ExecuteNonQuery(cAMOUNT);
                                }
                            }
                            
                            using (var cODCZYT = db.CreateCommand(sqlODCZYT))
                            {
                                db.AddParameter(cODCZYT, "@STAN",
                                    STStan.Inwentaryzowany);
                                db.AddParameter(cODCZYT, "@AKTYWNY",
                                    STStan.Aktywny);
                                db.AddParameter(cODCZYT, "@ZINWENTARYZOWANY",
                                    STStan.Zinwentaryzowany);
                                db.AddParameter(cODCZYT, "@NIEAKTYWNY",
                                            STStan.Nieaktywny);
                                db.ExecuteNonQuery(cODCZYT);
                            }
                        }
                        else
                        {
                            // Runs once per checked location with @LOK bound to its ID. With five
                            // listed and three checked, this gives three passes of one or two
                            // updates each and three progress steps; with none checked, only the
                            // state reset has run.
                            using (var cAMOUNT = db.CreateCommand(sqlAMOUNT + " AND st_Lokalizacja=@LOK"))
                            using (var cODCZYT = db.CreateCommand(sqlODCZYT + " AND st_Lokalizacja=@LOK"))
                            {
                                foreach (Inwentaryzacja.DB.Lokalizacja l in this.clbLokalizacje.CheckedItems)
                                {
                                    if (copyAmounts)
                                    {
                                        db.ClearParameters(cAMOUNT);
                                        db.AddParameter(cAMOUNT, "@AKTYWNY",
                                            DB.STStan.Aktywny);
                                        db.AddParameter(cAMOUNT, "@ZINWENTARYZOWANY",
                                            DB.STStan.Zinwentaryzowany);
                                        db.AddParameter(cAMOUNT, "@NIEAKTYWNY",
                                            DB.STStan.Nieaktywny);

                                        db.AddParameter(cAMOUNT, "@LOK",
                                            l.ID);
                                        db.ExecuteNonQuery(cAMOUNT);
                                    }

                                    db.ClearParameters(cODCZYT);
                                    db.AddParameter(cODCZYT, "@STAN",
                                        DB.STStan.Inwentaryzowany);
                                    db.AddParameter(cODCZYT, "@AKTYWNY",
                                        STStan.Aktywny);
                                    db.AddParameter(cODCZYT, "@ZINWENTARYZOWANY",
                                        STStan.Zinwentaryzowany);
                                    db.AddParameter(cODCZYT, "@NIEAKTYWNY",
                                            DB.STStan.Nieaktywny);
                                    db.AddParameter(cODCZYT, "@LOK",
                                        l.ID);
                                    db.ExecuteNonQuery(cODCZYT);

                                    pb.Inc();
                                }
                            }
                        }

                        // Commit is reached only after every update has run without an exception.
                        t.Commit();
                    }
				}
			}

            gui.MessageBox(Locale.Current.Starting_Finished, MessageBoxIcon.Information);

            InwentaryzacjaSidebar.PokazKartotekeSrodkow(null);
        }

        /// <summary>
        /// Delete clears the kind choice, removing the kind filter; the DropDownList style gives no
        /// other way to empty the box.
        /// </summary>
        private void cbRodzaj_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                this.cbRodzaj.SelectedIndex = -1;
        }

        /// <summary>
        /// Copies the box state to every location and, with the branch module on, to every branch;
        /// each branch change also fires clbFilie_ItemCheck, which sets that branch's locations
        /// again.
        /// </summary>
        private void chkWszystkie_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clbLokalizacje.Items.Count; i++)
                clbLokalizacje.SetItemChecked(i, chkWszystkie.Checked);

            if (Modules.Current.Filie)
            {
                for (int i = 0; i < clbFilie.Items.Count; i++)
                    clbFilie.SetItemChecked(i, chkWszystkie.Checked);
            }
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so e.NewValue is copied to each
        /// location whose Filia equals the item's branch by ==; locations without a branch are
        /// untouched.
        /// </summary>
        private void clbFilie_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Filia f = clbFilie.Items[e.Index] as Filia;
            for (int i = 0; i < clbLokalizacje.Items.Count; i++)
            {
                Lokalizacja l = clbLokalizacje.Items[i] as Lokalizacja;
                if(l != null && l.Filia == f)
                    clbLokalizacje.SetItemCheckState(i, e.NewValue);
            }
        }
    }
}
