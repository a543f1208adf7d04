/*
 * Prints a fixed-asset count sheet. Each row shows an asset's counted quantity and value, and the
 * table footer shows running totals per page and carried forward. GetDataSource loads the filtered
 * rows. The print engine then raises SectionBound events, which reset or add to the shared
 * counters, and GetValue handlers read those counters to fill the numbered and total fields. The
 * counters depend on the event order: printHeader resets everything, tableHeader clears the page
 * sums, each dataRow adds to them, and pageFooter folds them into the carried-forward sums.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorvetec.Print;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.Prints
{
    public class ZNatury : Page
    {
        /// <summary>
        /// Page number shown in fldStrona: printHeader sets it to 1 and each pageHeader binding
        /// increments it.
        /// </summary>
        private int nrStrony;
        /// <summary>
        /// Quantity and value of the rows bound since the last tableHeader; both are reset there
        /// and increased in dataRow_SectionBound.
        /// </summary>
        private int sumaStronyIlosc;
        private decimal sumaStronyWartosc;
        /// <summary>
        /// Sums of earlier pages, grown by pageFooter_SectionBound and shown as the carried-forward
        /// line.
        /// </summary>
        private int sumaPoprzednichIlosc;
        private decimal sumaPoprzednichWartosc;
        /// <summary>
        /// Latest OstatniaInwentaryzacja among the filtered rows, recomputed on each GetDataSource
        /// call.
        /// </summary>
        private DateTime invDate;

        public ZNatury()
            : base()
        {
            // Must run first, because it creates the fields whose designer Content ("") and Format
            // (null) the lines below replace with localized text and the module's amount format.
            this.InitializeComponent();
            fldTytul.Content = Locale.Current.Inventory_Header;
            fldLPH.Content =  Locale.Current.Inventory_No;
            fldNazwaH.Content = Locale.Current.Asset_Name;
            fldIloscH.Content = Locale.Current.Inventory_Amount;
            fldWartoscH.Content = Locale.Current.Asset_Value;
            fldStronaH.Content = Locale.Current.Print_PageSum;
            fldPrzeniesienieH.Content = Locale.Current.Print_PreviousSum;
            fldRazemH.Content = Locale.Current.Print_TotalSum;
            fldKoniec.Content = Locale.Current.Print_EndOfRows;
            fldKomisja.Content = Locale.Current.Inventory_Members;
            fldKomisja2.Content= Locale.Current.Inventory_Members2;
            fldStopka.Content = Locale.Current.Print_Footer;
            textField7.Format = Modules.Current.FormatKwot;
            textField8.Format = Modules.Current.FormatKwot;
            fldWartoscRazem.Format = Modules.Current.FormatKwot;
            fldWartoscStrona.Format = Modules.Current.FormatKwot;
            fldWartoscPrzeniesienie.Format = Modules.Current.FormatKwot;
        }

        public override System.Collections.Generic.ICollection<IRow> GetDataSource(IPersistence p, IRow parent)
        {
            IRow[] rows;
            IGUI g = Services.Get<IGUI>();
            using (g.StartMessage(Locale.Current.Common_RetrievingData))
            {
                // With a branch set to ID 5 the filter is "ST_Filia = 5 AND ST_IloscFaktyczna > 0
                // AND ST_Stan = 1"; with Consts.Filia null only the last two conditions apply.
                var filter = (Consts.Filia != null ? "ST_Filia = " + Consts.Filia.ID + " AND " : "") +
                    "ST_IloscFaktyczna > 0 AND ST_Stan = 1";

                var invrows = p.GetWhere<SrodekTrwalyOstatnia>(filter).OrderBy(s => s.Lokalizacja_Nazwa).ThenBy(s=>s.KodLubKodZestawu);
                // Starting at MinValue keeps invDate at MinValue when the query returns nothing;
                // the sort order has no effect on the maximum.
                invDate = DateTime.MinValue;
                foreach (var invrow in invrows)
                {
                    if (invrow.OstatniaInwentaryzacja > invDate)
                    {
                        invDate = invrow.OstatniaInwentaryzacja;
                    }
                }

                // The printed rows come from SrodekTrwaly with the same filter, and each gets
                // WartoscWedlugIlosciFaktycznej set before printing.
                rows = p.GetWhere<SrodekTrwaly>(filter);
                foreach (var row in rows)
                {
                    ((SrodekTrwaly)row).WartoscWedlugIlosciFaktycznej = true;
                }
            }
            // The warning shows after the progress message is disposed; the empty array is still
            // returned.
            if (rows.Length == 0)
            {
                g.MessageBox(Locale.Current.Inventory_NoData, MessageBoxIcon.Exclamation);
            }
            return rows;
        }

        /// <summary>
        /// Row number shown by textField11; printHeader sets it to 1 and each dataRow binding
        /// increments it.
        /// </summary>
        private int lp;

        /// <summary>
        /// Clearing here limits the page sums to rows printed under this table header.
        /// </summary>
        private void tableHeader_SectionBound(IRow row, IRow parent)
        {
            sumaStronyWartosc = 0;
            sumaStronyIlosc = 0;
        }

        /// <summary>
        /// Resets all per-run state, so printing again does not carry totals over from the previous
        /// run.
        /// </summary>
        private void printHeader_SectionBound(IRow row, IRow parent)
        {
            lp = 1;
            nrStrony = 1;
            sumaPoprzednichIlosc = 0;
            sumaPoprzednichWartosc = 0;
        }

        private void pageHeader_SectionBound(IRow row, IRow parent)
        {
            nrStrony++;
        }

        private void dataRow_SectionBound(IRow row, IRow parent)
        {
            var sr = row as SrodekTrwaly;
            // A null IloscFaktyczna falls back to Ilosc, so IloscFaktyczna null with Ilosc 3 adds
            // 3; a null WartoscZbiorczaDoWydrukow adds 0.
            sumaStronyIlosc += sr.IloscFaktyczna.GetValueOrDefault(sr.Ilosc);
            sumaStronyWartosc += sr.WartoscZbiorczaDoWydrukow.GetValueOrDefault(0);
            lp++;
        }

        private string fldStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return nrStrony.ToString();
        }

        private void fldStrona_PrintDone(IPrintTextField pattern, IPrintTextFieldInstance instance)
        {
            // Replaces the printed text by filling the Print_PageNumber template with the current
            // content and the page number.
            instance.Content = Expanders.F(Locale.Current.Print_PageNumber, instance.Content, nrStrony.ToString());
        }

        private void tableFooter_SectionBound(IRow row, IRow parent)
        {
        }

        private void pageFooter_SectionBound(IRow row, IRow parent)
        {
            // Adds this page's sums to the carried-forward sums, so the next page's
            // carried-forward line includes them.
            sumaPoprzednichIlosc += sumaStronyIlosc;
            sumaPoprzednichWartosc += sumaStronyWartosc;
        }

        private string fldIloscStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return sumaStronyIlosc.ToString();
        }

        private string fldWartoscStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // "n2" gives two decimals with group separators in the current culture, e.g. 1234.5
            // becomes "1,234.50" under en-US.
            return sumaStronyWartosc.ToString("n2");
        }

        private string fldIloscPrzeniesienie_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return sumaPoprzednichIlosc.ToString();
        }

        private string fldWartoscPrzeniesienie_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return sumaPoprzednichWartosc.ToString("n2");
        }

        private string fldIloscRazem_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // Grand total is carried forward plus the current page: carried forward 10 and page 4
            // print "14".
            return (sumaPoprzednichIlosc + sumaStronyIlosc).ToString();
        }

        private string fldWartoscRazem_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return (sumaPoprzednichWartosc + sumaStronyWartosc).ToString("n2");
        }

        private string fldTytul_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return Locale.Current.Inventory_Header;
        }

        private string textField11_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return lp.ToString();
        }

        private string fldJednostka_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return Locale.Current.Inventory_Unit;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when non-null, because the designer code here never
            // assigns it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
protected void InitializeComponent()
{
    this.fldTytul = new Dorvetec.Print.TextField();
    this.fldLPH = new Dorvetec.Print.TextField();
    this.fldNazwaH = new Dorvetec.Print.TextField();
    this.fldIloscH = new Dorvetec.Print.TextField();
    this.fldWartoscH = new Dorvetec.Print.TextField();
    this.fldCenaH = new Dorvetec.Print.TextField();
    this.textField7 = new Dorvetec.Print.TextField();
    this.textField8 = new Dorvetec.Print.TextField();
    this.textField9 = new Dorvetec.Print.TextField();
    this.textField10 = new Dorvetec.Print.TextField();
    this.textField11 = new Dorvetec.Print.TextField();
    this.fldStronaH = new Dorvetec.Print.TextField();
    this.fldWartoscStrona = new Dorvetec.Print.TextField();
    this.fldIloscStrona = new Dorvetec.Print.TextField();
    this.fldPrzeniesienieH = new Dorvetec.Print.TextField();
    this.fldRazemH = new Dorvetec.Print.TextField();
    this.fldWartoscPrzeniesienie = new Dorvetec.Print.TextField();
    this.fldIloscPrzeniesienie = new Dorvetec.Print.TextField();
    this.fldWartoscRazem = new Dorvetec.Print.TextField();
    this.fldIloscRazem = new Dorvetec.Print.TextField();
    this.fldKoniec = new Dorvetec.Print.TextField();
    this.textField20 = new Dorvetec.Print.TextField();
    this.fldKomisja = new Dorvetec.Print.TextField();
    this.fldKodH = new Dorvetec.Print.TextField();
    this.textField2 = new Dorvetec.Print.TextField();
    this.textField1 = new Dorvetec.Print.TextField();
    this.textField3 = new Dorvetec.Print.TextField();
    this.textField4 = new Dorvetec.Print.TextField();
    this.textField5 = new Dorvetec.Print.TextField();
    this.fldJednostka = new Dorvetec.Print.TextField();
    this.textField6 = new Dorvetec.Print.TextField();
    this.textField12 = new Dorvetec.Print.TextField();
    this.textField16 = new Dorvetec.Print.TextField();
    this.textField17 = new Dorvetec.Print.TextField();
    this.textField21 = new Dorvetec.Print.TextField();
    this.textField13 = new Dorvetec.Print.TextField();
    this.textField14 = new Dorvetec.Print.TextField();
    this.textField15 = new Dorvetec.Print.TextField();
    this.textField18 = new Dorvetec.Print.TextField();
    this.textField19 = new Dorvetec.Print.TextField();
    this.textField22 = new Dorvetec.Print.TextField();
    this.textField23 = new Dorvetec.Print.TextField();
    this.textField24 = new Dorvetec.Print.TextField();
    this.textField25 = new Dorvetec.Print.TextField();
    this.textField27 = new Dorvetec.Print.TextField();
    this.textField28 = new Dorvetec.Print.TextField();
    this.textField26 = new Dorvetec.Print.TextField();
    this.textField29 = new Dorvetec.Print.TextField();
    this.textField30 = new Dorvetec.Print.TextField();
    this.textField31 = new Dorvetec.Print.TextField();
    this.textField32 = new Dorvetec.Print.TextField();
    this.textField33 = new Dorvetec.Print.TextField();
    this.fldKomisja2 = new Dorvetec.Print.TextField();
    this.fldStopka = new Dorvetec.Print.TextField();
    this.fldStrona = new Dorvetec.Print.TextField();
    this.textField34 = new Dorvetec.Print.TextField();
    this.textField35 = new Dorvetec.Print.TextField();
    this.fldJednostkaVal = new Dorvetec.Print.TextField();
    this.printHeader.SuspendLayout();
    this.pageHeader.SuspendLayout();
    this.tableHeader.SuspendLayout();
    this.dataRow.SuspendLayout();
    this.tableFooter.SuspendLayout();
    this.printFooter.SuspendLayout();
    this.pageFooter.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
    this.SuspendLayout();
    // 
    // printHeader
    // 
    this.printHeader.AutoShrink = true;
    this.printHeader.Controls.Add(this.textField27);
    this.printHeader.Controls.Add(this.textField23);
    this.printHeader.Controls.Add(this.textField28);
    this.printHeader.Controls.Add(this.textField19);
    this.printHeader.Controls.Add(this.textField32);
    this.printHeader.Controls.Add(this.textField25);
    this.printHeader.Controls.Add(this.textField22);
    this.printHeader.Controls.Add(this.textField24);
    this.printHeader.Controls.Add(this.textField18);
    this.printHeader.Location = new System.Drawing.Point(0, 88);
    this.printHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.printHeader_SectionBound);
    // 
    // pageHeader
    // 
    this.pageHeader.Controls.Add(this.textField15);
    this.pageHeader.Controls.Add(this.fldJednostkaVal);
    this.pageHeader.Controls.Add(this.textField5);
    this.pageHeader.Controls.Add(this.textField14);
    this.pageHeader.Controls.Add(this.fldJednostka);
    this.pageHeader.Controls.Add(this.textField33);
    this.pageHeader.Controls.Add(this.fldTytul);
    this.pageHeader.Size = new System.Drawing.Size(745, 88);
    this.pageHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.pageHeader_SectionBound);
    // 
    // tableHeader
    // 
    this.tableHeader.AutoShrink = true;
    this.tableHeader.Controls.Add(this.fldKodH);
    this.tableHeader.Controls.Add(this.textField30);
    this.tableHeader.Controls.Add(this.fldCenaH);
    this.tableHeader.Controls.Add(this.fldWartoscH);
    this.tableHeader.Controls.Add(this.textField34);
    this.tableHeader.Controls.Add(this.fldIloscH);
    this.tableHeader.Controls.Add(this.fldNazwaH);
    this.tableHeader.Controls.Add(this.fldLPH);
    this.tableHeader.Location = new System.Drawing.Point(0, 138);
    this.tableHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.tableHeader_SectionBound);
    // 
    // dataRow
    // 
    this.dataRow.Controls.Add(this.textField2);
    this.dataRow.Controls.Add(this.textField31);
    this.dataRow.Controls.Add(this.textField7);
    this.dataRow.Controls.Add(this.textField11);
    this.dataRow.Controls.Add(this.textField8);
    this.dataRow.Controls.Add(this.textField10);
    this.dataRow.Controls.Add(this.textField35);
    this.dataRow.Controls.Add(this.textField9);
    this.dataRow.Location = new System.Drawing.Point(0, 188);
    this.dataRow.Size = new System.Drawing.Size(745, 45);
    this.dataRow.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.dataRow_SectionBound);
    // 
    // tableFooter
    // 
    this.tableFooter.Controls.Add(this.fldWartoscRazem);
    this.tableFooter.Controls.Add(this.fldIloscRazem);
    this.tableFooter.Controls.Add(this.fldWartoscPrzeniesienie);
    this.tableFooter.Controls.Add(this.fldIloscPrzeniesienie);
    this.tableFooter.Controls.Add(this.fldRazemH);
    this.tableFooter.Controls.Add(this.fldPrzeniesienieH);
    this.tableFooter.Controls.Add(this.fldWartoscStrona);
    this.tableFooter.Controls.Add(this.fldStronaH);
    this.tableFooter.Controls.Add(this.fldIloscStrona);
    this.tableFooter.Location = new System.Drawing.Point(0, 233);
    this.tableFooter.Size = new System.Drawing.Size(745, 62);
    this.tableFooter.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.tableFooter_SectionBound);
    // 
    // printFooter
    // 
    this.printFooter.Controls.Add(this.textField21);
    this.printFooter.Controls.Add(this.textField4);
    this.printFooter.Controls.Add(this.textField3);
    this.printFooter.Controls.Add(this.textField1);
    this.printFooter.Controls.Add(this.textField17);
    this.printFooter.Controls.Add(this.textField29);
    this.printFooter.Controls.Add(this.textField12);
    this.printFooter.Controls.Add(this.textField20);
    this.printFooter.Controls.Add(this.textField13);
    this.printFooter.Controls.Add(this.textField16);
    this.printFooter.Controls.Add(this.textField26);
    this.printFooter.Controls.Add(this.textField6);
    this.printFooter.Controls.Add(this.fldKomisja2);
    this.printFooter.Controls.Add(this.fldKomisja);
    this.printFooter.Controls.Add(this.fldKoniec);
    this.printFooter.Location = new System.Drawing.Point(0, 295);
    this.printFooter.Size = new System.Drawing.Size(745, 194);
    // 
    // pageFooter
    // 
    this.pageFooter.AutoShrink = true;
    this.pageFooter.Controls.Add(this.fldStopka);
    this.pageFooter.Controls.Add(this.fldStrona);
    this.pageFooter.Location = new System.Drawing.Point(0, 489);
    this.pageFooter.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.pageFooter_SectionBound);
    // 
    // sourceRow
    // 
    this.sourceRow.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwaly);
    // 
    // fldTytul
    // 
    this.fldTytul.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldTytul.Attach = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
    this.fldTytul.BackColor = System.Drawing.Color.Transparent;
    this.fldTytul.BorderBottomColor = System.Drawing.Color.Black;
    this.fldTytul.BorderBottomWidth = 1;
    this.fldTytul.BorderLeftColor = System.Drawing.Color.Black;
    this.fldTytul.BorderRightColor = System.Drawing.Color.Black;
    this.fldTytul.BorderRightWidth = 1;
    this.fldTytul.BorderTopColor = System.Drawing.Color.Black;
    this.fldTytul.BorderTopWidth = 1;
    this.fldTytul.Content = "";
    this.fldTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.fldTytul.Format = null;
    this.fldTytul.Location = new System.Drawing.Point(224, 0);
    this.fldTytul.Margin = new System.Windows.Forms.Padding(0);
    this.fldTytul.ShrinkWhenHidden = false;
    this.fldTytul.Size = new System.Drawing.Size(521, 63);
    this.fldTytul.TabIndex = 2;
    this.fldTytul.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldTytul_GetValue);
    // 
    // fldLPH
    // 
    this.fldLPH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldLPH.BackColor = System.Drawing.Color.LightGray;
    this.fldLPH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldLPH.BorderBottomWidth = 1;
    this.fldLPH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldLPH.BorderLeftWidth = 1;
    this.fldLPH.BorderRightColor = System.Drawing.Color.Black;
    this.fldLPH.BorderRightWidth = 1;
    this.fldLPH.BorderTopColor = System.Drawing.Color.Black;
    this.fldLPH.BorderTopWidth = 1;
    this.fldLPH.Content = "";
    this.fldLPH.ForeColor = System.Drawing.Color.Black;
    this.fldLPH.Format = null;
    this.fldLPH.Location = new System.Drawing.Point(0, 0);
    this.fldLPH.Margin = new System.Windows.Forms.Padding(0);
    this.fldLPH.ShrinkWhenHidden = false;
    this.fldLPH.Size = new System.Drawing.Size(45, 20);
    this.fldLPH.TabIndex = 5;
    // 
    // fldNazwaH
    // 
    this.fldNazwaH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldNazwaH.BackColor = System.Drawing.Color.LightGray;
    this.fldNazwaH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldNazwaH.BorderBottomWidth = 1;
    this.fldNazwaH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldNazwaH.BorderRightColor = System.Drawing.Color.Black;
    this.fldNazwaH.BorderRightWidth = 1;
    this.fldNazwaH.BorderTopColor = System.Drawing.Color.Black;
    this.fldNazwaH.BorderTopWidth = 1;
    this.fldNazwaH.Content = "";
    this.fldNazwaH.ForeColor = System.Drawing.Color.Black;
    this.fldNazwaH.Format = null;
    this.fldNazwaH.Location = new System.Drawing.Point(135, 0);
    this.fldNazwaH.Margin = new System.Windows.Forms.Padding(0);
    this.fldNazwaH.ShrinkWhenHidden = false;
    this.fldNazwaH.Size = new System.Drawing.Size(252, 20);
    this.fldNazwaH.TabIndex = 4;
    // 
    // fldIloscH
    // 
    this.fldIloscH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldIloscH.BackColor = System.Drawing.Color.LightGray;
    this.fldIloscH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldIloscH.BorderBottomWidth = 1;
    this.fldIloscH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldIloscH.BorderRightColor = System.Drawing.Color.Black;
    this.fldIloscH.BorderRightWidth = 1;
    this.fldIloscH.BorderTopColor = System.Drawing.Color.Black;
    this.fldIloscH.BorderTopWidth = 1;
    this.fldIloscH.Content = "";
    this.fldIloscH.ForeColor = System.Drawing.Color.Black;
    this.fldIloscH.Format = null;
    this.fldIloscH.Location = new System.Drawing.Point(422, 0);
    this.fldIloscH.Margin = new System.Windows.Forms.Padding(0);
    this.fldIloscH.ShrinkWhenHidden = false;
    this.fldIloscH.Size = new System.Drawing.Size(67, 20);
    this.fldIloscH.TabIndex = 3;
    // 
    // fldWartoscH
    // 
    this.fldWartoscH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldWartoscH.BackColor = System.Drawing.Color.LightGray;
    this.fldWartoscH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldWartoscH.BorderBottomWidth = 1;
    this.fldWartoscH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldWartoscH.BorderRightColor = System.Drawing.Color.Black;
    this.fldWartoscH.BorderRightWidth = 1;
    this.fldWartoscH.BorderTopColor = System.Drawing.Color.Black;
    this.fldWartoscH.BorderTopWidth = 1;
    this.fldWartoscH.Content = "";
    this.fldWartoscH.ForeColor = System.Drawing.Color.Black;
    this.fldWartoscH.Format = null;
    this.fldWartoscH.Location = new System.Drawing.Point(582, 0);
    this.fldWartoscH.Margin = new System.Windows.Forms.Padding(0);
    this.fldWartoscH.ShrinkWhenHidden = false;
    this.fldWartoscH.Size = new System.Drawing.Size(95, 20);
    this.fldWartoscH.TabIndex = 2;
    // 
    // fldCenaH
    // 
    this.fldCenaH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldCenaH.BackColor = System.Drawing.Color.LightGray;
    this.fldCenaH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldCenaH.BorderBottomWidth = 1;
    this.fldCenaH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldCenaH.BorderRightColor = System.Drawing.Color.Black;
    this.fldCenaH.BorderRightWidth = 1;
    this.fldCenaH.BorderTopColor = System.Drawing.Color.Black;
    this.fldCenaH.BorderTopWidth = 1;
    this.fldCenaH.Content = "Cena jedn.";
    this.fldCenaH.ForeColor = System.Drawing.Color.Black;
    this.fldCenaH.Format = null;
    this.fldCenaH.Location = new System.Drawing.Point(487, 0);
    this.fldCenaH.Margin = new System.Windows.Forms.Padding(0);
    this.fldCenaH.ShrinkWhenHidden = false;
    this.fldCenaH.Size = new System.Drawing.Size(95, 20);
    this.fldCenaH.TabIndex = 1;
    // 
    // textField7
    // 
    this.textField7.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.textField7.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
    this.textField7.BackColor = System.Drawing.Color.Transparent;
    this.textField7.BorderBottomColor = System.Drawing.Color.Black;
    this.textField7.BorderBottomWidth = 1;
    this.textField7.BorderLeftColor = System.Drawing.Color.Black;
    this.textField7.BorderRightColor = System.Drawing.Color.Black;
    this.textField7.BorderRightWidth = 1;
    this.textField7.BorderTopColor = System.Drawing.Color.Black;
    this.textField7.Content = "Lokalizacja";
    this.textField7.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "WartoscZbiorczaDoWydrukow", true));
    this.textField7.Format = null;
    this.textField7.Location = new System.Drawing.Point(582, 0);
    this.textField7.Margin = new System.Windows.Forms.Padding(0);
    this.textField7.ShrinkWhenHidden = false;
    this.textField7.Size = new System.Drawing.Size(95, 20);
    this.textField7.TabIndex = 1;
    // 
    // textField8
    // 
    this.textField8.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.textField8.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
    this.textField8.BackColor = System.Drawing.Color.Transparent;
    this.textField8.BorderBottomColor = System.Drawing.Color.Black;
    this.textField8.BorderBottomWidth = 1;
    this.textField8.BorderLeftColor = System.Drawing.Color.Black;
    this.textField8.BorderRightColor = System.Drawing.Color.Black;
    this.textField8.BorderRightWidth = 1;
    this.textField8.BorderTopColor = System.Drawing.Color.Black;
    this.textField8.Content = "Wartość";
    this.textField8.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "CenaDoWydrukow", true));
    this.textField8.Format = null;
    this.textField8.Location = new System.Drawing.Point(489, 0);
    this.textField8.Margin = new System.Windows.Forms.Padding(0);
    this.textField8.ShrinkWhenHidden = false;
    this.textField8.Size = new System.Drawing.Size(93, 20);
    this.textField8.TabIndex = 3;
    // 
    // textField9
    // 
    this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.textField9.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
    this.textField9.BackColor = System.Drawing.Color.Transparent;
    this.textField9.BorderBottomColor = System.Drawing.Color.Black;
    this.textField9.BorderBottomWidth = 1;
    this.textField9.BorderLeftColor = System.Drawing.Color.Black;
    this.textField9.BorderRightColor = System.Drawing.Color.Black;
    this.textField9.BorderRightWidth = 1;
    this.textField9.BorderTopColor = System.Drawing.Color.Black;
    this.textField9.Content = "Ilość";
    this.textField9.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "IloscFaktyczna", true));
    this.textField9.Format = null;
    this.textField9.Location = new System.Drawing.Point(422, 0);
    this.textField9.Margin = new System.Windows.Forms.Padding(0);
    this.textField9.ShrinkWhenHidden = false;
    this.textField9.Size = new System.Drawing.Size(67, 20);
    this.textField9.TabIndex = 5;
    // 
    // textField10
    // 
    this.textField10.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
    this.textField10.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
    this.textField10.BackColor = System.Drawing.Color.Transparent;
    this.textField10.BorderBottomColor = System.Drawing.Color.Black;
    this.textField10.BorderBottomWidth = 1;
    this.textField10.BorderLeftColor = System.Drawing.Color.Black;
    this.textField10.BorderRightColor = System.Drawing.Color.Black;
    this.textField10.BorderRightWidth = 1;
    this.textField10.BorderTopColor = System.Drawing.Color.Black;
    this.textField10.Content = "Nazwa";
    this.textField10.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Nazwa", true));
    this.textField10.Format = null;
    this.textField10.Location = new System.Drawing.Point(135, 0);
    this.textField10.Margin = new System.Windows.Forms.Padding(0);
    this.textField10.ShrinkWhenHidden = false;
    this.textField10.Size = new System.Drawing.Size(252, 20);
    this.textField10.TabIndex = 4;
    // 
    // textField11
    // 
    this.textField11.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.textField11.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
    this.textField11.BackColor = System.Drawing.Color.Transparent;
    this.textField11.BorderBottomColor = System.Drawing.Color.Black;
    this.textField11.BorderBottomWidth = 1;
    this.textField11.BorderLeftColor = System.Drawing.Color.Black;
    this.textField11.BorderLeftWidth = 1;
    this.textField11.BorderRightColor = System.Drawing.Color.Black;
    this.textField11.BorderRightWidth = 1;
    this.textField11.BorderTopColor = System.Drawing.Color.Black;
    this.textField11.Content = "[val]";
    this.textField11.Format = null;
    this.textField11.Location = new System.Drawing.Point(0, 0);
    this.textField11.Margin = new System.Windows.Forms.Padding(0);
    this.textField11.ShrinkWhenHidden = false;
    this.textField11.Size = new System.Drawing.Size(45, 20);
    this.textField11.TabIndex = 2;
    this.textField11.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.textField11_GetValue);
    // 
    // fldStronaH
    // 
    this.fldStronaH.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldStronaH.BackColor = System.Drawing.Color.LightGray;
    this.fldStronaH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldStronaH.BorderBottomWidth = 1;
    this.fldStronaH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldStronaH.BorderLeftWidth = 1;
    this.fldStronaH.BorderRightColor = System.Drawing.Color.Black;
    this.fldStronaH.BorderRightWidth = 1;
    this.fldStronaH.BorderTopColor = System.Drawing.Color.Black;
    this.fldStronaH.Content = "";
    this.fldStronaH.Format = null;
    this.fldStronaH.Location = new System.Drawing.Point(135, 0);
    this.fldStronaH.Margin = new System.Windows.Forms.Padding(0);
    this.fldStronaH.ShrinkWhenHidden = false;
    this.fldStronaH.Size = new System.Drawing.Size(287, 20);
    this.fldStronaH.TabIndex = 7;
    // 
    // fldWartoscStrona
    // 
    this.fldWartoscStrona.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldWartoscStrona.BackColor = System.Drawing.Color.Transparent;
    this.fldWartoscStrona.BorderBottomColor = System.Drawing.Color.Black;
    this.fldWartoscStrona.BorderBottomWidth = 1;
    this.fldWartoscStrona.BorderLeftColor = System.Drawing.Color.Black;
    this.fldWartoscStrona.BorderLeftWidth = 1;
    this.fldWartoscStrona.BorderRightColor = System.Drawing.Color.Black;
    this.fldWartoscStrona.BorderRightWidth = 1;
    this.fldWartoscStrona.BorderTopColor = System.Drawing.Color.Black;
    this.fldWartoscStrona.Content = "Wartość";
    this.fldWartoscStrona.Format = null;
    this.fldWartoscStrona.Location = new System.Drawing.Point(582, 0);
    this.fldWartoscStrona.Margin = new System.Windows.Forms.Padding(0);
    this.fldWartoscStrona.ShrinkWhenHidden = false;
    this.fldWartoscStrona.Size = new System.Drawing.Size(95, 20);
    this.fldWartoscStrona.TabIndex = 6;
    this.fldWartoscStrona.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldWartoscStrona_GetValue);
    // 
    // fldIloscStrona
    // 
    this.fldIloscStrona.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldIloscStrona.BackColor = System.Drawing.Color.Transparent;
    this.fldIloscStrona.BorderBottomColor = System.Drawing.Color.Black;
    this.fldIloscStrona.BorderBottomWidth = 1;
    this.fldIloscStrona.BorderLeftColor = System.Drawing.Color.Black;
    this.fldIloscStrona.BorderRightColor = System.Drawing.Color.Black;
    this.fldIloscStrona.BorderRightWidth = 1;
    this.fldIloscStrona.BorderTopColor = System.Drawing.Color.Black;
    this.fldIloscStrona.Content = "Ilość";
    this.fldIloscStrona.Format = null;
    this.fldIloscStrona.Location = new System.Drawing.Point(422, 0);
    this.fldIloscStrona.Margin = new System.Windows.Forms.Padding(0);
    this.fldIloscStrona.ShrinkWhenHidden = false;
    this.fldIloscStrona.Size = new System.Drawing.Size(67, 20);
    this.fldIloscStrona.TabIndex = 8;
    this.fldIloscStrona.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldIloscStrona_GetValue);
    // 
    // fldPrzeniesienieH
    // 
    this.fldPrzeniesienieH.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldPrzeniesienieH.BackColor = System.Drawing.Color.LightGray;
    this.fldPrzeniesienieH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldPrzeniesienieH.BorderBottomWidth = 1;
    this.fldPrzeniesienieH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldPrzeniesienieH.BorderLeftWidth = 1;
    this.fldPrzeniesienieH.BorderRightColor = System.Drawing.Color.Black;
    this.fldPrzeniesienieH.BorderRightWidth = 1;
    this.fldPrzeniesienieH.BorderTopColor = System.Drawing.Color.Black;
    this.fldPrzeniesienieH.Content = "";
    this.fldPrzeniesienieH.Format = null;
    this.fldPrzeniesienieH.Location = new System.Drawing.Point(135, 20);
    this.fldPrzeniesienieH.Margin = new System.Windows.Forms.Padding(0);
    this.fldPrzeniesienieH.ShrinkWhenHidden = false;
    this.fldPrzeniesienieH.Size = new System.Drawing.Size(287, 20);
    this.fldPrzeniesienieH.TabIndex = 5;
    // 
    // fldRazemH
    // 
    this.fldRazemH.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldRazemH.BackColor = System.Drawing.Color.LightGray;
    this.fldRazemH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldRazemH.BorderBottomWidth = 1;
    this.fldRazemH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldRazemH.BorderLeftWidth = 1;
    this.fldRazemH.BorderRightColor = System.Drawing.Color.Black;
    this.fldRazemH.BorderRightWidth = 1;
    this.fldRazemH.BorderTopColor = System.Drawing.Color.Black;
    this.fldRazemH.Content = "";
    this.fldRazemH.Format = null;
    this.fldRazemH.Location = new System.Drawing.Point(135, 40);
    this.fldRazemH.Margin = new System.Windows.Forms.Padding(0);
    this.fldRazemH.ShrinkWhenHidden = false;
    this.fldRazemH.Size = new System.Drawing.Size(287, 20);
    this.fldRazemH.TabIndex = 4;
    // 
    // fldWartoscPrzeniesienie
    // 
    this.fldWartoscPrzeniesienie.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldWartoscPrzeniesienie.BackColor = System.Drawing.Color.Transparent;
    this.fldWartoscPrzeniesienie.BorderBottomColor = System.Drawing.Color.Black;
    this.fldWartoscPrzeniesienie.BorderBottomWidth = 1;
    this.fldWartoscPrzeniesienie.BorderLeftColor = System.Drawing.Color.Black;
    this.fldWartoscPrzeniesienie.BorderLeftWidth = 1;
    this.fldWartoscPrzeniesienie.BorderRightColor = System.Drawing.Color.Black;
    this.fldWartoscPrzeniesienie.BorderRightWidth = 1;
    this.fldWartoscPrzeniesienie.BorderTopColor = System.Drawing.Color.Black;
    this.fldWartoscPrzeniesienie.Content = "Wartość";
    this.fldWartoscPrzeniesienie.Format = null;
    this.fldWartoscPrzeniesienie.Location = new System.Drawing.Point(582, 20);
    this.fldWartoscPrzeniesienie.Margin = new System.Windows.Forms.Padding(0);
    this.fldWartoscPrzeniesienie.ShrinkWhenHidden = false;
    this.fldWartoscPrzeniesienie.Size = new System.Drawing.Size(95, 20);
    this.fldWartoscPrzeniesienie.TabIndex = 2;
    this.fldWartoscPrzeniesienie.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldWartoscPrzeniesienie_GetValue);
    // 
    // fldIloscPrzeniesienie
    // 
    this.fldIloscPrzeniesienie.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldIloscPrzeniesienie.BackColor = System.Drawing.Color.Transparent;
    this.fldIloscPrzeniesienie.BorderBottomColor = System.Drawing.Color.Black;
    this.fldIloscPrzeniesienie.BorderBottomWidth = 1;
    this.fldIloscPrzeniesienie.BorderLeftColor = System.Drawing.Color.Black;
    this.fldIloscPrzeniesienie.BorderRightColor = System.Drawing.Color.Black;
    this.fldIloscPrzeniesienie.BorderRightWidth = 1;
    this.fldIloscPrzeniesienie.BorderTopColor = System.Drawing.Color.Black;
    this.fldIloscPrzeniesienie.Content = "Ilość";
    this.fldIloscPrzeniesienie.Format = null;
    this.fldIloscPrzeniesienie.Location = new System.Drawing.Point(422, 20);
    this.fldIloscPrzeniesienie.Margin = new System.Windows.Forms.Padding(0);
    this.fldIloscPrzeniesienie.ShrinkWhenHidden = false;
    this.fldIloscPrzeniesienie.Size = new System.Drawing.Size(67, 20);
    this.fldIloscPrzeniesienie.TabIndex = 3;
    this.fldIloscPrzeniesienie.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldIloscPrzeniesienie_GetValue);
    // 
    // fldWartoscRazem
    // 
    this.fldWartoscRazem.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldWartoscRazem.BackColor = System.Drawing.Color.Transparent;
    this.fldWartoscRazem.BorderBottomColor = System.Drawing.Color.Black;
    this.fldWartoscRazem.BorderBottomWidth = 1;
    this.fldWartoscRazem.BorderLeftColor = System.Drawing.Color.Black;
    this.fldWartoscRazem.BorderLeftWidth = 1;
    this.fldWartoscRazem.BorderRightColor = System.Drawing.Color.Black;
    this.fldWartoscRazem.BorderRightWidth = 1;
    this.fldWartoscRazem.BorderTopColor = System.Drawing.Color.Black;
    this.fldWartoscRazem.Content = "Wartość";
    this.fldWartoscRazem.Format = null;
    this.fldWartoscRazem.Location = new System.Drawing.Point(582, 40);
    this.fldWartoscRazem.Margin = new System.Windows.Forms.Padding(0);
    this.fldWartoscRazem.ShrinkWhenHidden = false;
    this.fldWartoscRazem.Size = new System.Drawing.Size(95, 20);
    this.fldWartoscRazem.TabIndex = 0;
    this.fldWartoscRazem.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldWartoscRazem_GetValue);
    // 
    // fldIloscRazem
    // 
    this.fldIloscRazem.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.fldIloscRazem.BackColor = System.Drawing.Color.Transparent;
    this.fldIloscRazem.BorderBottomColor = System.Drawing.Color.Black;
    this.fldIloscRazem.BorderBottomWidth = 1;
    this.fldIloscRazem.BorderLeftColor = System.Drawing.Color.Black;
    this.fldIloscRazem.BorderRightColor = System.Drawing.Color.Black;
    this.fldIloscRazem.BorderRightWidth = 1;
    this.fldIloscRazem.BorderTopColor = System.Drawing.Color.Black;
    this.fldIloscRazem.Content = "Ilość";
    this.fldIloscRazem.Format = null;
    this.fldIloscRazem.Location = new System.Drawing.Point(422, 40);
    this.fldIloscRazem.Margin = new System.Windows.Forms.Padding(0);
    this.fldIloscRazem.ShrinkWhenHidden = false;
    this.fldIloscRazem.Size = new System.Drawing.Size(67, 20);
    this.fldIloscRazem.TabIndex = 1;
    this.fldIloscRazem.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldIloscRazem_GetValue);
    // 
    // fldKoniec
    // 
    this.fldKoniec.Alignment = System.Drawing.ContentAlignment.TopCenter;
    this.fldKoniec.BackColor = System.Drawing.Color.Transparent;
    this.fldKoniec.BorderBottomColor = System.Drawing.Color.Black;
    this.fldKoniec.BorderLeftColor = System.Drawing.Color.Black;
    this.fldKoniec.BorderRightColor = System.Drawing.Color.Black;
    this.fldKoniec.BorderTopColor = System.Drawing.Color.Black;
    this.fldKoniec.Content = "";
    this.fldKoniec.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.fldKoniec.Format = null;
    this.fldKoniec.Location = new System.Drawing.Point(0, 0);
    this.fldKoniec.Margin = new System.Windows.Forms.Padding(0);
    this.fldKoniec.ShrinkWhenHidden = false;
    this.fldKoniec.Size = new System.Drawing.Size(745, 25);
    this.fldKoniec.TabIndex = 4;
    // 
    // textField20
    // 
    this.textField20.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField20.BackColor = System.Drawing.Color.Transparent;
    this.textField20.BorderBottomColor = System.Drawing.Color.Black;
    this.textField20.BorderLeftColor = System.Drawing.Color.Black;
    this.textField20.BorderLeftWidth = 1;
    this.textField20.BorderRightColor = System.Drawing.Color.Black;
    this.textField20.BorderTopColor = System.Drawing.Color.Black;
    this.textField20.Content = "....................................................       ....................................................         ....................................................";
    this.textField20.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField20.Format = null;
    this.textField20.Location = new System.Drawing.Point(0, 81);
    this.textField20.Margin = new System.Windows.Forms.Padding(0);
    this.textField20.ShrinkWhenHidden = false;
    this.textField20.Size = new System.Drawing.Size(387, 26);
    this.textField20.TabIndex = 1;
    // 
    // fldKomisja
    // 
    this.fldKomisja.Alignment = System.Drawing.ContentAlignment.TopCenter;
    this.fldKomisja.BackColor = System.Drawing.Color.Transparent;
    this.fldKomisja.BorderBottomColor = System.Drawing.Color.Black;
    this.fldKomisja.BorderLeftColor = System.Drawing.Color.Black;
    this.fldKomisja.BorderLeftWidth = 1;
    this.fldKomisja.BorderRightColor = System.Drawing.Color.Black;
    this.fldKomisja.BorderTopColor = System.Drawing.Color.Black;
    this.fldKomisja.BorderTopWidth = 1;
    this.fldKomisja.Content = "";
    this.fldKomisja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.fldKomisja.Format = null;
    this.fldKomisja.Location = new System.Drawing.Point(0, 36);
    this.fldKomisja.Margin = new System.Windows.Forms.Padding(0);
    this.fldKomisja.ShrinkWhenHidden = false;
    this.fldKomisja.Size = new System.Drawing.Size(387, 22);
    this.fldKomisja.TabIndex = 2;
    // 
    // fldKodH
    // 
    this.fldKodH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldKodH.BackColor = System.Drawing.Color.LightGray;
    this.fldKodH.BorderBottomColor = System.Drawing.Color.Black;
    this.fldKodH.BorderBottomWidth = 1;
    this.fldKodH.BorderLeftColor = System.Drawing.Color.Black;
    this.fldKodH.BorderRightColor = System.Drawing.Color.Black;
    this.fldKodH.BorderRightWidth = 1;
    this.fldKodH.BorderTopColor = System.Drawing.Color.Black;
    this.fldKodH.BorderTopWidth = 1;
    this.fldKodH.Content = "Nr inwentarzowy";
    this.fldKodH.ForeColor = System.Drawing.Color.Black;
    this.fldKodH.Format = null;
    this.fldKodH.Location = new System.Drawing.Point(45, 0);
    this.fldKodH.Margin = new System.Windows.Forms.Padding(0);
    this.fldKodH.ShrinkWhenHidden = false;
    this.fldKodH.Size = new System.Drawing.Size(90, 20);
    this.fldKodH.TabIndex = 0;
    // 
    // textField2
    // 
    this.textField2.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
    this.textField2.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
    this.textField2.BackColor = System.Drawing.Color.Transparent;
    this.textField2.BorderBottomColor = System.Drawing.Color.Black;
    this.textField2.BorderBottomWidth = 1;
    this.textField2.BorderLeftColor = System.Drawing.Color.Black;
    this.textField2.BorderRightColor = System.Drawing.Color.Black;
    this.textField2.BorderRightWidth = 1;
    this.textField2.BorderTopColor = System.Drawing.Color.Black;
    this.textField2.Content = "";
    this.textField2.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "NumerInwentarzowyLubKod", true));
    this.textField2.Format = null;
    this.textField2.Location = new System.Drawing.Point(45, 0);
    this.textField2.Margin = new System.Windows.Forms.Padding(0);
    this.textField2.ShrinkWhenHidden = false;
    this.textField2.Size = new System.Drawing.Size(90, 20);
    this.textField2.TabIndex = 0;
    // 
    // textField1
    // 
    this.textField1.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField1.BackColor = System.Drawing.Color.Transparent;
    this.textField1.BorderBottomColor = System.Drawing.Color.Black;
    this.textField1.BorderLeftColor = System.Drawing.Color.Black;
    this.textField1.BorderLeftWidth = 1;
    this.textField1.BorderRightColor = System.Drawing.Color.Black;
    this.textField1.BorderTopColor = System.Drawing.Color.Black;
    this.textField1.Content = "....................................................       ....................................................         ....................................................";
    this.textField1.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField1.Format = null;
    this.textField1.Location = new System.Drawing.Point(0, 107);
    this.textField1.Margin = new System.Windows.Forms.Padding(0);
    this.textField1.ShrinkWhenHidden = false;
    this.textField1.Size = new System.Drawing.Size(387, 26);
    this.textField1.TabIndex = 5;
    // 
    // textField3
    // 
    this.textField3.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField3.BackColor = System.Drawing.Color.Transparent;
    this.textField3.BorderBottomColor = System.Drawing.Color.Black;
    this.textField3.BorderLeftColor = System.Drawing.Color.Black;
    this.textField3.BorderLeftWidth = 1;
    this.textField3.BorderRightColor = System.Drawing.Color.Black;
    this.textField3.BorderTopColor = System.Drawing.Color.Black;
    this.textField3.Content = "....................................................       ....................................................         ....................................................";
    this.textField3.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField3.Format = null;
    this.textField3.Location = new System.Drawing.Point(0, 133);
    this.textField3.Margin = new System.Windows.Forms.Padding(0);
    this.textField3.ShrinkWhenHidden = false;
    this.textField3.Size = new System.Drawing.Size(387, 26);
    this.textField3.TabIndex = 6;
    // 
    // textField4
    // 
    this.textField4.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField4.BackColor = System.Drawing.Color.Transparent;
    this.textField4.BorderBottomColor = System.Drawing.Color.Black;
    this.textField4.BorderBottomWidth = 1;
    this.textField4.BorderLeftColor = System.Drawing.Color.Black;
    this.textField4.BorderLeftWidth = 1;
    this.textField4.BorderRightColor = System.Drawing.Color.Black;
    this.textField4.BorderTopColor = System.Drawing.Color.Black;
    this.textField4.Content = "....................................................       ....................................................         ....................................................";
    this.textField4.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField4.Format = null;
    this.textField4.Location = new System.Drawing.Point(0, 159);
    this.textField4.Margin = new System.Windows.Forms.Padding(0);
    this.textField4.ShrinkWhenHidden = false;
    this.textField4.Size = new System.Drawing.Size(387, 26);
    this.textField4.TabIndex = 7;
    // 
    // textField5
    // 
    this.textField5.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField5.BackColor = System.Drawing.Color.Transparent;
    this.textField5.BorderBottomColor = System.Drawing.Color.Black;
    this.textField5.BorderLeftColor = System.Drawing.Color.Black;
    this.textField5.BorderRightColor = System.Drawing.Color.Black;
    this.textField5.BorderTopColor = System.Drawing.Color.Black;
    this.textField5.Content = "........................................................................";
    this.textField5.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField5.Format = null;
    this.textField5.Location = new System.Drawing.Point(6, 51);
    this.textField5.Margin = new System.Windows.Forms.Padding(0);
    this.textField5.ShrinkWhenHidden = false;
    this.textField5.Size = new System.Drawing.Size(212, 12);
    this.textField5.TabIndex = 4;
    // 
    // fldJednostka
    // 
    this.fldJednostka.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.fldJednostka.BackColor = System.Drawing.Color.Transparent;
    this.fldJednostka.BorderBottomColor = System.Drawing.Color.Black;
    this.fldJednostka.BorderBottomWidth = 1;
    this.fldJednostka.BorderLeftColor = System.Drawing.Color.Black;
    this.fldJednostka.BorderLeftWidth = 1;
    this.fldJednostka.BorderRightColor = System.Drawing.Color.Black;
    this.fldJednostka.BorderRightWidth = 1;
    this.fldJednostka.BorderTopColor = System.Drawing.Color.Black;
    this.fldJednostka.BorderTopWidth = 1;
    this.fldJednostka.Content = "";
    this.fldJednostka.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.fldJednostka.Format = null;
    this.fldJednostka.Location = new System.Drawing.Point(0, 0);
    this.fldJednostka.Margin = new System.Windows.Forms.Padding(0);
    this.fldJednostka.ShrinkWhenHidden = false;
    this.fldJednostka.Size = new System.Drawing.Size(224, 88);
    this.fldJednostka.TabIndex = 5;
    this.fldJednostka.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldJednostka_GetValue);
    // 
    // textField6
    // 
    this.textField6.Alignment = System.Drawing.ContentAlignment.TopCenter;
    this.textField6.BackColor = System.Drawing.Color.Transparent;
    this.textField6.BorderBottomColor = System.Drawing.Color.Black;
    this.textField6.BorderLeftColor = System.Drawing.Color.Black;
    this.textField6.BorderLeftWidth = 1;
    this.textField6.BorderRightColor = System.Drawing.Color.Black;
    this.textField6.BorderTopColor = System.Drawing.Color.Black;
    this.textField6.BorderTopWidth = 1;
    this.textField6.Content = "Przewodniczący komisji";
    this.textField6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField6.Format = null;
    this.textField6.Location = new System.Drawing.Point(387, 36);
    this.textField6.Margin = new System.Windows.Forms.Padding(0);
    this.textField6.ShrinkWhenHidden = false;
    this.textField6.Size = new System.Drawing.Size(195, 45);
    this.textField6.TabIndex = 2;
    // 
    // textField12
    // 
    this.textField12.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField12.BackColor = System.Drawing.Color.Transparent;
    this.textField12.BorderBottomColor = System.Drawing.Color.Black;
    this.textField12.BorderLeftColor = System.Drawing.Color.Black;
    this.textField12.BorderLeftWidth = 1;
    this.textField12.BorderRightColor = System.Drawing.Color.Black;
    this.textField12.BorderTopColor = System.Drawing.Color.Black;
    this.textField12.Content = "....................................................";
    this.textField12.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField12.Format = null;
    this.textField12.Location = new System.Drawing.Point(387, 81);
    this.textField12.Margin = new System.Windows.Forms.Padding(0);
    this.textField12.ShrinkWhenHidden = false;
    this.textField12.Size = new System.Drawing.Size(195, 33);
    this.textField12.TabIndex = 1;
    // 
    // textField16
    // 
    this.textField16.Alignment = System.Drawing.ContentAlignment.TopCenter;
    this.textField16.BackColor = System.Drawing.Color.Transparent;
    this.textField16.BorderBottomColor = System.Drawing.Color.Black;
    this.textField16.BorderLeftColor = System.Drawing.Color.Black;
    this.textField16.BorderLeftWidth = 1;
    this.textField16.BorderRightColor = System.Drawing.Color.Black;
    this.textField16.BorderRightWidth = 1;
    this.textField16.BorderTopColor = System.Drawing.Color.Black;
    this.textField16.BorderTopWidth = 1;
    this.textField16.Content = "Wycenił";
    this.textField16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField16.Format = null;
    this.textField16.Location = new System.Drawing.Point(582, 36);
    this.textField16.Margin = new System.Windows.Forms.Padding(0);
    this.textField16.ShrinkWhenHidden = false;
    this.textField16.Size = new System.Drawing.Size(163, 45);
    this.textField16.TabIndex = 2;
    // 
    // textField17
    // 
    this.textField17.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField17.BackColor = System.Drawing.Color.Transparent;
    this.textField17.BorderBottomColor = System.Drawing.Color.Black;
    this.textField17.BorderLeftColor = System.Drawing.Color.Black;
    this.textField17.BorderLeftWidth = 1;
    this.textField17.BorderRightColor = System.Drawing.Color.Black;
    this.textField17.BorderRightWidth = 1;
    this.textField17.BorderTopColor = System.Drawing.Color.Black;
    this.textField17.Content = "....................................................";
    this.textField17.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField17.Format = null;
    this.textField17.Location = new System.Drawing.Point(582, 81);
    this.textField17.Margin = new System.Windows.Forms.Padding(0);
    this.textField17.ShrinkWhenHidden = false;
    this.textField17.Size = new System.Drawing.Size(163, 33);
    this.textField17.TabIndex = 1;
    // 
    // textField21
    // 
    this.textField21.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField21.BackColor = System.Drawing.Color.Transparent;
    this.textField21.BorderBottomColor = System.Drawing.Color.Black;
    this.textField21.BorderBottomWidth = 1;
    this.textField21.BorderLeftColor = System.Drawing.Color.Black;
    this.textField21.BorderLeftWidth = 1;
    this.textField21.BorderRightColor = System.Drawing.Color.Black;
    this.textField21.BorderRightWidth = 1;
    this.textField21.BorderTopColor = System.Drawing.Color.Black;
    this.textField21.Content = "....................................................";
    this.textField21.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField21.Format = null;
    this.textField21.Location = new System.Drawing.Point(582, 159);
    this.textField21.Margin = new System.Windows.Forms.Padding(0);
    this.textField21.ShrinkWhenHidden = false;
    this.textField21.Size = new System.Drawing.Size(163, 26);
    this.textField21.TabIndex = 7;
    // 
    // textField13
    // 
    this.textField13.Alignment = System.Drawing.ContentAlignment.TopCenter;
    this.textField13.BackColor = System.Drawing.Color.Transparent;
    this.textField13.BorderBottomColor = System.Drawing.Color.Black;
    this.textField13.BorderLeftColor = System.Drawing.Color.Black;
    this.textField13.BorderLeftWidth = 1;
    this.textField13.BorderRightColor = System.Drawing.Color.Black;
    this.textField13.BorderRightWidth = 1;
    this.textField13.BorderTopColor = System.Drawing.Color.Black;
    this.textField13.BorderTopWidth = 1;
    this.textField13.Content = "Sprawdził";
    this.textField13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField13.Format = null;
    this.textField13.Location = new System.Drawing.Point(582, 114);
    this.textField13.Margin = new System.Windows.Forms.Padding(0);
    this.textField13.ShrinkWhenHidden = false;
    this.textField13.Size = new System.Drawing.Size(163, 45);
    this.textField13.TabIndex = 2;
    // 
    // textField14
    // 
    this.textField14.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.textField14.BackColor = System.Drawing.Color.Transparent;
    this.textField14.BorderBottomColor = System.Drawing.Color.Black;
    this.textField14.BorderBottomWidth = 1;
    this.textField14.BorderLeftColor = System.Drawing.Color.Black;
    this.textField14.BorderRightColor = System.Drawing.Color.Black;
    this.textField14.BorderTopColor = System.Drawing.Color.Black;
    this.textField14.Content = "Numer spisu";
    this.textField14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField14.Format = null;
    this.textField14.Location = new System.Drawing.Point(224, 63);
    this.textField14.Margin = new System.Windows.Forms.Padding(0);
    this.textField14.ShrinkWhenHidden = false;
    this.textField14.Size = new System.Drawing.Size(190, 25);
    this.textField14.TabIndex = 1;
    // 
    // textField15
    // 
    this.textField15.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField15.BackColor = System.Drawing.Color.Transparent;
    this.textField15.BorderBottomColor = System.Drawing.Color.Black;
    this.textField15.BorderBottomWidth = 1;
    this.textField15.BorderLeftColor = System.Drawing.Color.Black;
    this.textField15.BorderRightColor = System.Drawing.Color.Black;
    this.textField15.BorderTopColor = System.Drawing.Color.Black;
    this.textField15.Content = "...............................................................................................................\r\n";
    this.textField15.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField15.Format = null;
    this.textField15.Location = new System.Drawing.Point(414, 62);
    this.textField15.Margin = new System.Windows.Forms.Padding(0);
    this.textField15.ShrinkWhenHidden = false;
    this.textField15.Size = new System.Drawing.Size(313, 26);
    this.textField15.TabIndex = 6;
    // 
    // textField18
    // 
    this.textField18.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.textField18.BackColor = System.Drawing.Color.Transparent;
    this.textField18.BorderBottomColor = System.Drawing.Color.Black;
    this.textField18.BorderLeftColor = System.Drawing.Color.Black;
    this.textField18.BorderLeftWidth = 1;
    this.textField18.BorderRightColor = System.Drawing.Color.Black;
    this.textField18.BorderTopColor = System.Drawing.Color.Black;
    this.textField18.Content = "Spis rozpoczęto dn.";
    this.textField18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField18.Format = null;
    this.textField18.Location = new System.Drawing.Point(0, 0);
    this.textField18.Margin = new System.Windows.Forms.Padding(0);
    this.textField18.ShrinkWhenHidden = false;
    this.textField18.Size = new System.Drawing.Size(166, 25);
    this.textField18.TabIndex = 1;
    // 
    // textField19
    // 
    this.textField19.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField19.BackColor = System.Drawing.Color.Transparent;
    this.textField19.BorderBottomColor = System.Drawing.Color.Black;
    this.textField19.BorderLeftColor = System.Drawing.Color.Black;
    this.textField19.BorderRightColor = System.Drawing.Color.Black;
    this.textField19.BorderTopColor = System.Drawing.Color.Black;
    this.textField19.Content = "................................................\r\n";
    this.textField19.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField19.Format = null;
    this.textField19.Location = new System.Drawing.Point(166, 0);
    this.textField19.Margin = new System.Windows.Forms.Padding(0);
    this.textField19.ShrinkWhenHidden = false;
    this.textField19.Size = new System.Drawing.Size(106, 22);
    this.textField19.TabIndex = 6;
    // 
    // textField22
    // 
    this.textField22.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.textField22.BackColor = System.Drawing.Color.Transparent;
    this.textField22.BorderBottomColor = System.Drawing.Color.Black;
    this.textField22.BorderLeftColor = System.Drawing.Color.Black;
    this.textField22.BorderRightColor = System.Drawing.Color.Black;
    this.textField22.BorderTopColor = System.Drawing.Color.Black;
    this.textField22.Content = "o godz.";
    this.textField22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField22.Format = null;
    this.textField22.Location = new System.Drawing.Point(272, 0);
    this.textField22.Margin = new System.Windows.Forms.Padding(0);
    this.textField22.ShrinkWhenHidden = false;
    this.textField22.Size = new System.Drawing.Size(55, 25);
    this.textField22.TabIndex = 1;
    // 
    // textField23
    // 
    this.textField23.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField23.BackColor = System.Drawing.Color.Transparent;
    this.textField23.BorderBottomColor = System.Drawing.Color.Black;
    this.textField23.BorderLeftColor = System.Drawing.Color.Black;
    this.textField23.BorderRightColor = System.Drawing.Color.Black;
    this.textField23.BorderTopColor = System.Drawing.Color.Black;
    this.textField23.Content = "......................";
    this.textField23.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField23.Format = null;
    this.textField23.Location = new System.Drawing.Point(327, 0);
    this.textField23.Margin = new System.Windows.Forms.Padding(0);
    this.textField23.ShrinkWhenHidden = false;
    this.textField23.Size = new System.Drawing.Size(60, 22);
    this.textField23.TabIndex = 6;
    // 
    // textField24
    // 
    this.textField24.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.textField24.BackColor = System.Drawing.Color.Transparent;
    this.textField24.BorderBottomColor = System.Drawing.Color.Black;
    this.textField24.BorderLeftColor = System.Drawing.Color.Black;
    this.textField24.BorderRightColor = System.Drawing.Color.Black;
    this.textField24.BorderTopColor = System.Drawing.Color.Black;
    this.textField24.Content = "zakończono dn.";
    this.textField24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField24.Format = null;
    this.textField24.Location = new System.Drawing.Point(387, 0);
    this.textField24.Margin = new System.Windows.Forms.Padding(0);
    this.textField24.ShrinkWhenHidden = false;
    this.textField24.Size = new System.Drawing.Size(120, 25);
    this.textField24.TabIndex = 1;
    // 
    // textField25
    // 
    this.textField25.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.textField25.BackColor = System.Drawing.Color.Transparent;
    this.textField25.BorderBottomColor = System.Drawing.Color.Black;
    this.textField25.BorderLeftColor = System.Drawing.Color.Black;
    this.textField25.BorderRightColor = System.Drawing.Color.Black;
    this.textField25.BorderTopColor = System.Drawing.Color.Black;
    this.textField25.Content = "o godz.";
    this.textField25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField25.Format = null;
    this.textField25.Location = new System.Drawing.Point(613, 0);
    this.textField25.Margin = new System.Windows.Forms.Padding(0);
    this.textField25.ShrinkWhenHidden = false;
    this.textField25.Size = new System.Drawing.Size(55, 25);
    this.textField25.TabIndex = 1;
    // 
    // textField27
    // 
    this.textField27.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField27.BackColor = System.Drawing.Color.Transparent;
    this.textField27.BorderBottomColor = System.Drawing.Color.Black;
    this.textField27.BorderLeftColor = System.Drawing.Color.Black;
    this.textField27.BorderRightColor = System.Drawing.Color.Black;
    this.textField27.BorderTopColor = System.Drawing.Color.Black;
    this.textField27.Content = "......................";
    this.textField27.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField27.Format = null;
    this.textField27.Location = new System.Drawing.Point(668, 0);
    this.textField27.Margin = new System.Windows.Forms.Padding(0);
    this.textField27.ShrinkWhenHidden = false;
    this.textField27.Size = new System.Drawing.Size(59, 22);
    this.textField27.TabIndex = 6;
    // 
    // textField28
    // 
    this.textField28.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField28.BackColor = System.Drawing.Color.Transparent;
    this.textField28.BorderBottomColor = System.Drawing.Color.Black;
    this.textField28.BorderLeftColor = System.Drawing.Color.Black;
    this.textField28.BorderRightColor = System.Drawing.Color.Black;
    this.textField28.BorderTopColor = System.Drawing.Color.Black;
    this.textField28.Content = "................................................";
    this.textField28.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField28.Format = null;
    this.textField28.Location = new System.Drawing.Point(507, 0);
    this.textField28.Margin = new System.Windows.Forms.Padding(0);
    this.textField28.ShrinkWhenHidden = false;
    this.textField28.Size = new System.Drawing.Size(106, 22);
    this.textField28.TabIndex = 6;
    // 
    // textField26
    // 
    this.textField26.Alignment = System.Drawing.ContentAlignment.TopCenter;
    this.textField26.BackColor = System.Drawing.Color.Transparent;
    this.textField26.BorderBottomColor = System.Drawing.Color.Black;
    this.textField26.BorderLeftColor = System.Drawing.Color.Black;
    this.textField26.BorderLeftWidth = 1;
    this.textField26.BorderRightColor = System.Drawing.Color.Black;
    this.textField26.BorderTopColor = System.Drawing.Color.Black;
    this.textField26.BorderTopWidth = 1;
    this.textField26.Content = "Odpowiedzialny materialnie";
    this.textField26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField26.Format = null;
    this.textField26.Location = new System.Drawing.Point(387, 114);
    this.textField26.Margin = new System.Windows.Forms.Padding(0);
    this.textField26.ShrinkWhenHidden = false;
    this.textField26.Size = new System.Drawing.Size(195, 45);
    this.textField26.TabIndex = 2;
    // 
    // textField29
    // 
    this.textField29.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.textField29.BackColor = System.Drawing.Color.Transparent;
    this.textField29.BorderBottomColor = System.Drawing.Color.Black;
    this.textField29.BorderBottomWidth = 1;
    this.textField29.BorderLeftColor = System.Drawing.Color.Black;
    this.textField29.BorderLeftWidth = 1;
    this.textField29.BorderRightColor = System.Drawing.Color.Black;
    this.textField29.BorderTopColor = System.Drawing.Color.Black;
    this.textField29.Content = "....................................................";
    this.textField29.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField29.Format = null;
    this.textField29.Location = new System.Drawing.Point(387, 159);
    this.textField29.Margin = new System.Windows.Forms.Padding(0);
    this.textField29.ShrinkWhenHidden = false;
    this.textField29.Size = new System.Drawing.Size(195, 26);
    this.textField29.TabIndex = 1;
    // 
    // textField30
    // 
    this.textField30.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.textField30.BackColor = System.Drawing.Color.LightGray;
    this.textField30.BorderBottomColor = System.Drawing.Color.Black;
    this.textField30.BorderBottomWidth = 1;
    this.textField30.BorderLeftColor = System.Drawing.Color.Black;
    this.textField30.BorderRightColor = System.Drawing.Color.Black;
    this.textField30.BorderRightWidth = 1;
    this.textField30.BorderTopColor = System.Drawing.Color.Black;
    this.textField30.BorderTopWidth = 1;
    this.textField30.Content = "Uwagi";
    this.textField30.ForeColor = System.Drawing.Color.Black;
    this.textField30.Format = null;
    this.textField30.Location = new System.Drawing.Point(677, 0);
    this.textField30.Margin = new System.Windows.Forms.Padding(0);
    this.textField30.ShrinkWhenHidden = false;
    this.textField30.Size = new System.Drawing.Size(68, 20);
    this.textField30.TabIndex = 1;
    // 
    // textField31
    // 
    this.textField31.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
    this.textField31.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
    this.textField31.BackColor = System.Drawing.Color.Transparent;
    this.textField31.BorderBottomColor = System.Drawing.Color.Black;
    this.textField31.BorderBottomWidth = 1;
    this.textField31.BorderLeftColor = System.Drawing.Color.Black;
    this.textField31.BorderRightColor = System.Drawing.Color.Black;
    this.textField31.BorderRightWidth = 1;
    this.textField31.BorderTopColor = System.Drawing.Color.Black;
    this.textField31.Content = "";
    this.textField31.Format = null;
    this.textField31.Location = new System.Drawing.Point(677, 0);
    this.textField31.Margin = new System.Windows.Forms.Padding(0);
    this.textField31.ShrinkWhenHidden = false;
    this.textField31.Size = new System.Drawing.Size(68, 20);
    this.textField31.TabIndex = 1;
    // 
    // textField32
    // 
    this.textField32.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.textField32.BackColor = System.Drawing.Color.Transparent;
    this.textField32.BorderBottomColor = System.Drawing.Color.Black;
    this.textField32.BorderLeftColor = System.Drawing.Color.Black;
    this.textField32.BorderRightColor = System.Drawing.Color.Black;
    this.textField32.BorderRightWidth = 1;
    this.textField32.BorderTopColor = System.Drawing.Color.Black;
    this.textField32.Content = " ";
    this.textField32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField32.Format = null;
    this.textField32.Location = new System.Drawing.Point(727, 0);
    this.textField32.Margin = new System.Windows.Forms.Padding(0);
    this.textField32.ShrinkWhenHidden = false;
    this.textField32.Size = new System.Drawing.Size(18, 25);
    this.textField32.TabIndex = 1;
    // 
    // textField33
    // 
    this.textField33.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.textField33.BackColor = System.Drawing.Color.Transparent;
    this.textField33.BorderBottomColor = System.Drawing.Color.Black;
    this.textField33.BorderBottomWidth = 1;
    this.textField33.BorderLeftColor = System.Drawing.Color.Black;
    this.textField33.BorderRightColor = System.Drawing.Color.Black;
    this.textField33.BorderRightWidth = 1;
    this.textField33.BorderTopColor = System.Drawing.Color.Black;
    this.textField33.Content = " ";
    this.textField33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.textField33.Format = null;
    this.textField33.Location = new System.Drawing.Point(727, 63);
    this.textField33.Margin = new System.Windows.Forms.Padding(0);
    this.textField33.ShrinkWhenHidden = false;
    this.textField33.Size = new System.Drawing.Size(18, 25);
    this.textField33.TabIndex = 1;
    // 
    // fldKomisja2
    // 
    this.fldKomisja2.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.fldKomisja2.BackColor = System.Drawing.Color.Transparent;
    this.fldKomisja2.BorderBottomColor = System.Drawing.Color.Black;
    this.fldKomisja2.BorderLeftColor = System.Drawing.Color.Black;
    this.fldKomisja2.BorderLeftWidth = 1;
    this.fldKomisja2.BorderRightColor = System.Drawing.Color.Black;
    this.fldKomisja2.BorderTopColor = System.Drawing.Color.Black;
    this.fldKomisja2.Content = "";
    this.fldKomisja2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.fldKomisja2.Format = null;
    this.fldKomisja2.Location = new System.Drawing.Point(0, 58);
    this.fldKomisja2.Margin = new System.Windows.Forms.Padding(0);
    this.fldKomisja2.ShrinkWhenHidden = false;
    this.fldKomisja2.Size = new System.Drawing.Size(387, 23);
    this.fldKomisja2.TabIndex = 2;
    // 
    // fldStopka
    // 
    this.fldStopka.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldStopka.BackColor = System.Drawing.Color.Transparent;
    this.fldStopka.BorderBottomColor = System.Drawing.Color.Black;
    this.fldStopka.BorderLeftColor = System.Drawing.Color.Black;
    this.fldStopka.BorderRightColor = System.Drawing.Color.Black;
    this.fldStopka.BorderTopColor = System.Drawing.Color.Black;
    this.fldStopka.Content = null;
    this.fldStopka.Format = null;
    this.fldStopka.Location = new System.Drawing.Point(0, 0);
    this.fldStopka.Margin = new System.Windows.Forms.Padding(0);
    this.fldStopka.ShrinkWhenHidden = false;
    this.fldStopka.Size = new System.Drawing.Size(365, 25);
    this.fldStopka.TabIndex = 2;
    // 
    // fldStrona
    // 
    this.fldStrona.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.fldStrona.BackColor = System.Drawing.Color.Transparent;
    this.fldStrona.BorderBottomColor = System.Drawing.Color.Black;
    this.fldStrona.BorderLeftColor = System.Drawing.Color.Black;
    this.fldStrona.BorderRightColor = System.Drawing.Color.Black;
    this.fldStrona.BorderTopColor = System.Drawing.Color.Black;
    this.fldStrona.Content = null;
    this.fldStrona.Format = null;
    this.fldStrona.Location = new System.Drawing.Point(554, 0);
    this.fldStrona.Margin = new System.Windows.Forms.Padding(0);
    this.fldStrona.ShrinkWhenHidden = false;
    this.fldStrona.Size = new System.Drawing.Size(154, 25);
    this.fldStrona.TabIndex = 1;
    this.fldStrona.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldStrona_GetValue);
    this.fldStrona.PrintDone += new Dorvetec.ServiceProvider.PrintDoneEvent(this.fldStrona_PrintDone);
    // 
    // textField34
    // 
    this.textField34.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    this.textField34.BackColor = System.Drawing.Color.LightGray;
    this.textField34.BorderBottomColor = System.Drawing.Color.Black;
    this.textField34.BorderBottomWidth = 1;
    this.textField34.BorderLeftColor = System.Drawing.Color.Black;
    this.textField34.BorderRightColor = System.Drawing.Color.Black;
    this.textField34.BorderRightWidth = 1;
    this.textField34.BorderTopColor = System.Drawing.Color.Black;
    this.textField34.BorderTopWidth = 1;
    this.textField34.Content = "JM";
    this.textField34.ForeColor = System.Drawing.Color.Black;
    this.textField34.Format = null;
    this.textField34.Location = new System.Drawing.Point(387, 0);
    this.textField34.Margin = new System.Windows.Forms.Padding(0);
    this.textField34.ShrinkWhenHidden = false;
    this.textField34.Size = new System.Drawing.Size(35, 20);
    this.textField34.TabIndex = 3;
    // 
    // textField35
    // 
    this.textField35.Alignment = System.Drawing.ContentAlignment.MiddleRight;
    this.textField35.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
    this.textField35.BackColor = System.Drawing.Color.Transparent;
    this.textField35.BorderBottomColor = System.Drawing.Color.Black;
    this.textField35.BorderBottomWidth = 1;
    this.textField35.BorderLeftColor = System.Drawing.Color.Black;
    this.textField35.BorderRightColor = System.Drawing.Color.Black;
    this.textField35.BorderRightWidth = 1;
    this.textField35.BorderTopColor = System.Drawing.Color.Black;
    this.textField35.Content = "szt.";
    this.textField35.Format = null;
    this.textField35.Location = new System.Drawing.Point(387, 0);
    this.textField35.Margin = new System.Windows.Forms.Padding(0);
    this.textField35.ShrinkWhenHidden = false;
    this.textField35.Size = new System.Drawing.Size(35, 20);
    this.textField35.TabIndex = 5;
    // 
    // fldJednostkaVal
    // 
    this.fldJednostkaVal.Alignment = System.Drawing.ContentAlignment.BottomCenter;
    this.fldJednostkaVal.BackColor = System.Drawing.Color.Transparent;
    this.fldJednostkaVal.BorderBottomColor = System.Drawing.Color.Black;
    this.fldJednostkaVal.BorderLeftColor = System.Drawing.Color.Black;
    this.fldJednostkaVal.BorderRightColor = System.Drawing.Color.Black;
    this.fldJednostkaVal.BorderTopColor = System.Drawing.Color.Black;
    this.fldJednostkaVal.Content = "";
    this.fldJednostkaVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
    this.fldJednostkaVal.Format = null;
    this.fldJednostkaVal.Location = new System.Drawing.Point(6, 11);
    this.fldJednostkaVal.Margin = new System.Windows.Forms.Padding(0);
    this.fldJednostkaVal.ShrinkWhenHidden = false;
    this.fldJednostkaVal.Size = new System.Drawing.Size(212, 40);
    this.fldJednostkaVal.TabIndex = 4;
    // 
    // ZNatury
    // 
    this.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Name = "ZNatury";
    this.Size = new System.Drawing.Size(745, 539);
    this.printHeader.ResumeLayout(false);
    this.pageHeader.ResumeLayout(false);
    this.tableHeader.ResumeLayout(false);
    this.dataRow.ResumeLayout(false);
    this.tableFooter.ResumeLayout(false);
    this.printFooter.ResumeLayout(false);
    this.pageFooter.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
    this.ResumeLayout(false);

}
        /// <summary>
        /// Container for designer components; null unless something assigns it.
        /// </summary>
        protected IContainer components = null;

        #endregion

        protected TextField fldKodH;
        protected TextField fldTytul;
        protected TextField fldCenaH;
        protected TextField fldWartoscH;
        protected TextField fldIloscH;
        protected TextField fldNazwaH;
        protected TextField fldLPH;
        /// <summary>
        /// Data-row cells bound in InitializeComponent: textField7 to WartoscZbiorczaDoWydrukow,
        /// textField8 to CenaDoWydrukow, textField9 to IloscFaktyczna, textField10 to Nazwa;
        /// textField11 gets lp through GetValue.
        /// </summary>
        protected TextField textField7;
        protected TextField textField11;
        protected TextField textField8;
        protected TextField textField10;
        protected TextField textField9;
        protected TextField fldPrzeniesienieH;
        protected TextField fldWartoscStrona;
        protected TextField fldStronaH;
        protected TextField fldIloscStrona;
        protected TextField fldRazemH;
        protected TextField fldWartoscRazem;
        protected TextField fldIloscRazem;
        protected TextField fldWartoscPrzeniesienie;
        protected TextField fldIloscPrzeniesienie;
        protected TextField fldKoniec;
        protected TextField textField20;
        protected TextField fldKomisja;
        protected TextField textField2;
        protected TextField textField4;
        protected TextField textField3;
        protected TextField textField1;
        protected TextField textField5;
        protected TextField fldJednostka;
        protected TextField textField12;
        protected TextField textField6;
        protected TextField textField21;
        protected TextField textField17;
        protected TextField textField16;
        protected TextField textField13;
        protected TextField textField15;
        protected TextField textField14;
        protected TextField textField27;
        protected TextField textField23;
        protected TextField textField28;
        protected TextField textField19;
        protected TextField textField25;
        protected TextField textField22;
        protected TextField textField24;
        protected TextField textField18;
        protected TextField textField29;
        protected TextField textField26;
        protected TextField textField30;
        protected TextField textField31;
        protected TextField textField32;
        protected TextField textField33;
        protected TextField fldKomisja2;
        protected TextField fldStopka;
        /// <summary>
        /// Page-footer field filled by fldStrona_GetValue, then rewritten by fldStrona_PrintDone
        /// with the page-number template.
        /// </summary>
        protected TextField fldStrona;
        protected TextField textField34;
        protected TextField textField35;
        protected TextField fldJednostkaVal;
    }
}
