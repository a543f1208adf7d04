/*
 * Extends the asset browser with depreciation features. When the Amortyzacja module is on, it
 * inserts extra read-only grid columns. When OdDnia or DoDnia is set, it loads its own filtered
 * rows with depreciation figures recomputed for a reference date. The toolbar gets a Wydruki
 * drop-down that issues OT and LT documents and prints asset cards and labels, plus a Przelicz
 * plan button that recalculates the selected records in one transaction. Issuing documents and
 * recalculating both end with Reload to refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.Amortyzacja
{
	public class SrodekTrwalyBrowser: UI.SrodekTrwalyBrowser
	{
		private ToolStripDropDownButton btnWydruki;
		private ToolStripMenuItem tsiEtykiety;
		private ToolStripMenuItem tsiST;
		private ToolStripMenuItem tsiOT;
		private ToolStripMenuItem tsiZT;
		private ToolStripMenuItem tsiPrzelicz;
        /// <summary>
        /// Setting either date switches LoadData to its filtered, recomputed path; with both null
        /// the base loading is used.
        /// </summary>
        public DateTime? OdDnia { get; set; }
        public DateTime? DoDnia { get; set; }

        public SrodekTrwalyBrowser()
        {
            // The inherited print button is hidden, and printing is reached through the Wydruki
            // drop-down instead.
            this.btnPrint.Visible = false;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Each Insert shifts the later columns right, so the statement order fixes the layout:
            // indices 3 to 8 end up as Amortyzowany, Umorzony, Umorzenie bieżące, Umorzenie
            // początkowe, Ostatni odpis, Dokument OT, then 9 Data przyjęcia, 10 Dokument LT/PT, 11
            // KŚT, 12 Data LT/PT.
            if (Inwentaryzacja.DB.Modules.Current.Amortyzacja)
            {
                var nOT = new DataGridViewTextBoxColumn();
                nOT.DataPropertyName = "NumerOT";
                nOT.HeaderText = "Dokument OT";
                nOT.Name = "NumerOT";
                nOT.ReadOnly = true;
                Browser.Columns.Insert(3, nOT);

                var nAmort = new DataGridViewCheckBoxColumn();
                nAmort.DataPropertyName = "CzyAmortyzowany";
                nAmort.HeaderText = "Amortyzowany";
                nAmort.Name = "CzyAmortyzowany";
                nAmort.ReadOnly = true;
                nAmort.Width = 100;
                Browser.Columns.Insert(3, nAmort);

                var nUm = new DataGridViewCheckBoxColumn();
                nUm.DataPropertyName = "CzyUmorzony";
                nUm.HeaderText = "Umorzony";
                nUm.Name = "CzyUmorzony";
                nUm.ReadOnly = true;
                nUm.Width = 100;
                Browser.Columns.Insert(4, nUm);

                var nUPocz = new DataGridViewTextBoxColumn();
                nUPocz.DataPropertyName = "UmorzeniePoczatkowe";
                nUPocz.HeaderText = "Umorzenie początkowe";
                nUPocz.Name = "UmorzeniePoczatkowe";
                nUPocz.ReadOnly = true;
                Browser.Columns.Insert(5, nUPocz);

                var nUBie = new DataGridViewTextBoxColumn();
                nUBie.DataPropertyName = "UmorzenieBiezace";
                nUBie.HeaderText = "Umorzenie bieżące";
                nUBie.Name = "UmorzenieBiezace";
                nUBie.ReadOnly = true;
                Browser.Columns.Insert(5, nUBie);

                var nOdpis = new DataGridViewTextBoxColumn();
                nOdpis.DataPropertyName = "OstatniOdpis";
                nOdpis.HeaderText = "Ostatni odpis";
                nOdpis.Name = "OstatniOdpis";
                nOdpis.ReadOnly = true;
                Browser.Columns.Insert(7, nOdpis);

                var nPrzyjDat = new DataGridViewTextBoxColumn();
                nPrzyjDat.DataPropertyName = "DataPrzyjecia";
                nPrzyjDat.HeaderText = "Data przyjęcia";
                nPrzyjDat.Name = "DataPrzyjecia";
                nPrzyjDat.DefaultCellStyle.Format = "yyyy-MM-dd";
                nPrzyjDat.ReadOnly = true;
                Browser.Columns.Insert(9, nPrzyjDat);

                var nDataLiq = new DataGridViewTextBoxColumn();
                nDataLiq.DataPropertyName = "DataLikwidacji";
                nDataLiq.HeaderText = "Data LT/PT";
                nDataLiq.Name = "DataLikwidacji";
                nDataLiq.DefaultCellStyle.Format = "yyyy-MM-dd";
                nDataLiq.ReadOnly = true;
                Browser.Columns.Insert(10, nDataLiq);

                var nNumerLiq = new DataGridViewTextBoxColumn();
                nNumerLiq.DataPropertyName = "NumerLT";
                nNumerLiq.HeaderText = "Dokument LT/PT";
                nNumerLiq.Name = "NumerLT";
                nNumerLiq.ReadOnly = true;
                Browser.Columns.Insert(10, nNumerLiq);

                var nKST = new DataGridViewTextBoxColumn();
                nKST.DataPropertyName = "KST";
                nKST.HeaderText = "KŚT";
                nKST.Name = "KST";
                nKST.ReadOnly = true;
                Browser.Columns.Insert(11, nKST);

                // Zmiany kolumny
                Wartosc.HeaderText = "Wartość początkowa";
            }
            // Runs after the inserts, so the base load sees the extra columns already in place.
            base.OnLoad(e);
        }

        protected override void LoadData(RecordDataTable<DB.SrodekTrwaly> table)
        {
            // With neither date set, the base loader fills the table unchanged.
            if (OdDnia != null || DoDnia != null)
            {
                using (var p = Services.Get<IPersistence>())

                {
                    IEnumerable<SrodekTrwaly> all;
                    // Every branch's records are loaded when no Filia is set or the user holds the
                    // all-branches role; otherwise only records of the current Filia are loaded.
                    // The source is materialised once with ToArray, so the loop below and the Fill
                    // at the end walk the same instances, and the figures set in the loop reach
                    // the table.
                    if (Consts.Filia == null || (DorvetecEnv.IUser != null && DorvetecEnv.IUser.IsInRole("Kartoteka wszystkich filii")))
                       all = from SrodekTrwaly st in p.GetAll<SrodekTrwaly>().ToArray() select st;
                    else all = from SrodekTrwaly st in p.GetBy<SrodekTrwaly>("Filia", Consts.Filia).ToArray() select st;
                    // Records with no DataPrzyjecia are dropped; records accepted on DoDnia itself
                    // are kept.
                    if (DoDnia != null)
                        all = from SrodekTrwaly st in all where st.DataPrzyjecia != null && st.DataPrzyjecia <= DoDnia select st;
                    // A null DataLikwidacji counts as DateTime.MaxValue, so records never
                    // liquidated always pass. A record liquidated on OdDnia is kept, and one
                    // liquidated the day before is dropped.
                    if (OdDnia != null)
                        all = from SrodekTrwaly st in all where (st.DataLikwidacji ?? DateTime.MaxValue) >= OdDnia.Value select st;
                    // When only OdDnia is set, figures are computed as of today.
                    var naDzien = DoDnia ?? DateTime.Today;
                    foreach (var st in all)
                    {
                        // UmorzenieBiezace is the opening write-off plus the sum of odpisy up to
                        // naDzien. For example, 1000 opening plus 250 in odpisy gives 1250.
                        st.OstatniOdpis = st.UstalOdpis(p, naDzien);
                        st.UmorzenieBiezace = st.UmorzeniePoczatkowe + st.UstalSumeOdpisowDo(naDzien);
                        st.Wartosc = st.UstalWartosc(p, naDzien);
                    }
                    p.Fill(table, all.ToArray());
                }
            }
            else
                base.LoadData(table);
        }
        #region Component Designer generated code

        /// <summary>
        /// Adds the Wydruki drop-down and the Przelicz plan button to the inherited tsActions
        /// strip, and switches the inherited grid columns to programmatic sorting.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SrodekTrwalyBrowser));
            this.btnWydruki = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsiEtykiety = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiOT = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiST = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiZT = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiPrzelicz = new System.Windows.Forms.ToolStripMenuItem();
            this.tsActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            this.SuspendLayout();
            // 
            // Kod
            // 
            this.Kod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Nazwa
            // 
            this.Nazwa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Stan
            // 
            this.Stan.ReadOnly = true;
            this.Stan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Ilosc
            // 
            this.Ilosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IloscFaktyczna
            // 
            this.IloscFaktyczna.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Odczyt1
            // 
            this.Odczyt1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Odczyt2
            // 
            this.Odczyt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Odczyt3
            // 
            this.Odczyt3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Odczyt4
            // 
            this.Odczyt4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Odczyt5
            // 
            this.Odczyt5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wartosc
            // 
            this.Wartosc.ReadOnly = true;
            this.Wartosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Lokalizacja
            // 
            this.Lokalizacja.ReadOnly = true;
            this.Lokalizacja.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wlasne1
            // 
            this.Wlasne1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wlasne2
            // 
            this.Wlasne2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wlasne3
            // 
            this.Wlasne3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wlasne4
            // 
            this.Wlasne4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wlasne5
            // 
            this.Wlasne5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wlasne6
            // 
            this.Wlasne6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wlasne7
            // 
            this.Wlasne7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // Wlasne8
            // 
            this.Wlasne8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colID
            // 
            this.colID.ReadOnly = true;
            this.colID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            //
            // tsActions
            //
            this.tsActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWydruki,
            this.tsiPrzelicz});
            // 
            // btnWydruki
            // 
            this.btnWydruki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiEtykiety,
            this.tsiST,
            this.tsiOT,
            this.tsiZT});
            this.btnWydruki.Image = ((System.Drawing.Image)(resources.GetObject("btnWydruki.Image")));
            this.btnWydruki.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWydruki.Name = "btnWydruki";
            this.btnWydruki.Size = new System.Drawing.Size(91, 36);
            this.btnWydruki.Text = "Wydruki";
            // 
            // tsiEtykiety
            // 
            this.tsiEtykiety.Image = ((System.Drawing.Image)(resources.GetObject("tsiEtykiety.Image")));
            this.tsiEtykiety.Name = "tsiEtykiety";
            this.tsiEtykiety.Size = new System.Drawing.Size(212, 22);
            this.tsiEtykiety.Text = "Etykiety inwentaryzacyjne";
            this.tsiEtykiety.Click += new System.EventHandler(this.tsiEtykiety_Click);
            // 
            // tsiOT
            // 
            this.tsiOT.Image = Amortyzacja.Ikony.OT;
            this.tsiOT.Name = "tsiOT";
            this.tsiOT.Size = new System.Drawing.Size(212, 22);
            this.tsiOT.Text = "Dokument OT";
            this.tsiOT.Click += new System.EventHandler(this.tsiOT_Click);
            // 
            // tsiST
            // 
            this.tsiST.Image = Dorvetec.Core.Resources.Icons.print;
            this.tsiST.Name = "tsiST";
            this.tsiST.Size = new System.Drawing.Size(212, 22);
            this.tsiST.Text = "Karta środka trwałego";
            this.tsiST.Click += new System.EventHandler(this.tsiST_Click);
            // 
            // tsiZT
            // 
            this.tsiZT.Image = Amortyzacja.Ikony.LT;
            this.tsiZT.Name = "tsiZT";
            this.tsiZT.Size = new System.Drawing.Size(212, 22);
            this.tsiZT.Text = "Dokument LT";
            this.tsiZT.Click += new System.EventHandler(this.tsiZT_Click);
            // 
            // tsiPrzelicz
            // 
            this.tsiPrzelicz.Image = Dorvetec.Core.Resources.Icons.calculator;
            this.tsiPrzelicz.Name = "tsiPrzelicz";
            this.tsiPrzelicz.Size = new System.Drawing.Size(212, 22);
            this.tsiPrzelicz.Text = "Przelicz plan";
            this.tsiPrzelicz.Click += new System.EventHandler(this.tsiPrzelicz_Click);
            // 
            // SrodekTrwalyBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SrodekTrwalyBrowser";
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pbLoading, 0);
            this.Controls.SetChildIndex(this.tsActions, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.tsActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private void tsiEtykiety_Click(object sender, EventArgs e)
        {
            SrodekTrwalyBrowser_Print(this);
        }

        private void tsiOT_Click(object sender, EventArgs e)
        {
            // Reload refreshes the grid once the OT documents have been issued.
            Dokumenty.WystawOT(base.SelectedRecords);
            Reload();
        }

        private void tsiST_Click(object sender, EventArgs e)
        {
            // Unlike the OT and LT items, card printing is not followed by a Reload.
            Dokumenty.DrukujST(this.SelectedRecords);
        }

        private void tsiZT_Click(object sender, EventArgs e)
        {
            // The item labelled Dokument LT issues LT documents for the selection, then reloads.
            Dokumenty.WystawLT(base.SelectedRecords);
            Reload();
        }

        private void tsiPrzelicz_Click(object sender, EventArgs e)
        {
            // All selected records are recalculated inside one transaction and committed together.
            using (var t = Services.BeginTransaction())
            {
                var p = t.Get<IPersistence>();
                Amortyzacja.Kalkulacja k = new Kalkulacja();
                // The calculator shares the transaction's persistence, so its writes belong to the
                // same transaction.
                k.p = p;
                foreach (SrodekTrwaly st in base.SelectedRecords)
                {
                    // Each record is re-read through this transaction before recalculation rather
                    // than used as it stands in the grid.
                    p.Reload(st);
                    try { k.Przelicz(st); }
                    catch (KalkulacjaException ex)
                    {
                        // A KalkulacjaException shows a dialog. A result of 1 returns before
                        // Commit, so nothing from this run is committed and the grid is not
                        // reloaded. Any other result moves on to the next record.
                        if (Services.Get<IGUI>().MessageBox(st.Kod + ": " + ex.Message, MessageBoxIcon.Warning, "Kontynuuj", "Przerwij") == 1) return;
                    }
                }
                t.Commit();
            }
            this.Reload();
        }
    }
}
