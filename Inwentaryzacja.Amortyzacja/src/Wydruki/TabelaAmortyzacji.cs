/*
 * Prints a landscape table of one year's depreciation plans, with one row per plan, monthly
 * amounts in columns and totals in the print footer. GetDataSource picks the rows. The print
 * engine then raises SectionBound events on the sections and GetValue events on the fields. The
 * section handlers keep shared state: a page counter, a row counter and the sumy array of running
 * totals. The GetValue handlers read that state to fill the title, page number, row number, the BO
 * cell and the footer totals. Until printHeader_SectionBound has run, sumy is null and every total
 * field prints an empty string.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Dorvetec.Print;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja.Wydruki
{
    public class TabelaAmortyzacji : Page
    {
        private TextField fldStrona;
        private TextField tytul;
        private TextField textField12;
        private TextField textField14;
        private TextField textField9;
        private TextField textField17;
        private TextField textField11;
        private TextField textField6;
        private TextField textField16;
        private TextField textField10;
        private TextField textField5;
        private TextField textField15;
        private TextField textField8;
        private TextField textField4;
        private TextField textField13;
        private TextField textField7;
        private TextField textField3;
        private TextField textField18;
        private TextField textField2;
        private TextField textField34;
        private TextField txtLP;
        private TextField textField33;
        private TextField textField19;
        private TextField textField32;
        private TextField textField20;
        private TextField textField31;
        private TextField fldBO;
        private TextField textField30;
        private TextField textField22;
        private TextField textField29;
        private TextField textField23;
        private TextField textField28;
        private TextField textField24;
        private TextField textField27;
        private TextField textField25;
        private TextField textField26;
        private TextField textField1;
        private TextField sum12;
        private TextField textField35;
        private TextField sumBO;
        private TextField sum8;
        private TextField sum2;
        private TextField sum9;
        private TextField sum4;
        private TextField sum6;
        private TextField sum5;
        private TextField sum11;
        private TextField sum10;
        private TextField sum1;
        private TextField sum7;
        private TextField sum3;
        private TextField sumBZ;
        private TextField textField21;
        private TextField textField36;
        private TextField sum;

        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Year used three ways: to select the plans, in the title, and as the cut-off that decides
        /// whether a row's BO is shown and summed.
        /// </summary>
        public int Rok {get; set;}
        /// <summary>
        /// Optional filter on fixed-asset IDs. Null means no filtering; an empty array leaves no
        /// rows.
        /// </summary>
        public long[] ID {get;set;}
        /// <summary>
        /// Page counter, set to 1 by printHeader_SectionBound and increased by each
        /// pageHeader_SectionBound. Both fldStrona handlers read it.
        /// </summary>
        private int nrStrony;
        /// <summary>
        /// Row counter, set to 1 at print start and increased once per bound data row. txtLP prints
        /// its current value.
        /// </summary>
        private int nrPozycji;
        /// <summary>
        /// Fifteen running totals: index 0 is BO, 1 to 12 are January to December, 13 is Suma and
        /// 14 is BZ.
        /// </summary>
        private decimal[] sumy;

        public TabelaAmortyzacji()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both queries keep only plans for Rok whose fixed asset exists and has CzyAmortyzowany
        /// set, ordered by KodLubKodZestawu. If no Consts.Filia is set, or the current user has the
        /// role "Kartoteka wszystkich filii", every branch is included; otherwise only assets whose
        /// Filia equals Consts.Filia.
        /// </summary>
        public override System.Collections.Generic.ICollection<IRow> GetDataSource( IPersistence p, IRow parent)
        {
            PlanAmortyzacji[] list;
            
            if (Consts.Filia == null || (DorvetecEnv.IUser != null && DorvetecEnv.IUser.IsInRole("Kartoteka wszystkich filii"))) 
                list = p.GetWhere<PlanAmortyzacji>(pa => (pa.Rok == this.Rok) && (pa.SrodekTrwaly != null) && pa.SrodekTrwaly.CzyAmortyzowany).OrderBy(pa=>pa.SrodekTrwaly.KodLubKodZestawu).ToArray();
            else
                list = p.GetWhere<PlanAmortyzacji>(pa => (pa.Rok == this.Rok) && (pa.SrodekTrwaly != null ) && pa.SrodekTrwaly.CzyAmortyzowany && (pa.SrodekTrwaly.Filia == Consts.Filia)).OrderBy(pa => pa.SrodekTrwaly.KodLubKodZestawu).ToArray();

            // The ID filter runs in memory after the query. It does a linear Contains per row and
            // keeps the order by code.
            if (ID != null) list = list.Where(pa => ID.Contains(pa.SrodekTrwaly.ID)).ToArray();

            return list;
        }

        /// <summary>
        /// Resets all counters and replaces sumy with a fresh zeroed array, so a second print with
        /// the same page instance does not carry over the previous totals.
        /// </summary>
        private void printHeader_SectionBound(IRow row, IRow parent)
        {
            nrStrony = 1;
            nrPozycji = 1;
            
            sumy = new decimal[15];

        }

        private void pageHeader_SectionBound(IRow row, IRow parent)
        {
            nrStrony++;
        }

        private void tableHeader_SectionBound(IRow row, IRow parent)
        {
        }

        /// <summary>
        /// Casts with as, so a row that is not a PlanAmortyzacji would fail on the next line. Null
        /// month, BO and BZ values count as 0; Suma is added as it is.
        /// </summary>
        private void dataRow_SectionBound(IRow row, IRow parent)
        {
            nrPozycji++;
            PlanAmortyzacji pa = row as PlanAmortyzacji;
            // BO is added only for assets accepted before Rok. For example, accepted in 2019 with
            // Rok 2020, BO is counted; accepted in 2020, it is skipped, as is a missing date.
            // fldBO_GetValue uses the same test, so the two must change together.
            if (pa.SrodekTrwaly.DataPrzyjecia != null && pa.SrodekTrwaly.DataPrzyjecia.Value.Year < Rok)
            {
                sumy[0] += pa.BO ?? 0;
            }
            sumy[1] += pa.Styczen ?? 0;
            sumy[2] += pa.Luty ?? 0;
            sumy[3] += pa.Marzec ?? 0;
            sumy[4] += pa.Kwiecien ?? 0;
            sumy[5] += pa.Maj ?? 0;
            sumy[6] += pa.Czerwiec ?? 0;
            sumy[7] += pa.Lipiec ?? 0;
            sumy[8] += pa.Sierpien ?? 0;
            sumy[9] += pa.Wrzesien ?? 0;
            sumy[10] += pa.Pazdziernik ?? 0;
            sumy[11] += pa.Listopad ?? 0;
            sumy[12] += pa.Grudzien ?? 0;
            sumy[13] += pa.Suma;
            sumy[14] += pa.BZ ?? 0;
        }

        private void fldStrona_PrintDone(IPrintTextField pattern, IPrintTextFieldInstance instance)
        {
            // Runs after the field is printed and appends the page counter as it stands then. For
            // example, "Strona 3" becomes "Strona 3 z 5" if the counter has reached 5 by that
            // time.
            instance.Content += " z " + nrStrony;
        }

        private string fldStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return "Strona " + nrStrony;
        }

        private string txtLP_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return nrPozycji.ToString();
        }

        private string tytul_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            return "Tabela odpisów amortyzacyjnych za rok " + Rok;
        }

        /// <summary>
        /// Each footer total handler returns an empty string while sumy is null. Otherwise it
        /// formats one slot with "#,##0.00", for example 12345.6 becomes "12,345.60", with
        /// separators that depend on the current culture. This one shows slot 14, the BZ total.
        /// </summary>
        private string sumBZ_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[14].ToString("#,##0.00");
            else
                return "";
        }

        /// <summary>
        /// Shows slot 0. It holds only the BO of assets accepted before Rok, because of the test in
        /// dataRow_SectionBound.
        /// </summary>
        private string sumBO_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[0].ToString("#,##0.00");
            else
                return "";
        }

        /// <summary>
        /// Each sumN handler shows slot N, which is the total for month N (here 8, August).
        /// </summary>
        private string sum8_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[8].ToString("#,##0.00");
            else
                return "";
        }

        private string sum2_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[2].ToString("#,##0.00");
            else
                return "";
        }

        private string sum9_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[9].ToString("#,##0.00");
            else
                return "";
        }

        private string sum4_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[4].ToString("#,##0.00");
            else
                return "";
        }

        private string sum6_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[6].ToString("#,##0.00");
            else
                return "";
        }

        private string sum5_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[5].ToString("#,##0.00");
            else
                return "";
        }

        private string sum11_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[11].ToString("#,##0.00");
            else
                return "";
        }

        private string sum10_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[10].ToString("#,##0.00");
            else
                return "";
        }

        private string sum1_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[1].ToString("#,##0.00");
            else
                return "";
        }

        private string sum7_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[7].ToString("#,##0.00");
            else
                return "";
        }

        private string sum3_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[3].ToString("#,##0.00");
            else
                return "";
        }

        private string sum12_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[12].ToString("#,##0.00");
            else
                return "";
        }

        /// <summary>
        /// Shows slot 13, the running total of each row's Suma.
        /// </summary>
        private string sum_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            if (sumy != null)
                return sumy[13].ToString("#,##0.00");
            else
                return "";
        }

        /// <summary>
        /// Leaves the BO cell blank for assets with no acceptance date or accepted in Rok or later.
        /// Otherwise it formats BO, with null shown as 0.00.
        /// </summary>
        private string fldBO_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            PlanAmortyzacji pa = row as PlanAmortyzacji;
            if (pa.SrodekTrwaly.DataPrzyjecia != null && pa.SrodekTrwaly.DataPrzyjecia.Value.Year < Rok)
            {
                return (pa.BO ?? 0).ToString("#,##0.00");
            }
            return "";
        }


        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container only on an explicit dispose, then lets the base Page
            // release its own resources.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Code généré par le Concepteur de composants
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.fldStrona = new Dorvetec.Print.TextField();
            this.tytul = new Dorvetec.Print.TextField();
            this.textField12 = new Dorvetec.Print.TextField();
            this.textField14 = new Dorvetec.Print.TextField();
            this.textField9 = new Dorvetec.Print.TextField();
            this.textField2 = new Dorvetec.Print.TextField();
            this.textField3 = new Dorvetec.Print.TextField();
            this.textField4 = new Dorvetec.Print.TextField();
            this.textField5 = new Dorvetec.Print.TextField();
            this.textField6 = new Dorvetec.Print.TextField();
            this.textField7 = new Dorvetec.Print.TextField();
            this.textField8 = new Dorvetec.Print.TextField();
            this.textField10 = new Dorvetec.Print.TextField();
            this.textField11 = new Dorvetec.Print.TextField();
            this.textField13 = new Dorvetec.Print.TextField();
            this.textField15 = new Dorvetec.Print.TextField();
            this.textField16 = new Dorvetec.Print.TextField();
            this.textField17 = new Dorvetec.Print.TextField();
            this.textField18 = new Dorvetec.Print.TextField();
            this.txtLP = new Dorvetec.Print.TextField();
            this.textField19 = new Dorvetec.Print.TextField();
            this.textField20 = new Dorvetec.Print.TextField();
            this.fldBO = new Dorvetec.Print.TextField();
            this.textField22 = new Dorvetec.Print.TextField();
            this.textField23 = new Dorvetec.Print.TextField();
            this.textField24 = new Dorvetec.Print.TextField();
            this.textField25 = new Dorvetec.Print.TextField();
            this.textField26 = new Dorvetec.Print.TextField();
            this.textField27 = new Dorvetec.Print.TextField();
            this.textField28 = new Dorvetec.Print.TextField();
            this.textField29 = new Dorvetec.Print.TextField();
            this.textField30 = new Dorvetec.Print.TextField();
            this.textField31 = new Dorvetec.Print.TextField();
            this.textField32 = new Dorvetec.Print.TextField();
            this.textField33 = new Dorvetec.Print.TextField();
            this.textField34 = new Dorvetec.Print.TextField();
            this.textField1 = new Dorvetec.Print.TextField();
            this.textField35 = new Dorvetec.Print.TextField();
            this.sum2 = new Dorvetec.Print.TextField();
            this.sum9 = new Dorvetec.Print.TextField();
            this.sum6 = new Dorvetec.Print.TextField();
            this.sum5 = new Dorvetec.Print.TextField();
            this.sum10 = new Dorvetec.Print.TextField();
            this.sum1 = new Dorvetec.Print.TextField();
            this.sum3 = new Dorvetec.Print.TextField();
            this.sumBZ = new Dorvetec.Print.TextField();
            this.sum7 = new Dorvetec.Print.TextField();
            this.sumBO = new Dorvetec.Print.TextField();
            this.sum11 = new Dorvetec.Print.TextField();
            this.sum4 = new Dorvetec.Print.TextField();
            this.sum8 = new Dorvetec.Print.TextField();
            this.sum12 = new Dorvetec.Print.TextField();
            this.textField21 = new Dorvetec.Print.TextField();
            this.textField36 = new Dorvetec.Print.TextField();
            this.sum = new Dorvetec.Print.TextField();
            this.printHeader.SuspendLayout();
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
            this.printHeader.Controls.Add(this.tytul);
            this.printHeader.Size = new System.Drawing.Size(1169, 50);
            this.printHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.printHeader_SectionBound);
            // 
            // pageHeader
            // 
            this.pageHeader.AutoShrink = true;
            this.pageHeader.Size = new System.Drawing.Size(1169, 50);
            this.pageHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.pageHeader_SectionBound);
            // 
            // tableHeader
            // 
            this.tableHeader.AutoShrink = true;
            this.tableHeader.Controls.Add(this.textField21);
            this.tableHeader.Controls.Add(this.textField17);
            this.tableHeader.Controls.Add(this.textField11);
            this.tableHeader.Controls.Add(this.textField6);
            this.tableHeader.Controls.Add(this.textField16);
            this.tableHeader.Controls.Add(this.textField10);
            this.tableHeader.Controls.Add(this.textField5);
            this.tableHeader.Controls.Add(this.textField15);
            this.tableHeader.Controls.Add(this.textField8);
            this.tableHeader.Controls.Add(this.textField4);
            this.tableHeader.Controls.Add(this.textField13);
            this.tableHeader.Controls.Add(this.textField7);
            this.tableHeader.Controls.Add(this.textField3);
            this.tableHeader.Controls.Add(this.textField18);
            this.tableHeader.Controls.Add(this.textField2);
            this.tableHeader.Controls.Add(this.textField12);
            this.tableHeader.Controls.Add(this.textField14);
            this.tableHeader.Controls.Add(this.textField9);
            this.tableHeader.Size = new System.Drawing.Size(1169, 50);
            this.tableHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.tableHeader_SectionBound);
            // 
            // dataRow
            // 
            this.dataRow.Controls.Add(this.textField36);
            this.dataRow.Controls.Add(this.textField34);
            this.dataRow.Controls.Add(this.txtLP);
            this.dataRow.Controls.Add(this.textField33);
            this.dataRow.Controls.Add(this.textField19);
            this.dataRow.Controls.Add(this.textField32);
            this.dataRow.Controls.Add(this.textField20);
            this.dataRow.Controls.Add(this.textField31);
            this.dataRow.Controls.Add(this.fldBO);
            this.dataRow.Controls.Add(this.textField30);
            this.dataRow.Controls.Add(this.textField22);
            this.dataRow.Controls.Add(this.textField29);
            this.dataRow.Controls.Add(this.textField23);
            this.dataRow.Controls.Add(this.textField28);
            this.dataRow.Controls.Add(this.textField24);
            this.dataRow.Controls.Add(this.textField27);
            this.dataRow.Controls.Add(this.textField25);
            this.dataRow.Controls.Add(this.textField26);
            this.dataRow.Size = new System.Drawing.Size(1169, 50);
            this.dataRow.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.dataRow_SectionBound);
            // 
            // tableFooter
            // 
            this.tableFooter.AutoShrink = true;
            this.tableFooter.Controls.Add(this.textField1);
            this.tableFooter.Size = new System.Drawing.Size(1169, 50);
            // 
            // printFooter
            // 
            this.printFooter.Controls.Add(this.sum);
            this.printFooter.Controls.Add(this.sum12);
            this.printFooter.Controls.Add(this.textField35);
            this.printFooter.Controls.Add(this.sumBO);
            this.printFooter.Controls.Add(this.sum8);
            this.printFooter.Controls.Add(this.sum2);
            this.printFooter.Controls.Add(this.sum9);
            this.printFooter.Controls.Add(this.sum4);
            this.printFooter.Controls.Add(this.sum6);
            this.printFooter.Controls.Add(this.sum5);
            this.printFooter.Controls.Add(this.sum11);
            this.printFooter.Controls.Add(this.sum10);
            this.printFooter.Controls.Add(this.sum1);
            this.printFooter.Controls.Add(this.sum7);
            this.printFooter.Controls.Add(this.sum3);
            this.printFooter.Controls.Add(this.sumBZ);
            this.printFooter.Size = new System.Drawing.Size(1169, 50);
            // 
            // pageFooter
            // 
            this.pageFooter.AutoShrink = true;
            this.pageFooter.Controls.Add(this.fldStrona);
            this.pageFooter.Size = new System.Drawing.Size(1169, 50);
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
            this.fldStrona.Location = new System.Drawing.Point(0, 0);
            this.fldStrona.Margin = new System.Windows.Forms.Padding(0);
            this.fldStrona.ShrinkWhenHidden = false;
            this.fldStrona.Size = new System.Drawing.Size(1160, 25);
            this.fldStrona.TabIndex = 0;
            this.fldStrona.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldStrona_GetValue);
            this.fldStrona.PrintDone += new Dorvetec.ServiceProvider.PrintDoneEvent(this.fldStrona_PrintDone);
            // 
            // tytul
            // 
            this.tytul.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tytul.BackColor = System.Drawing.Color.Transparent;
            this.tytul.BorderBottomColor = System.Drawing.Color.Black;
            this.tytul.BorderLeftColor = System.Drawing.Color.Black;
            this.tytul.BorderRightColor = System.Drawing.Color.Black;
            this.tytul.BorderTopColor = System.Drawing.Color.Black;
            this.tytul.Content = null;
            this.tytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tytul.Format = null;
            this.tytul.Location = new System.Drawing.Point(0, 0);
            this.tytul.Margin = new System.Windows.Forms.Padding(0);
            this.tytul.ShrinkWhenHidden = false;
            this.tytul.Size = new System.Drawing.Size(1169, 50);
            this.tytul.TabIndex = 0;
            this.tytul.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.tytul_GetValue);
            // 
            // textField12
            // 
            this.textField12.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField12.BackColor = System.Drawing.Color.LightGray;
            this.textField12.BorderBottomColor = System.Drawing.Color.Black;
            this.textField12.BorderLeftColor = System.Drawing.Color.Black;
            this.textField12.BorderLeftWidth = 1;
            this.textField12.BorderRightColor = System.Drawing.Color.Black;
            this.textField12.BorderTopColor = System.Drawing.Color.Black;
            this.textField12.BorderTopWidth = 1;
            this.textField12.Content = "Kod";
            this.textField12.Format = null;
            this.textField12.Location = new System.Drawing.Point(25, 0);
            this.textField12.Margin = new System.Windows.Forms.Padding(0);
            this.textField12.ShrinkWhenHidden = false;
            this.textField12.Size = new System.Drawing.Size(75, 19);
            this.textField12.TabIndex = 6;
            // 
            // textField14
            // 
            this.textField14.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField14.BackColor = System.Drawing.Color.LightGray;
            this.textField14.BorderBottomColor = System.Drawing.Color.Black;
            this.textField14.BorderLeftColor = System.Drawing.Color.Black;
            this.textField14.BorderLeftWidth = 1;
            this.textField14.BorderRightColor = System.Drawing.Color.Black;
            this.textField14.BorderTopColor = System.Drawing.Color.Black;
            this.textField14.BorderTopWidth = 1;
            this.textField14.Content = "Nazwa";
            this.textField14.Format = null;
            this.textField14.Location = new System.Drawing.Point(100, 0);
            this.textField14.Margin = new System.Windows.Forms.Padding(0);
            this.textField14.ShrinkWhenHidden = false;
            this.textField14.Size = new System.Drawing.Size(131, 19);
            this.textField14.TabIndex = 7;
            // 
            // textField9
            // 
            this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField9.BackColor = System.Drawing.Color.LightGray;
            this.textField9.BorderBottomColor = System.Drawing.Color.Black;
            this.textField9.BorderLeftColor = System.Drawing.Color.Black;
            this.textField9.BorderLeftWidth = 1;
            this.textField9.BorderRightColor = System.Drawing.Color.Black;
            this.textField9.BorderTopColor = System.Drawing.Color.Black;
            this.textField9.BorderTopWidth = 1;
            this.textField9.Content = "L.p.";
            this.textField9.Format = null;
            this.textField9.Location = new System.Drawing.Point(0, 0);
            this.textField9.Margin = new System.Windows.Forms.Padding(0);
            this.textField9.ShrinkWhenHidden = false;
            this.textField9.Size = new System.Drawing.Size(25, 19);
            this.textField9.TabIndex = 8;
            // 
            // textField2
            // 
            this.textField2.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField2.BackColor = System.Drawing.Color.LightGray;
            this.textField2.BorderBottomColor = System.Drawing.Color.Black;
            this.textField2.BorderLeftColor = System.Drawing.Color.Black;
            this.textField2.BorderLeftWidth = 1;
            this.textField2.BorderRightColor = System.Drawing.Color.Black;
            this.textField2.BorderTopColor = System.Drawing.Color.Black;
            this.textField2.BorderTopWidth = 1;
            this.textField2.Content = "BO";
            this.textField2.Format = null;
            this.textField2.Location = new System.Drawing.Point(231, 0);
            this.textField2.Margin = new System.Windows.Forms.Padding(0);
            this.textField2.ShrinkWhenHidden = false;
            this.textField2.Size = new System.Drawing.Size(80, 19);
            this.textField2.TabIndex = 9;
            // 
            // textField3
            // 
            this.textField3.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField3.BackColor = System.Drawing.Color.LightGray;
            this.textField3.BorderBottomColor = System.Drawing.Color.Black;
            this.textField3.BorderLeftColor = System.Drawing.Color.Black;
            this.textField3.BorderLeftWidth = 1;
            this.textField3.BorderRightColor = System.Drawing.Color.Black;
            this.textField3.BorderTopColor = System.Drawing.Color.Black;
            this.textField3.BorderTopWidth = 1;
            this.textField3.Content = "I";
            this.textField3.Format = null;
            this.textField3.Location = new System.Drawing.Point(311, 0);
            this.textField3.Margin = new System.Windows.Forms.Padding(0);
            this.textField3.ShrinkWhenHidden = false;
            this.textField3.Size = new System.Drawing.Size(60, 19);
            this.textField3.TabIndex = 9;
            // 
            // textField4
            // 
            this.textField4.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField4.BackColor = System.Drawing.Color.LightGray;
            this.textField4.BorderBottomColor = System.Drawing.Color.Black;
            this.textField4.BorderLeftColor = System.Drawing.Color.Black;
            this.textField4.BorderLeftWidth = 1;
            this.textField4.BorderRightColor = System.Drawing.Color.Black;
            this.textField4.BorderTopColor = System.Drawing.Color.Black;
            this.textField4.BorderTopWidth = 1;
            this.textField4.Content = "II";
            this.textField4.Format = null;
            this.textField4.Location = new System.Drawing.Point(371, 0);
            this.textField4.Margin = new System.Windows.Forms.Padding(0);
            this.textField4.ShrinkWhenHidden = false;
            this.textField4.Size = new System.Drawing.Size(60, 19);
            this.textField4.TabIndex = 9;
            // 
            // textField5
            // 
            this.textField5.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField5.BackColor = System.Drawing.Color.LightGray;
            this.textField5.BorderBottomColor = System.Drawing.Color.Black;
            this.textField5.BorderLeftColor = System.Drawing.Color.Black;
            this.textField5.BorderLeftWidth = 1;
            this.textField5.BorderRightColor = System.Drawing.Color.Black;
            this.textField5.BorderTopColor = System.Drawing.Color.Black;
            this.textField5.BorderTopWidth = 1;
            this.textField5.Content = "III";
            this.textField5.Format = null;
            this.textField5.Location = new System.Drawing.Point(431, 0);
            this.textField5.Margin = new System.Windows.Forms.Padding(0);
            this.textField5.ShrinkWhenHidden = false;
            this.textField5.Size = new System.Drawing.Size(60, 19);
            this.textField5.TabIndex = 9;
            // 
            // textField6
            // 
            this.textField6.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField6.BackColor = System.Drawing.Color.LightGray;
            this.textField6.BorderBottomColor = System.Drawing.Color.Black;
            this.textField6.BorderLeftColor = System.Drawing.Color.Black;
            this.textField6.BorderLeftWidth = 1;
            this.textField6.BorderRightColor = System.Drawing.Color.Black;
            this.textField6.BorderTopColor = System.Drawing.Color.Black;
            this.textField6.BorderTopWidth = 1;
            this.textField6.Content = "IV";
            this.textField6.Format = null;
            this.textField6.Location = new System.Drawing.Point(491, 0);
            this.textField6.Margin = new System.Windows.Forms.Padding(0);
            this.textField6.ShrinkWhenHidden = false;
            this.textField6.Size = new System.Drawing.Size(60, 19);
            this.textField6.TabIndex = 9;
            // 
            // textField7
            // 
            this.textField7.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField7.BackColor = System.Drawing.Color.LightGray;
            this.textField7.BorderBottomColor = System.Drawing.Color.Black;
            this.textField7.BorderLeftColor = System.Drawing.Color.Black;
            this.textField7.BorderLeftWidth = 1;
            this.textField7.BorderRightColor = System.Drawing.Color.Black;
            this.textField7.BorderTopColor = System.Drawing.Color.Black;
            this.textField7.BorderTopWidth = 1;
            this.textField7.Content = "V";
            this.textField7.Format = null;
            this.textField7.Location = new System.Drawing.Point(551, 0);
            this.textField7.Margin = new System.Windows.Forms.Padding(0);
            this.textField7.ShrinkWhenHidden = false;
            this.textField7.Size = new System.Drawing.Size(60, 19);
            this.textField7.TabIndex = 9;
            // 
            // textField8
            // 
            this.textField8.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField8.BackColor = System.Drawing.Color.LightGray;
            this.textField8.BorderBottomColor = System.Drawing.Color.Black;
            this.textField8.BorderLeftColor = System.Drawing.Color.Black;
            this.textField8.BorderLeftWidth = 1;
            this.textField8.BorderRightColor = System.Drawing.Color.Black;
            this.textField8.BorderTopColor = System.Drawing.Color.Black;
            this.textField8.BorderTopWidth = 1;
            this.textField8.Content = "VI";
            this.textField8.Format = null;
            this.textField8.Location = new System.Drawing.Point(611, 0);
            this.textField8.Margin = new System.Windows.Forms.Padding(0);
            this.textField8.ShrinkWhenHidden = false;
            this.textField8.Size = new System.Drawing.Size(60, 19);
            this.textField8.TabIndex = 9;
            // 
            // textField10
            // 
            this.textField10.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField10.BackColor = System.Drawing.Color.LightGray;
            this.textField10.BorderBottomColor = System.Drawing.Color.Black;
            this.textField10.BorderLeftColor = System.Drawing.Color.Black;
            this.textField10.BorderLeftWidth = 1;
            this.textField10.BorderRightColor = System.Drawing.Color.Black;
            this.textField10.BorderTopColor = System.Drawing.Color.Black;
            this.textField10.BorderTopWidth = 1;
            this.textField10.Content = "VII";
            this.textField10.Format = null;
            this.textField10.Location = new System.Drawing.Point(671, 0);
            this.textField10.Margin = new System.Windows.Forms.Padding(0);
            this.textField10.ShrinkWhenHidden = false;
            this.textField10.Size = new System.Drawing.Size(60, 19);
            this.textField10.TabIndex = 9;
            // 
            // textField11
            // 
            this.textField11.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField11.BackColor = System.Drawing.Color.LightGray;
            this.textField11.BorderBottomColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftWidth = 1;
            this.textField11.BorderRightColor = System.Drawing.Color.Black;
            this.textField11.BorderTopColor = System.Drawing.Color.Black;
            this.textField11.BorderTopWidth = 1;
            this.textField11.Content = "VIII";
            this.textField11.Format = null;
            this.textField11.Location = new System.Drawing.Point(731, 0);
            this.textField11.Margin = new System.Windows.Forms.Padding(0);
            this.textField11.ShrinkWhenHidden = false;
            this.textField11.Size = new System.Drawing.Size(60, 19);
            this.textField11.TabIndex = 9;
            // 
            // textField13
            // 
            this.textField13.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField13.BackColor = System.Drawing.Color.LightGray;
            this.textField13.BorderBottomColor = System.Drawing.Color.Black;
            this.textField13.BorderLeftColor = System.Drawing.Color.Black;
            this.textField13.BorderLeftWidth = 1;
            this.textField13.BorderRightColor = System.Drawing.Color.Black;
            this.textField13.BorderTopColor = System.Drawing.Color.Black;
            this.textField13.BorderTopWidth = 1;
            this.textField13.Content = "IX";
            this.textField13.Format = null;
            this.textField13.Location = new System.Drawing.Point(791, 0);
            this.textField13.Margin = new System.Windows.Forms.Padding(0);
            this.textField13.ShrinkWhenHidden = false;
            this.textField13.Size = new System.Drawing.Size(60, 19);
            this.textField13.TabIndex = 9;
            // 
            // textField15
            // 
            this.textField15.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField15.BackColor = System.Drawing.Color.LightGray;
            this.textField15.BorderBottomColor = System.Drawing.Color.Black;
            this.textField15.BorderLeftColor = System.Drawing.Color.Black;
            this.textField15.BorderLeftWidth = 1;
            this.textField15.BorderRightColor = System.Drawing.Color.Black;
            this.textField15.BorderTopColor = System.Drawing.Color.Black;
            this.textField15.BorderTopWidth = 1;
            this.textField15.Content = "X";
            this.textField15.Format = null;
            this.textField15.Location = new System.Drawing.Point(851, 0);
            this.textField15.Margin = new System.Windows.Forms.Padding(0);
            this.textField15.ShrinkWhenHidden = false;
            this.textField15.Size = new System.Drawing.Size(60, 19);
            this.textField15.TabIndex = 9;
            // 
            // textField16
            // 
            this.textField16.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField16.BackColor = System.Drawing.Color.LightGray;
            this.textField16.BorderBottomColor = System.Drawing.Color.Black;
            this.textField16.BorderLeftColor = System.Drawing.Color.Black;
            this.textField16.BorderLeftWidth = 1;
            this.textField16.BorderRightColor = System.Drawing.Color.Black;
            this.textField16.BorderTopColor = System.Drawing.Color.Black;
            this.textField16.BorderTopWidth = 1;
            this.textField16.Content = "XI";
            this.textField16.Format = null;
            this.textField16.Location = new System.Drawing.Point(911, 0);
            this.textField16.Margin = new System.Windows.Forms.Padding(0);
            this.textField16.ShrinkWhenHidden = false;
            this.textField16.Size = new System.Drawing.Size(60, 19);
            this.textField16.TabIndex = 9;
            // 
            // textField17
            // 
            this.textField17.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField17.BackColor = System.Drawing.Color.LightGray;
            this.textField17.BorderBottomColor = System.Drawing.Color.Black;
            this.textField17.BorderLeftColor = System.Drawing.Color.Black;
            this.textField17.BorderLeftWidth = 1;
            this.textField17.BorderRightColor = System.Drawing.Color.Black;
            this.textField17.BorderTopColor = System.Drawing.Color.Black;
            this.textField17.BorderTopWidth = 1;
            this.textField17.Content = "XII";
            this.textField17.Format = null;
            this.textField17.Location = new System.Drawing.Point(971, 0);
            this.textField17.Margin = new System.Windows.Forms.Padding(0);
            this.textField17.ShrinkWhenHidden = false;
            this.textField17.Size = new System.Drawing.Size(60, 19);
            this.textField17.TabIndex = 9;
            // 
            // textField18
            // 
            this.textField18.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField18.BackColor = System.Drawing.Color.LightGray;
            this.textField18.BorderBottomColor = System.Drawing.Color.Black;
            this.textField18.BorderLeftColor = System.Drawing.Color.Black;
            this.textField18.BorderLeftWidth = 1;
            this.textField18.BorderRightColor = System.Drawing.Color.Black;
            this.textField18.BorderRightWidth = 1;
            this.textField18.BorderTopColor = System.Drawing.Color.Black;
            this.textField18.BorderTopWidth = 1;
            this.textField18.Content = "BZ";
            this.textField18.Format = null;
            this.textField18.Location = new System.Drawing.Point(1099, 0);
            this.textField18.Margin = new System.Windows.Forms.Padding(0);
            this.textField18.ShrinkWhenHidden = false;
            this.textField18.Size = new System.Drawing.Size(70, 19);
            this.textField18.TabIndex = 9;
            // 
            // txtLP
            // 
            this.txtLP.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.txtLP.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLP.BackColor = System.Drawing.Color.White;
            this.txtLP.BorderBottomColor = System.Drawing.Color.Black;
            this.txtLP.BorderLeftColor = System.Drawing.Color.Black;
            this.txtLP.BorderLeftWidth = 1;
            this.txtLP.BorderRightColor = System.Drawing.Color.Black;
            this.txtLP.BorderTopColor = System.Drawing.Color.Black;
            this.txtLP.BorderTopWidth = 1;
            this.txtLP.Content = "";
            this.txtLP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.txtLP.Format = null;
            this.txtLP.Location = new System.Drawing.Point(0, 0);
            this.txtLP.Margin = new System.Windows.Forms.Padding(0);
            this.txtLP.ShrinkWhenHidden = false;
            this.txtLP.Size = new System.Drawing.Size(25, 19);
            this.txtLP.TabIndex = 8;
            this.txtLP.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.txtLP_GetValue);
            // 
            // textField19
            // 
            this.textField19.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.textField19.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField19.BackColor = System.Drawing.Color.White;
            this.textField19.BorderBottomColor = System.Drawing.Color.Black;
            this.textField19.BorderLeftColor = System.Drawing.Color.Black;
            this.textField19.BorderLeftWidth = 1;
            this.textField19.BorderRightColor = System.Drawing.Color.Black;
            this.textField19.BorderTopColor = System.Drawing.Color.Black;
            this.textField19.BorderTopWidth = 1;
            this.textField19.Content = "";
            this.textField19.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "SrodekTrwaly", true));
            this.textField19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField19.Format = "Nazwa";
            this.textField19.Location = new System.Drawing.Point(100, 0);
            this.textField19.Margin = new System.Windows.Forms.Padding(0);
            this.textField19.ShrinkWhenHidden = false;
            this.textField19.Size = new System.Drawing.Size(131, 19);
            this.textField19.TabIndex = 7;
            // 
            // textField20
            // 
            this.textField20.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.textField20.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField20.BackColor = System.Drawing.Color.White;
            this.textField20.BorderBottomColor = System.Drawing.Color.Black;
            this.textField20.BorderLeftColor = System.Drawing.Color.Black;
            this.textField20.BorderLeftWidth = 1;
            this.textField20.BorderRightColor = System.Drawing.Color.Black;
            this.textField20.BorderTopColor = System.Drawing.Color.Black;
            this.textField20.BorderTopWidth = 1;
            this.textField20.Content = "";
            this.textField20.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "SrodekTrwaly", true));
            this.textField20.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField20.Format = "Kod";
            this.textField20.Location = new System.Drawing.Point(25, 0);
            this.textField20.Margin = new System.Windows.Forms.Padding(0);
            this.textField20.ShrinkWhenHidden = false;
            this.textField20.Size = new System.Drawing.Size(75, 19);
            this.textField20.TabIndex = 6;
            // 
            // fldBO
            // 
            this.fldBO.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.fldBO.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fldBO.BackColor = System.Drawing.Color.White;
            this.fldBO.BorderBottomColor = System.Drawing.Color.Black;
            this.fldBO.BorderLeftColor = System.Drawing.Color.Black;
            this.fldBO.BorderLeftWidth = 1;
            this.fldBO.BorderRightColor = System.Drawing.Color.Black;
            this.fldBO.BorderTopColor = System.Drawing.Color.Black;
            this.fldBO.BorderTopWidth = 1;
            this.fldBO.Content = "";
            this.fldBO.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.fldBO.Format = null;
            this.fldBO.Location = new System.Drawing.Point(231, 0);
            this.fldBO.Margin = new System.Windows.Forms.Padding(0);
            this.fldBO.ShrinkWhenHidden = false;
            this.fldBO.Size = new System.Drawing.Size(80, 19);
            this.fldBO.TabIndex = 9;
            this.fldBO.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldBO_GetValue);
            // 
            // textField22
            // 
            this.textField22.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField22.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField22.BackColor = System.Drawing.Color.White;
            this.textField22.BorderBottomColor = System.Drawing.Color.Black;
            this.textField22.BorderLeftColor = System.Drawing.Color.Black;
            this.textField22.BorderLeftWidth = 1;
            this.textField22.BorderRightColor = System.Drawing.Color.Black;
            this.textField22.BorderRightWidth = 1;
            this.textField22.BorderTopColor = System.Drawing.Color.Black;
            this.textField22.BorderTopWidth = 1;
            this.textField22.Content = "";
            this.textField22.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "BZ", true));
            this.textField22.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField22.Format = "#,##0.00";
            this.textField22.Location = new System.Drawing.Point(1099, 0);
            this.textField22.Margin = new System.Windows.Forms.Padding(0);
            this.textField22.ShrinkWhenHidden = false;
            this.textField22.Size = new System.Drawing.Size(70, 19);
            this.textField22.TabIndex = 9;
            // 
            // textField23
            // 
            this.textField23.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField23.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField23.BackColor = System.Drawing.Color.White;
            this.textField23.BorderBottomColor = System.Drawing.Color.Black;
            this.textField23.BorderLeftColor = System.Drawing.Color.Black;
            this.textField23.BorderLeftWidth = 1;
            this.textField23.BorderRightColor = System.Drawing.Color.Black;
            this.textField23.BorderTopColor = System.Drawing.Color.Black;
            this.textField23.BorderTopWidth = 1;
            this.textField23.Content = "";
            this.textField23.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Styczen", true));
            this.textField23.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField23.Format = "#,##0.00";
            this.textField23.Location = new System.Drawing.Point(311, 0);
            this.textField23.Margin = new System.Windows.Forms.Padding(0);
            this.textField23.ShrinkWhenHidden = false;
            this.textField23.Size = new System.Drawing.Size(60, 19);
            this.textField23.TabIndex = 9;
            // 
            // textField24
            // 
            this.textField24.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField24.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField24.BackColor = System.Drawing.Color.White;
            this.textField24.BorderBottomColor = System.Drawing.Color.Black;
            this.textField24.BorderLeftColor = System.Drawing.Color.Black;
            this.textField24.BorderLeftWidth = 1;
            this.textField24.BorderRightColor = System.Drawing.Color.Black;
            this.textField24.BorderTopColor = System.Drawing.Color.Black;
            this.textField24.BorderTopWidth = 1;
            this.textField24.Content = "";
            this.textField24.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Maj", true));
            this.textField24.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField24.Format = "#,##0.00";
            this.textField24.Location = new System.Drawing.Point(551, 0);
            this.textField24.Margin = new System.Windows.Forms.Padding(0);
            this.textField24.ShrinkWhenHidden = false;
            this.textField24.Size = new System.Drawing.Size(60, 19);
            this.textField24.TabIndex = 9;
            // 
            // textField25
            // 
            this.textField25.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField25.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField25.BackColor = System.Drawing.Color.White;
            this.textField25.BorderBottomColor = System.Drawing.Color.Black;
            this.textField25.BorderLeftColor = System.Drawing.Color.Black;
            this.textField25.BorderLeftWidth = 1;
            this.textField25.BorderRightColor = System.Drawing.Color.Black;
            this.textField25.BorderTopColor = System.Drawing.Color.Black;
            this.textField25.BorderTopWidth = 1;
            this.textField25.Content = "";
            this.textField25.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Wrzesien", true));
            this.textField25.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField25.Format = "#,##0.00";
            this.textField25.Location = new System.Drawing.Point(791, 0);
            this.textField25.Margin = new System.Windows.Forms.Padding(0);
            this.textField25.ShrinkWhenHidden = false;
            this.textField25.Size = new System.Drawing.Size(60, 19);
            this.textField25.TabIndex = 9;
            // 
            // textField26
            // 
            this.textField26.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField26.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField26.BackColor = System.Drawing.Color.White;
            this.textField26.BorderBottomColor = System.Drawing.Color.Black;
            this.textField26.BorderLeftColor = System.Drawing.Color.Black;
            this.textField26.BorderLeftWidth = 1;
            this.textField26.BorderRightColor = System.Drawing.Color.Black;
            this.textField26.BorderTopColor = System.Drawing.Color.Black;
            this.textField26.BorderTopWidth = 1;
            this.textField26.Content = "";
            this.textField26.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Luty", true));
            this.textField26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField26.Format = "#,##0.00";
            this.textField26.Location = new System.Drawing.Point(371, 0);
            this.textField26.Margin = new System.Windows.Forms.Padding(0);
            this.textField26.ShrinkWhenHidden = false;
            this.textField26.Size = new System.Drawing.Size(60, 19);
            this.textField26.TabIndex = 9;
            // 
            // textField27
            // 
            this.textField27.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField27.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField27.BackColor = System.Drawing.Color.White;
            this.textField27.BorderBottomColor = System.Drawing.Color.Black;
            this.textField27.BorderLeftColor = System.Drawing.Color.Black;
            this.textField27.BorderLeftWidth = 1;
            this.textField27.BorderRightColor = System.Drawing.Color.Black;
            this.textField27.BorderTopColor = System.Drawing.Color.Black;
            this.textField27.BorderTopWidth = 1;
            this.textField27.Content = "";
            this.textField27.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Czerwiec", true));
            this.textField27.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField27.Format = "#,##0.00";
            this.textField27.Location = new System.Drawing.Point(611, 0);
            this.textField27.Margin = new System.Windows.Forms.Padding(0);
            this.textField27.ShrinkWhenHidden = false;
            this.textField27.Size = new System.Drawing.Size(60, 19);
            this.textField27.TabIndex = 9;
            // 
            // textField28
            // 
            this.textField28.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField28.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField28.BackColor = System.Drawing.Color.White;
            this.textField28.BorderBottomColor = System.Drawing.Color.Black;
            this.textField28.BorderLeftColor = System.Drawing.Color.Black;
            this.textField28.BorderLeftWidth = 1;
            this.textField28.BorderRightColor = System.Drawing.Color.Black;
            this.textField28.BorderTopColor = System.Drawing.Color.Black;
            this.textField28.BorderTopWidth = 1;
            this.textField28.Content = "";
            this.textField28.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Pazdziernik", true));
            this.textField28.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField28.Format = "#,##0.00";
            this.textField28.Location = new System.Drawing.Point(851, 0);
            this.textField28.Margin = new System.Windows.Forms.Padding(0);
            this.textField28.ShrinkWhenHidden = false;
            this.textField28.Size = new System.Drawing.Size(60, 19);
            this.textField28.TabIndex = 9;
            // 
            // textField29
            // 
            this.textField29.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField29.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField29.BackColor = System.Drawing.Color.White;
            this.textField29.BorderBottomColor = System.Drawing.Color.Black;
            this.textField29.BorderLeftColor = System.Drawing.Color.Black;
            this.textField29.BorderLeftWidth = 1;
            this.textField29.BorderRightColor = System.Drawing.Color.Black;
            this.textField29.BorderTopColor = System.Drawing.Color.Black;
            this.textField29.BorderTopWidth = 1;
            this.textField29.Content = "";
            this.textField29.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Marzec", true));
            this.textField29.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField29.Format = "#,##0.00";
            this.textField29.Location = new System.Drawing.Point(431, 0);
            this.textField29.Margin = new System.Windows.Forms.Padding(0);
            this.textField29.ShrinkWhenHidden = false;
            this.textField29.Size = new System.Drawing.Size(60, 19);
            this.textField29.TabIndex = 9;
            // 
            // textField30
            // 
            this.textField30.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField30.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField30.BackColor = System.Drawing.Color.White;
            this.textField30.BorderBottomColor = System.Drawing.Color.Black;
            this.textField30.BorderLeftColor = System.Drawing.Color.Black;
            this.textField30.BorderLeftWidth = 1;
            this.textField30.BorderRightColor = System.Drawing.Color.Black;
            this.textField30.BorderTopColor = System.Drawing.Color.Black;
            this.textField30.BorderTopWidth = 1;
            this.textField30.Content = "";
            this.textField30.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Lipiec", true));
            this.textField30.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField30.Format = "#,##0.00";
            this.textField30.Location = new System.Drawing.Point(671, 0);
            this.textField30.Margin = new System.Windows.Forms.Padding(0);
            this.textField30.ShrinkWhenHidden = false;
            this.textField30.Size = new System.Drawing.Size(60, 19);
            this.textField30.TabIndex = 9;
            // 
            // textField31
            // 
            this.textField31.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField31.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField31.BackColor = System.Drawing.Color.White;
            this.textField31.BorderBottomColor = System.Drawing.Color.Black;
            this.textField31.BorderLeftColor = System.Drawing.Color.Black;
            this.textField31.BorderLeftWidth = 1;
            this.textField31.BorderRightColor = System.Drawing.Color.Black;
            this.textField31.BorderTopColor = System.Drawing.Color.Black;
            this.textField31.BorderTopWidth = 1;
            this.textField31.Content = "";
            this.textField31.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Listopad", true));
            this.textField31.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField31.Format = "#,##0.00";
            this.textField31.Location = new System.Drawing.Point(911, 0);
            this.textField31.Margin = new System.Windows.Forms.Padding(0);
            this.textField31.ShrinkWhenHidden = false;
            this.textField31.Size = new System.Drawing.Size(60, 19);
            this.textField31.TabIndex = 9;
            // 
            // textField32
            // 
            this.textField32.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField32.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField32.BackColor = System.Drawing.Color.White;
            this.textField32.BorderBottomColor = System.Drawing.Color.Black;
            this.textField32.BorderLeftColor = System.Drawing.Color.Black;
            this.textField32.BorderLeftWidth = 1;
            this.textField32.BorderRightColor = System.Drawing.Color.Black;
            this.textField32.BorderTopColor = System.Drawing.Color.Black;
            this.textField32.BorderTopWidth = 1;
            this.textField32.Content = "";
            this.textField32.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Kwiecien", true));
            this.textField32.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField32.Format = "#,##0.00";
            this.textField32.Location = new System.Drawing.Point(491, 0);
            this.textField32.Margin = new System.Windows.Forms.Padding(0);
            this.textField32.ShrinkWhenHidden = false;
            this.textField32.Size = new System.Drawing.Size(60, 19);
            this.textField32.TabIndex = 9;
            // 
            // textField33
            // 
            this.textField33.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField33.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField33.BackColor = System.Drawing.Color.White;
            this.textField33.BorderBottomColor = System.Drawing.Color.Black;
            this.textField33.BorderLeftColor = System.Drawing.Color.Black;
            this.textField33.BorderLeftWidth = 1;
            this.textField33.BorderRightColor = System.Drawing.Color.Black;
            this.textField33.BorderTopColor = System.Drawing.Color.Black;
            this.textField33.BorderTopWidth = 1;
            this.textField33.Content = "";
            this.textField33.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Sierpien", true));
            this.textField33.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField33.Format = "#,##0.00";
            this.textField33.Location = new System.Drawing.Point(731, 0);
            this.textField33.Margin = new System.Windows.Forms.Padding(0);
            this.textField33.ShrinkWhenHidden = false;
            this.textField33.Size = new System.Drawing.Size(60, 19);
            this.textField33.TabIndex = 9;
            // 
            // textField34
            // 
            this.textField34.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField34.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField34.BackColor = System.Drawing.Color.White;
            this.textField34.BorderBottomColor = System.Drawing.Color.Black;
            this.textField34.BorderLeftColor = System.Drawing.Color.Black;
            this.textField34.BorderLeftWidth = 1;
            this.textField34.BorderRightColor = System.Drawing.Color.Black;
            this.textField34.BorderTopColor = System.Drawing.Color.Black;
            this.textField34.BorderTopWidth = 1;
            this.textField34.Content = "";
            this.textField34.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Grudzien", true));
            this.textField34.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField34.Format = "#,##0.00";
            this.textField34.Location = new System.Drawing.Point(971, 0);
            this.textField34.Margin = new System.Windows.Forms.Padding(0);
            this.textField34.ShrinkWhenHidden = false;
            this.textField34.Size = new System.Drawing.Size(60, 19);
            this.textField34.TabIndex = 9;
            // 
            // textField1
            // 
            this.textField1.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField1.BackColor = System.Drawing.Color.White;
            this.textField1.BorderBottomColor = System.Drawing.Color.Black;
            this.textField1.BorderLeftColor = System.Drawing.Color.Black;
            this.textField1.BorderRightColor = System.Drawing.Color.Black;
            this.textField1.BorderTopColor = System.Drawing.Color.Black;
            this.textField1.BorderTopWidth = 1;
            this.textField1.Content = "";
            this.textField1.Format = null;
            this.textField1.Location = new System.Drawing.Point(0, 0);
            this.textField1.Margin = new System.Windows.Forms.Padding(0);
            this.textField1.ShrinkWhenHidden = false;
            this.textField1.Size = new System.Drawing.Size(1169, 1);
            this.textField1.TabIndex = 10;
            // 
            // textField35
            // 
            this.textField35.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField35.BackColor = System.Drawing.Color.LightGray;
            this.textField35.BorderBottomColor = System.Drawing.Color.Black;
            this.textField35.BorderBottomWidth = 1;
            this.textField35.BorderLeftColor = System.Drawing.Color.Black;
            this.textField35.BorderLeftWidth = 1;
            this.textField35.BorderRightColor = System.Drawing.Color.Black;
            this.textField35.BorderTopColor = System.Drawing.Color.Black;
            this.textField35.Content = "Razem";
            this.textField35.Format = null;
            this.textField35.Location = new System.Drawing.Point(100, 0);
            this.textField35.Margin = new System.Windows.Forms.Padding(0);
            this.textField35.ShrinkWhenHidden = false;
            this.textField35.Size = new System.Drawing.Size(131, 19);
            this.textField35.TabIndex = 7;
            // 
            // sum2
            // 
            this.sum2.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum2.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum2.BackColor = System.Drawing.Color.White;
            this.sum2.BorderBottomColor = System.Drawing.Color.Black;
            this.sum2.BorderBottomWidth = 1;
            this.sum2.BorderLeftColor = System.Drawing.Color.Black;
            this.sum2.BorderLeftWidth = 1;
            this.sum2.BorderRightColor = System.Drawing.Color.Black;
            this.sum2.BorderTopColor = System.Drawing.Color.Black;
            this.sum2.Content = "";
            this.sum2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum2.Format = "#,##0.00";
            this.sum2.Location = new System.Drawing.Point(371, 0);
            this.sum2.Margin = new System.Windows.Forms.Padding(0);
            this.sum2.ShrinkWhenHidden = false;
            this.sum2.Size = new System.Drawing.Size(60, 19);
            this.sum2.TabIndex = 9;
            this.sum2.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum2_GetValue);
            // 
            // sum9
            // 
            this.sum9.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum9.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum9.BackColor = System.Drawing.Color.White;
            this.sum9.BorderBottomColor = System.Drawing.Color.Black;
            this.sum9.BorderBottomWidth = 1;
            this.sum9.BorderLeftColor = System.Drawing.Color.Black;
            this.sum9.BorderLeftWidth = 1;
            this.sum9.BorderRightColor = System.Drawing.Color.Black;
            this.sum9.BorderTopColor = System.Drawing.Color.Black;
            this.sum9.Content = "";
            this.sum9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum9.Format = "#,##0.00";
            this.sum9.Location = new System.Drawing.Point(791, 0);
            this.sum9.Margin = new System.Windows.Forms.Padding(0);
            this.sum9.ShrinkWhenHidden = false;
            this.sum9.Size = new System.Drawing.Size(60, 19);
            this.sum9.TabIndex = 9;
            this.sum9.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum9_GetValue);
            // 
            // sum6
            // 
            this.sum6.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum6.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum6.BackColor = System.Drawing.Color.White;
            this.sum6.BorderBottomColor = System.Drawing.Color.Black;
            this.sum6.BorderBottomWidth = 1;
            this.sum6.BorderLeftColor = System.Drawing.Color.Black;
            this.sum6.BorderLeftWidth = 1;
            this.sum6.BorderRightColor = System.Drawing.Color.Black;
            this.sum6.BorderTopColor = System.Drawing.Color.Black;
            this.sum6.Content = "";
            this.sum6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum6.Format = "#,##0.00";
            this.sum6.Location = new System.Drawing.Point(611, 0);
            this.sum6.Margin = new System.Windows.Forms.Padding(0);
            this.sum6.ShrinkWhenHidden = false;
            this.sum6.Size = new System.Drawing.Size(60, 19);
            this.sum6.TabIndex = 9;
            this.sum6.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum6_GetValue);
            // 
            // sum5
            // 
            this.sum5.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum5.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum5.BackColor = System.Drawing.Color.White;
            this.sum5.BorderBottomColor = System.Drawing.Color.Black;
            this.sum5.BorderBottomWidth = 1;
            this.sum5.BorderLeftColor = System.Drawing.Color.Black;
            this.sum5.BorderLeftWidth = 1;
            this.sum5.BorderRightColor = System.Drawing.Color.Black;
            this.sum5.BorderTopColor = System.Drawing.Color.Black;
            this.sum5.Content = "";
            this.sum5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum5.Format = "#,##0.00";
            this.sum5.Location = new System.Drawing.Point(551, 0);
            this.sum5.Margin = new System.Windows.Forms.Padding(0);
            this.sum5.ShrinkWhenHidden = false;
            this.sum5.Size = new System.Drawing.Size(60, 19);
            this.sum5.TabIndex = 9;
            this.sum5.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum5_GetValue);
            // 
            // sum10
            // 
            this.sum10.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum10.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum10.BackColor = System.Drawing.Color.White;
            this.sum10.BorderBottomColor = System.Drawing.Color.Black;
            this.sum10.BorderBottomWidth = 1;
            this.sum10.BorderLeftColor = System.Drawing.Color.Black;
            this.sum10.BorderLeftWidth = 1;
            this.sum10.BorderRightColor = System.Drawing.Color.Black;
            this.sum10.BorderTopColor = System.Drawing.Color.Black;
            this.sum10.Content = "";
            this.sum10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum10.Format = "#,##0.00";
            this.sum10.Location = new System.Drawing.Point(851, 0);
            this.sum10.Margin = new System.Windows.Forms.Padding(0);
            this.sum10.ShrinkWhenHidden = false;
            this.sum10.Size = new System.Drawing.Size(60, 19);
            this.sum10.TabIndex = 9;
            this.sum10.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum10_GetValue);
            // 
            // sum1
            // 
            this.sum1.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum1.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum1.BackColor = System.Drawing.Color.White;
            this.sum1.BorderBottomColor = System.Drawing.Color.Black;
            this.sum1.BorderBottomWidth = 1;
            this.sum1.BorderLeftColor = System.Drawing.Color.Black;
            this.sum1.BorderLeftWidth = 1;
            this.sum1.BorderRightColor = System.Drawing.Color.Black;
            this.sum1.BorderTopColor = System.Drawing.Color.Black;
            this.sum1.Content = "";
            this.sum1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum1.Format = "#,##0.00";
            this.sum1.Location = new System.Drawing.Point(311, 0);
            this.sum1.Margin = new System.Windows.Forms.Padding(0);
            this.sum1.ShrinkWhenHidden = false;
            this.sum1.Size = new System.Drawing.Size(60, 19);
            this.sum1.TabIndex = 9;
            this.sum1.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum1_GetValue);
            // 
            // sum3
            // 
            this.sum3.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum3.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum3.BackColor = System.Drawing.Color.White;
            this.sum3.BorderBottomColor = System.Drawing.Color.Black;
            this.sum3.BorderBottomWidth = 1;
            this.sum3.BorderLeftColor = System.Drawing.Color.Black;
            this.sum3.BorderLeftWidth = 1;
            this.sum3.BorderRightColor = System.Drawing.Color.Black;
            this.sum3.BorderTopColor = System.Drawing.Color.Black;
            this.sum3.Content = "";
            this.sum3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum3.Format = "#,##0.00";
            this.sum3.Location = new System.Drawing.Point(431, 0);
            this.sum3.Margin = new System.Windows.Forms.Padding(0);
            this.sum3.ShrinkWhenHidden = false;
            this.sum3.Size = new System.Drawing.Size(60, 19);
            this.sum3.TabIndex = 9;
            this.sum3.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum3_GetValue);
            // 
            // sumBZ
            // 
            this.sumBZ.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sumBZ.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sumBZ.BackColor = System.Drawing.Color.White;
            this.sumBZ.BorderBottomColor = System.Drawing.Color.Black;
            this.sumBZ.BorderBottomWidth = 1;
            this.sumBZ.BorderLeftColor = System.Drawing.Color.Black;
            this.sumBZ.BorderLeftWidth = 1;
            this.sumBZ.BorderRightColor = System.Drawing.Color.Black;
            this.sumBZ.BorderRightWidth = 1;
            this.sumBZ.BorderTopColor = System.Drawing.Color.Black;
            this.sumBZ.Content = "";
            this.sumBZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sumBZ.Format = "#,##0.00";
            this.sumBZ.Location = new System.Drawing.Point(1099, 0);
            this.sumBZ.Margin = new System.Windows.Forms.Padding(0);
            this.sumBZ.ShrinkWhenHidden = false;
            this.sumBZ.Size = new System.Drawing.Size(70, 19);
            this.sumBZ.TabIndex = 9;
            this.sumBZ.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sumBZ_GetValue);
            // 
            // sum7
            // 
            this.sum7.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum7.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum7.BackColor = System.Drawing.Color.White;
            this.sum7.BorderBottomColor = System.Drawing.Color.Black;
            this.sum7.BorderBottomWidth = 1;
            this.sum7.BorderLeftColor = System.Drawing.Color.Black;
            this.sum7.BorderLeftWidth = 1;
            this.sum7.BorderRightColor = System.Drawing.Color.Black;
            this.sum7.BorderTopColor = System.Drawing.Color.Black;
            this.sum7.Content = "";
            this.sum7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum7.Format = "#,##0.00";
            this.sum7.Location = new System.Drawing.Point(671, 0);
            this.sum7.Margin = new System.Windows.Forms.Padding(0);
            this.sum7.ShrinkWhenHidden = false;
            this.sum7.Size = new System.Drawing.Size(60, 19);
            this.sum7.TabIndex = 9;
            this.sum7.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum7_GetValue);
            // 
            // sumBO
            // 
            this.sumBO.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sumBO.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sumBO.BackColor = System.Drawing.Color.White;
            this.sumBO.BorderBottomColor = System.Drawing.Color.Black;
            this.sumBO.BorderBottomWidth = 1;
            this.sumBO.BorderLeftColor = System.Drawing.Color.Black;
            this.sumBO.BorderLeftWidth = 1;
            this.sumBO.BorderRightColor = System.Drawing.Color.Black;
            this.sumBO.BorderTopColor = System.Drawing.Color.Black;
            this.sumBO.Content = "";
            this.sumBO.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sumBO.Format = "#,##0.00";
            this.sumBO.Location = new System.Drawing.Point(231, 0);
            this.sumBO.Margin = new System.Windows.Forms.Padding(0);
            this.sumBO.ShrinkWhenHidden = false;
            this.sumBO.Size = new System.Drawing.Size(80, 19);
            this.sumBO.TabIndex = 9;
            this.sumBO.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sumBO_GetValue);
            // 
            // sum11
            // 
            this.sum11.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum11.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum11.BackColor = System.Drawing.Color.White;
            this.sum11.BorderBottomColor = System.Drawing.Color.Black;
            this.sum11.BorderBottomWidth = 1;
            this.sum11.BorderLeftColor = System.Drawing.Color.Black;
            this.sum11.BorderLeftWidth = 1;
            this.sum11.BorderRightColor = System.Drawing.Color.Black;
            this.sum11.BorderTopColor = System.Drawing.Color.Black;
            this.sum11.Content = "";
            this.sum11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum11.Format = "#,##0.00";
            this.sum11.Location = new System.Drawing.Point(911, 0);
            this.sum11.Margin = new System.Windows.Forms.Padding(0);
            this.sum11.ShrinkWhenHidden = false;
            this.sum11.Size = new System.Drawing.Size(60, 19);
            this.sum11.TabIndex = 9;
            this.sum11.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum11_GetValue);
            // 
            // sum4
            // 
            this.sum4.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum4.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum4.BackColor = System.Drawing.Color.White;
            this.sum4.BorderBottomColor = System.Drawing.Color.Black;
            this.sum4.BorderBottomWidth = 1;
            this.sum4.BorderLeftColor = System.Drawing.Color.Black;
            this.sum4.BorderLeftWidth = 1;
            this.sum4.BorderRightColor = System.Drawing.Color.Black;
            this.sum4.BorderTopColor = System.Drawing.Color.Black;
            this.sum4.Content = "";
            this.sum4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum4.Format = "#,##0.00";
            this.sum4.Location = new System.Drawing.Point(491, 0);
            this.sum4.Margin = new System.Windows.Forms.Padding(0);
            this.sum4.ShrinkWhenHidden = false;
            this.sum4.Size = new System.Drawing.Size(60, 19);
            this.sum4.TabIndex = 9;
            this.sum4.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum4_GetValue);
            // 
            // sum8
            // 
            this.sum8.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum8.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum8.BackColor = System.Drawing.Color.White;
            this.sum8.BorderBottomColor = System.Drawing.Color.Black;
            this.sum8.BorderBottomWidth = 1;
            this.sum8.BorderLeftColor = System.Drawing.Color.Black;
            this.sum8.BorderLeftWidth = 1;
            this.sum8.BorderRightColor = System.Drawing.Color.Black;
            this.sum8.BorderTopColor = System.Drawing.Color.Black;
            this.sum8.Content = "";
            this.sum8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum8.Format = "#,##0.00";
            this.sum8.Location = new System.Drawing.Point(731, 0);
            this.sum8.Margin = new System.Windows.Forms.Padding(0);
            this.sum8.ShrinkWhenHidden = false;
            this.sum8.Size = new System.Drawing.Size(60, 19);
            this.sum8.TabIndex = 9;
            this.sum8.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum8_GetValue);
            // 
            // sum12
            // 
            this.sum12.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum12.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum12.BackColor = System.Drawing.Color.White;
            this.sum12.BorderBottomColor = System.Drawing.Color.Black;
            this.sum12.BorderBottomWidth = 1;
            this.sum12.BorderLeftColor = System.Drawing.Color.Black;
            this.sum12.BorderLeftWidth = 1;
            this.sum12.BorderRightColor = System.Drawing.Color.Black;
            this.sum12.BorderTopColor = System.Drawing.Color.Black;
            this.sum12.Content = "";
            this.sum12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum12.Format = "#,##0.00";
            this.sum12.Location = new System.Drawing.Point(971, 0);
            this.sum12.Margin = new System.Windows.Forms.Padding(0);
            this.sum12.ShrinkWhenHidden = false;
            this.sum12.Size = new System.Drawing.Size(60, 19);
            this.sum12.TabIndex = 9;
            this.sum12.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum12_GetValue);
            // 
            // textField21
            // 
            this.textField21.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField21.BackColor = System.Drawing.Color.LightGray;
            this.textField21.BorderBottomColor = System.Drawing.Color.Black;
            this.textField21.BorderLeftColor = System.Drawing.Color.Black;
            this.textField21.BorderLeftWidth = 1;
            this.textField21.BorderRightColor = System.Drawing.Color.Black;
            this.textField21.BorderTopColor = System.Drawing.Color.Black;
            this.textField21.BorderTopWidth = 1;
            this.textField21.Content = "Suma";
            this.textField21.Format = null;
            this.textField21.Location = new System.Drawing.Point(1028, 0);
            this.textField21.Margin = new System.Windows.Forms.Padding(0);
            this.textField21.ShrinkWhenHidden = false;
            this.textField21.Size = new System.Drawing.Size(71, 19);
            this.textField21.TabIndex = 9;
            // 
            // textField36
            // 
            this.textField36.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField36.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textField36.BackColor = System.Drawing.Color.White;
            this.textField36.BorderBottomColor = System.Drawing.Color.Black;
            this.textField36.BorderLeftColor = System.Drawing.Color.Black;
            this.textField36.BorderLeftWidth = 1;
            this.textField36.BorderRightColor = System.Drawing.Color.Black;
            this.textField36.BorderTopColor = System.Drawing.Color.Black;
            this.textField36.BorderTopWidth = 1;
            this.textField36.Content = "";
            this.textField36.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Suma", true));
            this.textField36.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.textField36.Format = "#,##0.00";
            this.textField36.Location = new System.Drawing.Point(1028, 0);
            this.textField36.Margin = new System.Windows.Forms.Padding(0);
            this.textField36.ShrinkWhenHidden = false;
            this.textField36.Size = new System.Drawing.Size(71, 19);
            this.textField36.TabIndex = 9;
            // 
            // sum
            // 
            this.sum.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.sum.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.sum.BackColor = System.Drawing.Color.White;
            this.sum.BorderBottomColor = System.Drawing.Color.Black;
            this.sum.BorderBottomWidth = 1;
            this.sum.BorderLeftColor = System.Drawing.Color.Black;
            this.sum.BorderLeftWidth = 1;
            this.sum.BorderRightColor = System.Drawing.Color.Black;
            this.sum.BorderTopColor = System.Drawing.Color.Black;
            this.sum.Content = "";
            this.sum.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.sum.Format = "#,##0.00";
            this.sum.Location = new System.Drawing.Point(1028, 0);
            this.sum.Margin = new System.Windows.Forms.Padding(0);
            this.sum.ShrinkWhenHidden = false;
            this.sum.Size = new System.Drawing.Size(71, 19);
            this.sum.TabIndex = 9;
            this.sum.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.sum_GetValue);
            // 
            // TabelaAmortyzacji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.Landscape = true;
            this.Name = "TabelaAmortyzacji";
            this.Size = new System.Drawing.Size(1169, 350);
            this.printHeader.ResumeLayout(false);
            this.tableHeader.ResumeLayout(false);
            this.dataRow.ResumeLayout(false);
            this.tableFooter.ResumeLayout(false);
            this.printFooter.ResumeLayout(false);
            this.pageFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
