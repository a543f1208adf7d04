/*
 * Exports the inventory assets to a delimited text file as one wizard screen. The Next click reads
 * the separator, encoding and filter controls into a WorkerParams, disables the main form and
 * starts the background worker. DoWork loads the assets, writes a header line and then one escaped
 * row for each asset that passes the filters. The completion handler re-enables the form and
 * reports the result. WypiszNaglowek and WypiszSrodek must keep the same column order, and both
 * add the extra eight custom columns only when Modules.Current.Dodatkowe16 is set.
 */
using Inwentaryzacja.DB;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI.Eksporter
{
    public partial class PanelCSV : WizardScreen
    {
        /// <summary>
        /// Passed as the worker argument from btnDalej_Click to DoWork; the three bools are include
        /// flags, and a null stan means no status filter.
        /// </summary>
        private class WorkerParams
        {
            public char separator;
            public Encoding kodowanie;
            public bool zgodne;
            public bool nadmiar;
            public bool niedobor;
            public STStan? stan;
        }
        /// <summary>
        /// Supplies the custom column captions for the header; inside DoWork the local progress bar
        /// named ip hides this field.
        /// </summary>
        protected InwentaryzacjaParams ip = InwentaryzacjaParams.Get;
        public PanelCSV()
        {
            InitializeComponent();
            // Fills cbStatus with the STStan values, so SelectedValue can later be cast to
            // STStan?.
            EnumHelper.Load<STStan>(cbStatus, SrodekTrwaly.StanConverter);
            // Preselecting index 0 (semicolon, CP 1250) makes one of the index branches in
            // btnDalej_Click match; with no selection, separator would stay '\0' and kodowanie
            // null.
            cbSeparator.SelectedIndex = 0;
            cbKodowanie.SelectedIndex = 0;
            lblTytul.Text = Locale.Current.Export_Title;
            lblOpis.Text = Locale.Current.Export_CSV_Description;
            chkStatus.Text = Locale.Current.Export_CSV_OnlyStatus;
            chkPominZgodne.Text = Locale.Current.Export_CSV_SkipMatching;
            chkPominBraki.Text = Locale.Current.Export_CSV_SkipMissing;
            chkPominNadmiar.Text = Locale.Current.Export_CSV_SkipExtra;
            lblSeparator.Text = Locale.Current.Export_CSV_Separator;
            lblEncoding.Text = Locale.Current.Export_CSV_Encoding;
            lblDestination.Text = Locale.Current.Export_Destination;
            lblPodsumowanie.Text = Locale.Current.Export_CSV_Footer;
        }
        private void chkStatus_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts cbStatus disabled, so the status choice is only usable while the
            // checkbox is ticked.
            cbStatus.Enabled = chkStatus.Checked;
        }
        private void btnDalej_Click(object sender, EventArgs e)
        {
            // A click during a running export is ignored, because RunWorkerAsync throws while the
            // worker is busy.
            if (!backgroundWorker.IsBusy)
            {
                pbPostep.Visible = true;
                // The main form stays disabled until backgroundWorker_RunWorkerCompleted enables
                // it again.
                Services.Get<IGUI>().Form.Enabled = false;
                WorkerParams wp = new WorkerParams();
                // The indexes follow the item order in cbSeparator (semicolon, comma, tab,
                // vertical bar), so reordering the items means changing these branches.
                if (cbSeparator.SelectedIndex == 0)
                {
                    wp.separator = ';';
                }
                if (cbSeparator.SelectedIndex == 1)
                {
                    wp.separator = ',';
                }
                if (cbSeparator.SelectedIndex == 2)
                {
                    wp.separator = '\t';
                }
                if (cbSeparator.SelectedIndex == 3)
                {
                    wp.separator = '|';
                }
                // Indexes follow cbKodowanie items; code pages 1250 and 852 are fetched by number.
                if (cbKodowanie.SelectedIndex == 0)
                {
                    wp.kodowanie = Encoding.GetEncoding(1250);
                }
                if (cbKodowanie.SelectedIndex == 1)
                {
                    wp.kodowanie = Encoding.GetEncoding(852);
                }
                if (cbKodowanie.SelectedIndex == 2)
                {
                    wp.kodowanie = Encoding.UTF8;
                }
                if (cbKodowanie.SelectedIndex == 3)
                {
                    wp.kodowanie = Encoding.ASCII;
                }
                // The checkboxes mean "skip", the params mean "include", hence the negation; with
                // all three unchecked every quantity category is exported.
                wp.zgodne = !chkPominZgodne.Checked;
                wp.nadmiar = !chkPominNadmiar.Checked;
                wp.niedobor = !chkPominBraki.Checked;
                if (chkStatus.Checked)
                {
                    wp.stan = (STStan?)cbStatus.SelectedValue;
                }
                else
                {
                    wp.stan = null;
                }
                backgroundWorker.RunWorkerAsync(wp);
            }
        }

        /// <summary>
        /// Writes the caption row with no line ending; the location appears twice (name, then name
        /// plus code caption), and Branch closes the row without a trailing separator.
        /// </summary>
        protected virtual void WypiszNaglowek(StreamWriter sw, char sep)
        {
            // naglowek
            sw.Write(
                Locale.Current.Asset_Code + sep +
                Locale.Current.Asset_Name + sep +
                Locale.Current.Asset_Quantity + sep +
                Locale.Current.Asset_RealQuantity + sep +
                Locale.Current.Asset_Location + sep +
                Locale.Current.Asset_Location + " " + Locale.Current.Location_Code + sep +
                Locale.Current.Asset_State + sep +
                Locale.Current.Asset_Value + sep +
                Locale.Current.Asset_Description + sep +
                Locale.Current.Asset_Number + sep +
                Locale.Current.Asset_Kind + sep +
                ip.Wlasne1 + sep +
                ip.Wlasne2 + sep +
                ip.Wlasne3 + sep +
                ip.Wlasne4 + sep +
                ip.Wlasne5 + sep +
                ip.Wlasne6 + sep +
                ip.Wlasne7 + sep +
                ip.Wlasne8 + sep);
            if (Modules.Current.Dodatkowe16)
            {
                sw.Write(
                ip.Wlasne9 + sep +
                ip.Wlasne10 + sep +
                ip.Wlasne11 + sep +
                ip.Wlasne12 + sep +
                ip.Wlasne13 + sep +
                ip.Wlasne14 + sep +
                ip.Wlasne15 + sep +
                ip.Wlasne16 + sep
                    );
            }
            sw.Write(
              Locale.Current.Asset_Reading_1 + sep +
              Locale.Current.Asset_Reading_2 + sep +
              Locale.Current.Asset_Reading_3 + sep +
              Locale.Current.Asset_Reading_4 + sep +
              Locale.Current.Asset_Reading_5 + sep +
              Locale.Current.Branch
                        );
        }

        /// <summary>
        /// A null value writes nothing, leaving an empty field. Text holding any of the four
        /// offered separators, a quote, CR or LF is quoted with inner quotes doubled, whichever
        /// separator was chosen: a"b;c becomes "a""b;c". Numbers go through ToString, so a comma
        /// decimal mark also causes quoting.
        /// </summary>
        protected void ZapiszEscape(StreamWriter sw, object tekst)
        {
            if (tekst == null)
                return;
            string s = tekst.ToString();
            if (s.Contains(";") || s.Contains("\t") || s.Contains(",") || s.Contains("\"")
                || s.Contains("|") || s.Contains("\r") || s.Contains("\n"))
            {
                s = '"' + s.Replace("\"", "\"\"") + '"';
            }
            sw.Write(s);
        }

        /// <summary>
        /// Row counterpart of WypiszNaglowek in the same column order; the caller writes the line
        /// ending.
        /// </summary>
        protected virtual void WypiszSrodek(StreamWriter sw, SrodekTrwaly st, char sep)
        {

            ZapiszEscape(sw, st.Kod); sw.Write(sep);
            ZapiszEscape(sw, st.Nazwa); sw.Write(sep);
            ZapiszEscape(sw, st.Ilosc); sw.Write(sep);
            ZapiszEscape(sw, st.IloscFaktyczna); sw.Write(sep);
            ZapiszEscape(sw, st.Lokalizacja_Nazwa); sw.Write(sep);
            // An asset without a location gets an empty code field.
            ZapiszEscape(sw, st.Lokalizacja == null ? "" : st.Lokalizacja.Symbol); sw.Write(sep);
            ZapiszEscape(sw, st.Stan); sw.Write(sep);
            ZapiszEscape(sw, st.Wartosc); sw.Write(sep);
            ZapiszEscape(sw, st.Opis); sw.Write(sep);
            ZapiszEscape(sw, st.NumerInwentarzowy); sw.Write(sep);
            ZapiszEscape(sw, st.RodzajFmt); sw.Write(sep);

            ZapiszEscape(sw, st.Wlasne1); sw.Write(sep);
            ZapiszEscape(sw, st.Wlasne2); sw.Write(sep);
            ZapiszEscape(sw, st.Wlasne3); sw.Write(sep);
            ZapiszEscape(sw, st.Wlasne4); sw.Write(sep);
            ZapiszEscape(sw, st.Wlasne5); sw.Write(sep);
            ZapiszEscape(sw, st.Wlasne6); sw.Write(sep);
            ZapiszEscape(sw, st.Wlasne7); sw.Write(sep);
            ZapiszEscape(sw, st.Wlasne8); sw.Write(sep);
            if (Modules.Current.Dodatkowe16)
            {
                ZapiszEscape(sw, st.Wlasne9); sw.Write(sep);
                ZapiszEscape(sw, st.Wlasne10); sw.Write(sep);
                ZapiszEscape(sw, st.Wlasne11); sw.Write(sep);
                ZapiszEscape(sw, st.Wlasne12); sw.Write(sep);
                ZapiszEscape(sw, st.Wlasne13); sw.Write(sep);
                ZapiszEscape(sw, st.Wlasne14); sw.Write(sep);
                ZapiszEscape(sw, st.Wlasne15); sw.Write(sep);
                ZapiszEscape(sw, st.Wlasne16); sw.Write(sep);
            }
            ZapiszEscape(sw, st.Odczyt1); sw.Write(sep);
            ZapiszEscape(sw, st.Odczyt2); sw.Write(sep);
            ZapiszEscape(sw, st.Odczyt3); sw.Write(sep);
            ZapiszEscape(sw, st.Odczyt4); sw.Write(sep);
            ZapiszEscape(sw, st.Odczyt5); sw.Write(sep);
            ZapiszEscape(sw, st.Filia);
        }

        /// <summary>
        /// Runs on the worker thread and reads the file name straight from txtPlik.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            WorkerParams wp = e.Argument as WorkerParams;
            using (IPersistence p = Services.Get<IPersistence>())
            {
                // The change-log entry is added before the file is opened, so it is recorded even
                // if writing fails.
                SrodekTrwalyZmiana.Dodaj("Eksport danych do pliku " + txtPlik.FileName);
                SrodekTrwaly[] list;
                // With no branch set in Consts.Filia every asset is exported; otherwise only those
                // whose Filia equals it.
                if (Consts.Filia == null)
                    list = p.GetAll<SrodekTrwaly>();
                else
                    list = p.GetBy<SrodekTrwaly>("Filia", Consts.Filia);
                // The second argument false overwrites an existing file instead of appending.
                using (StreamWriter sw = new StreamWriter(txtPlik.FileName, false, wp.kodowanie))
                {
                    // The bar's maximum is the asset count, matched by one Inc per asset, skipped
                    // ones included.
                    using (IProgressBar ip = Services.Get<IGUI>().StartProgressBar(Locale.Current.Export_Exporting, list.Length))
                    {
                        WypiszNaglowek(sw, wp.separator);
                        sw.WriteLine();
                        bool zapisz;
                        foreach (SrodekTrwaly st in list)
                        {
                            // The three quantity categories are OR-ed: matching when Ilosc equals
                            // IloscFaktyczna, shortage when Ilosc exceeds IloscFaktyczna with null
                            // counted as 0, excess only when IloscFaktyczna is set and larger.
                            // Example: Ilosc 5 with IloscFaktyczna null is a shortage; Ilosc 0
                            // with IloscFaktyczna null passes none of the three tests and is never
                            // written.
                            zapisz = false;
                            if ((st.Ilosc == st.IloscFaktyczna) && wp.zgodne)
                            {
                                zapisz = true;
                            }
                            if ((st.Ilosc > (st.IloscFaktyczna ?? 0)) && wp.niedobor)
                            {
                                zapisz = true;
                            }
                            if ((st.Ilosc < st.IloscFaktyczna) && (st.IloscFaktyczna != null) && wp.nadmiar)
                            {
                                zapisz = true;
                            }
                            // The status and permission checks come after the categories, so they
                            // can only remove an asset, never add it.
                            if (wp.stan != null && (st.Stan != wp.stan))
                            {
                                zapisz = false;
                            }
                            // Assets in a location the user has no rights to are dropped; assets
                            // with no location are kept.
                            if (st.Lokalizacja != null && !st.Lokalizacja.CzySaUprawnienia)
                            {
                                zapisz = false;
                            }
                            if (zapisz)
                            {
                                WypiszSrodek(sw, st, wp.separator);
                                sw.WriteLine();
                            }
                            ip.Inc();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This runs after success and after an exception in DoWork alike, so the form is always
        /// re-enabled; the success message is shown only when DoWork finished without an error.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Services.Get<IGUI>().Form.Enabled = true;
            pbPostep.Visible = false;
            // e.Error holds the exception thrown in DoWork, such as a failure to open the file,
            // and only its message is shown.
            if (e.Error != null)
                Services.Get<IGUI>().MessageBox(e.Error.Message, MessageBoxIcon.Error);
            else
                Services.Get<IGUI>().MessageBox(Locale.Current.Export_Exported, MessageBoxIcon.Information);
        }
    }
}
