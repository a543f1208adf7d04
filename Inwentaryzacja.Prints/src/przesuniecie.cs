/*
 * Prints one asset relocation as a page: a title built from the change time, a header row with the
 * asset's code, name, quantity and value, and one data row pairing the previous and current
 * location. The caller sets Zmiana before printing. GetDataSource then feeds that single record to
 * the rows, and fldTytul_GetValue reads its Czas for the title.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.Print;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.Prints
{
    public class Przesuniecie : Page
    {
        private SrodekTrwalyZmiana zmiana;

        /// <summary>
        /// Must be set before the page is printed, because both the data source and the title
        /// handler read it.
        /// </summary>
        public SrodekTrwalyZmiana Zmiana
        {
            get { return zmiana; }
            set { zmiana = value; }
        }  // Zmiana

        #region Rzeczy wizualne

        protected IContainer components;
        private TextField fldLokalizacjaPost;
        private TextField textField2;
        private TextField fldTytul;
        private TextField fldLokalizacjaPre;
        private TextField fldWartoscH;
        private TextField fldIloscH;
        private TextField fldNazwaH;
        private TextField fldKodH;
        private TextField textField7;
        private TextField textField11;
        private TextField textField8;
        private TextField textField10;
        private TextField textField9;

        #endregion

        private TextField fldStopka;

        public Przesuniecie()
        {
            // Runs first because the fields given localized captions below are created here.
            InitializeComponent();
            this.fldTytul.Content = Locale.Current.Assets_Header;
            this.fldKodH.Content = Locale.Current.Asset_Code;
            this.fldNazwaH.Content = Locale.Current.Asset_Name;
            this.fldIloscH.Content = Locale.Current.Asset_Quantity;
            this.fldWartoscH.Content = Locale.Current.Asset_Value;
            this.fldLokalizacjaPre.Content = Locale.Current.Move_Previous;
            this.fldLokalizacjaPost.Content = Locale.Current.Move_Current;
            this.fldStopka.Content = Locale.Current.Print_Footer;
            // Replaces the fixed "#,##0.00" format set in InitializeComponent with the module's
            // amount format.
            this.textField8.Format = Modules.Current.FormatKwot;
        } // Przesuniecie


        public override System.Collections.Generic.ICollection<IRow> GetDataSource(IPersistence p, IRow parent)
        {
            // Always a one-element collection, so the data row prints exactly once.
            return new IRow[] {zmiana};
        } // GetDataSource

        #region Handlers

        private string fldTytul_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent)
        {
            // Fills the Move_Header pattern with the change time. The GetValue subscription in
            // InitializeComponent routes here.
            return Expanders.F(Locale.Current.Move_Header, zmiana.Czas);
        } // fldTytul_GetValue

        #endregion

        #region Komponenty

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        } // Dispose

        /// <summary>
        /// textField7 and textField2 bind to Poprzednio and Teraz of the row source, while the
        /// value fields in the header bind to Kod, Nazwa, Ilosc and Wartosc of the header source.
        /// </summary>
        protected void InitializeComponent()
        {
            this.fldTytul = new TextField();
            this.fldKodH = new TextField();
            this.fldNazwaH = new TextField();
            this.fldIloscH = new TextField();
            this.fldWartoscH = new TextField();
            this.fldLokalizacjaPre = new TextField();
            this.textField7 = new TextField();
            this.textField8 = new TextField();
            this.textField9 = new TextField();
            this.textField10 = new TextField();
            this.textField11 = new TextField();
            this.fldLokalizacjaPost = new TextField();
            this.textField2 = new TextField();
            this.fldStopka = new TextField();
            this.printHeader.SuspendLayout();
            this.dataRow.SuspendLayout();
            this.pageFooter.SuspendLayout();
            ((ISupportInitialize)(this.sourceHeader)).BeginInit();
            ((ISupportInitialize)(this.sourceRow)).BeginInit();
            SuspendLayout();
            // 
            // printHeader
            // 
            this.printHeader.AutoShrink = true;
            this.printHeader.Controls.Add(this.fldTytul);
            this.printHeader.Controls.Add(this.textField11);
            this.printHeader.Controls.Add(this.textField8);
            this.printHeader.Controls.Add(this.fldWartoscH);
            this.printHeader.Controls.Add(this.textField10);
            this.printHeader.Controls.Add(this.fldKodH);
            this.printHeader.Controls.Add(this.textField9);
            this.printHeader.Controls.Add(this.fldIloscH);
            this.printHeader.Controls.Add(this.fldNazwaH);
            this.printHeader.Size = new System.Drawing.Size(743, 129);
            // 
            // pageHeader
            // 
            this.pageHeader.Size = new System.Drawing.Size(743, 50);
            // 
            // tableHeader
            // 
            this.tableHeader.AutoShrink = true;
            this.tableHeader.Location = new System.Drawing.Point(0, 179);
            this.tableHeader.Size = new System.Drawing.Size(743, 10);
            // 
            // dataRow
            // 
            this.dataRow.Controls.Add(this.fldLokalizacjaPost);
            this.dataRow.Controls.Add(this.fldLokalizacjaPre);
            this.dataRow.Controls.Add(this.textField2);
            this.dataRow.Controls.Add(this.textField7);
            this.dataRow.Location = new System.Drawing.Point(0, 189);
            this.dataRow.Size = new System.Drawing.Size(743, 100);
            // 
            // tableFooter
            // 
            this.tableFooter.Location = new System.Drawing.Point(0, 289);
            this.tableFooter.Size = new System.Drawing.Size(743, 62);
            // 
            // printFooter
            // 
            this.printFooter.Location = new System.Drawing.Point(0, 351);
            this.printFooter.Size = new System.Drawing.Size(743, 50);
            // 
            // pageFooter
            // 
            this.pageFooter.AutoShrink = true;
            this.pageFooter.Controls.Add(this.fldStopka);
            this.pageFooter.Location = new System.Drawing.Point(0, 401);
            this.pageFooter.Size = new System.Drawing.Size(743, 50);
            // 
            // sourceHeader
            // 
            this.sourceHeader.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwaly);
            this.sourceHeader.RowType = typeof(Inwentaryzacja.DB.SrodekTrwaly);
            // 
            // sourceRow
            // 
            this.sourceRow.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwalyZmiana);
            this.sourceRow.RowType = typeof(Inwentaryzacja.DB.SrodekTrwalyZmiana);
            // 
            // fldTytul
            // 
            this.fldTytul.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldTytul.Attach = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.fldTytul.BackColor = System.Drawing.Color.Transparent;
            this.fldTytul.BorderBottomColor = System.Drawing.Color.Black;
            this.fldTytul.BorderLeftColor = System.Drawing.Color.Black;
            this.fldTytul.BorderRightColor = System.Drawing.Color.Black;
            this.fldTytul.BorderTopColor = System.Drawing.Color.Black;
            this.fldTytul.Content = "";
            this.fldTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldTytul.Format = null;
            this.fldTytul.Location = new System.Drawing.Point(29, 0);
            this.fldTytul.Margin = new System.Windows.Forms.Padding(0);
            this.fldTytul.ShrinkWhenHidden = false;
            this.fldTytul.Size = new System.Drawing.Size(679, 50);
            this.fldTytul.TabIndex = 0;
            this.fldTytul.GetValue += new GetValueEvent(this.fldTytul_GetValue);
            // 
            // fldKodH
            // 
            this.fldKodH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldKodH.Attach = AnchorStyles.None;
            this.fldKodH.BackColor = System.Drawing.Color.LightGray;
            this.fldKodH.BorderBottomColor = System.Drawing.Color.Black;
            this.fldKodH.BorderBottomWidth = 1;
            this.fldKodH.BorderLeftColor = System.Drawing.Color.Black;
            this.fldKodH.BorderLeftWidth = 1;
            this.fldKodH.BorderRightColor = System.Drawing.Color.Black;
            this.fldKodH.BorderRightWidth = 1;
            this.fldKodH.BorderTopColor = System.Drawing.Color.Black;
            this.fldKodH.BorderTopWidth = 1;
            this.fldKodH.Content = "";
            this.fldKodH.ForeColor = System.Drawing.Color.Black;
            this.fldKodH.Format = null;
            this.fldKodH.Location = new System.Drawing.Point(29, 50);
            this.fldKodH.Margin = new System.Windows.Forms.Padding(0);
            this.fldKodH.ShrinkWhenHidden = false;
            this.fldKodH.Size = new System.Drawing.Size(108, 20);
            this.fldKodH.TabIndex = 4;
            // 
            // fldNazwaH
            // 
            this.fldNazwaH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldNazwaH.Attach = AnchorStyles.None;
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
            this.fldNazwaH.Location = new System.Drawing.Point(137, 50);
            this.fldNazwaH.Margin = new System.Windows.Forms.Padding(0);
            this.fldNazwaH.ShrinkWhenHidden = false;
            this.fldNazwaH.Size = new System.Drawing.Size(324, 20);
            this.fldNazwaH.TabIndex = 3;
            // 
            // fldIloscH
            // 
            this.fldIloscH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldIloscH.Attach = AnchorStyles.None;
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
            this.fldIloscH.Location = new System.Drawing.Point(461, 50);
            this.fldIloscH.Margin = new System.Windows.Forms.Padding(0);
            this.fldIloscH.ShrinkWhenHidden = false;
            this.fldIloscH.Size = new System.Drawing.Size(124, 20);
            this.fldIloscH.TabIndex = 2;
            // 
            // fldWartoscH
            // 
            this.fldWartoscH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldWartoscH.Attach = AnchorStyles.None;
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
            this.fldWartoscH.Location = new System.Drawing.Point(585, 50);
            this.fldWartoscH.Margin = new System.Windows.Forms.Padding(0);
            this.fldWartoscH.ShrinkWhenHidden = false;
            this.fldWartoscH.Size = new System.Drawing.Size(123, 20);
            this.fldWartoscH.TabIndex = 1;
            // 
            // fldLokalizacjaPre
            // 
            this.fldLokalizacjaPre.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldLokalizacjaPre.Attach = AnchorStyles.None;
            this.fldLokalizacjaPre.BackColor = System.Drawing.Color.LightGray;
            this.fldLokalizacjaPre.BorderBottomColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPre.BorderBottomWidth = 1;
            this.fldLokalizacjaPre.BorderLeftColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPre.BorderRightColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPre.BorderRightWidth = 1;
            this.fldLokalizacjaPre.BorderTopColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPre.Content = "";
            this.fldLokalizacjaPre.ForeColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPre.Format = null;
            this.fldLokalizacjaPre.Location = new System.Drawing.Point(29, 0);
            this.fldLokalizacjaPre.Margin = new System.Windows.Forms.Padding(0);
            this.fldLokalizacjaPre.ShrinkWhenHidden = false;
            this.fldLokalizacjaPre.Size = new System.Drawing.Size(342, 20);
            this.fldLokalizacjaPre.TabIndex = 0;
            // 
            // textField7
            // 
            this.textField7.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField7.Attach = AnchorStyles.Bottom;
            this.textField7.BackColor = System.Drawing.Color.Transparent;
            this.textField7.BorderBottomColor = System.Drawing.Color.Black;
            this.textField7.BorderBottomWidth = 1;
            this.textField7.BorderLeftColor = System.Drawing.Color.Black;
            this.textField7.BorderLeftWidth = 1;
            this.textField7.BorderRightColor = System.Drawing.Color.Black;
            this.textField7.BorderRightWidth = 1;
            this.textField7.BorderTopColor = System.Drawing.Color.Black;
            this.textField7.Content = "";
            this.textField7.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Poprzednio", true));
            this.textField7.Format = null;
            this.textField7.Location = new System.Drawing.Point(29, 20);
            this.textField7.Margin = new System.Windows.Forms.Padding(0);
            this.textField7.ShrinkWhenHidden = false;
            this.textField7.Size = new System.Drawing.Size(342, 55);
            this.textField7.TabIndex = 0;
            // 
            // textField8
            // 
            this.textField8.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField8.Attach = AnchorStyles.None;
            this.textField8.BackColor = System.Drawing.Color.Transparent;
            this.textField8.BorderBottomColor = System.Drawing.Color.Black;
            this.textField8.BorderBottomWidth = 1;
            this.textField8.BorderLeftColor = System.Drawing.Color.Black;
            this.textField8.BorderRightColor = System.Drawing.Color.Black;
            this.textField8.BorderRightWidth = 1;
            this.textField8.BorderTopColor = System.Drawing.Color.Black;
            this.textField8.Content = "";
            this.textField8.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceHeader, "Wartosc", true));
            this.textField8.Format = "#,##0.00";
            this.textField8.Location = new System.Drawing.Point(585, 70);
            this.textField8.Margin = new System.Windows.Forms.Padding(0);
            this.textField8.ShrinkWhenHidden = false;
            this.textField8.Size = new System.Drawing.Size(123, 51);
            this.textField8.TabIndex = 2;
            // 
            // textField9
            // 
            this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField9.Attach = AnchorStyles.None;
            this.textField9.BackColor = System.Drawing.Color.Transparent;
            this.textField9.BorderBottomColor = System.Drawing.Color.Black;
            this.textField9.BorderBottomWidth = 1;
            this.textField9.BorderLeftColor = System.Drawing.Color.Black;
            this.textField9.BorderRightColor = System.Drawing.Color.Black;
            this.textField9.BorderRightWidth = 1;
            this.textField9.BorderTopColor = System.Drawing.Color.Black;
            this.textField9.Content = "Ilość";
            this.textField9.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceHeader, "Ilosc", true));
            this.textField9.Format = null;
            this.textField9.Location = new System.Drawing.Point(461, 70);
            this.textField9.Margin = new System.Windows.Forms.Padding(0);
            this.textField9.ShrinkWhenHidden = false;
            this.textField9.Size = new System.Drawing.Size(124, 51);
            this.textField9.TabIndex = 4;
            // 
            // textField10
            // 
            this.textField10.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField10.Attach = AnchorStyles.None;
            this.textField10.BackColor = System.Drawing.Color.Transparent;
            this.textField10.BorderBottomColor = System.Drawing.Color.Black;
            this.textField10.BorderBottomWidth = 1;
            this.textField10.BorderLeftColor = System.Drawing.Color.Black;
            this.textField10.BorderRightColor = System.Drawing.Color.Black;
            this.textField10.BorderRightWidth = 1;
            this.textField10.BorderTopColor = System.Drawing.Color.Black;
            this.textField10.Content = "Nazwa";
            this.textField10.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceHeader, "Nazwa", true));
            this.textField10.Format = null;
            this.textField10.Location = new System.Drawing.Point(137, 70);
            this.textField10.Margin = new System.Windows.Forms.Padding(0);
            this.textField10.ShrinkWhenHidden = false;
            this.textField10.Size = new System.Drawing.Size(324, 51);
            this.textField10.TabIndex = 3;
            // 
            // textField11
            // 
            this.textField11.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField11.Attach = AnchorStyles.None;
            this.textField11.BackColor = System.Drawing.Color.Transparent;
            this.textField11.BorderBottomColor = System.Drawing.Color.Black;
            this.textField11.BorderBottomWidth = 1;
            this.textField11.BorderLeftColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftWidth = 1;
            this.textField11.BorderRightColor = System.Drawing.Color.Black;
            this.textField11.BorderRightWidth = 1;
            this.textField11.BorderTopColor = System.Drawing.Color.Black;
            this.textField11.Content = "Kod";
            this.textField11.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceHeader, "Kod", true));
            this.textField11.Format = null;
            this.textField11.Location = new System.Drawing.Point(29, 70);
            this.textField11.Margin = new System.Windows.Forms.Padding(0);
            this.textField11.ShrinkWhenHidden = false;
            this.textField11.Size = new System.Drawing.Size(108, 51);
            this.textField11.TabIndex = 1;
            // 
            // fldLokalizacjaPost
            // 
            this.fldLokalizacjaPost.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldLokalizacjaPost.Attach = AnchorStyles.None;
            this.fldLokalizacjaPost.BackColor = System.Drawing.Color.LightGray;
            this.fldLokalizacjaPost.BorderBottomColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPost.BorderBottomWidth = 1;
            this.fldLokalizacjaPost.BorderLeftColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPost.BorderRightColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPost.BorderRightWidth = 1;
            this.fldLokalizacjaPost.BorderTopColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPost.Content = "";
            this.fldLokalizacjaPost.ForeColor = System.Drawing.Color.Black;
            this.fldLokalizacjaPost.Format = null;
            this.fldLokalizacjaPost.Location = new System.Drawing.Point(371, 0);
            this.fldLokalizacjaPost.Margin = new System.Windows.Forms.Padding(0);
            this.fldLokalizacjaPost.ShrinkWhenHidden = false;
            this.fldLokalizacjaPost.Size = new System.Drawing.Size(337, 20);
            this.fldLokalizacjaPost.TabIndex = 6;
            // 
            // textField2
            // 
            this.textField2.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField2.Attach = AnchorStyles.Bottom;
            this.textField2.BackColor = System.Drawing.Color.Transparent;
            this.textField2.BorderBottomColor = System.Drawing.Color.Black;
            this.textField2.BorderBottomWidth = 1;
            this.textField2.BorderLeftColor = System.Drawing.Color.Black;
            this.textField2.BorderRightColor = System.Drawing.Color.Black;
            this.textField2.BorderRightWidth = 1;
            this.textField2.BorderTopColor = System.Drawing.Color.Black;
            this.textField2.Content = "";
            this.textField2.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Teraz", true));
            this.textField2.Format = null;
            this.textField2.Location = new System.Drawing.Point(371, 20);
            this.textField2.Margin = new System.Windows.Forms.Padding(0);
            this.textField2.ShrinkWhenHidden = false;
            this.textField2.Size = new System.Drawing.Size(337, 55);
            this.textField2.TabIndex = 5;
            // 
            // fldStopka
            // 
            this.fldStopka.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldStopka.Attach = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            this.fldStopka.BackColor = System.Drawing.Color.Transparent;
            this.fldStopka.BorderBottomColor = System.Drawing.Color.Black;
            this.fldStopka.BorderLeftColor = System.Drawing.Color.Black;
            this.fldStopka.BorderRightColor = System.Drawing.Color.Black;
            this.fldStopka.BorderTopColor = System.Drawing.Color.Black;
            this.fldStopka.Content = null;
            this.fldStopka.Format = null;
            this.fldStopka.Location = new System.Drawing.Point(29, 0);
            this.fldStopka.Margin = new System.Windows.Forms.Padding(0);
            this.fldStopka.ShrinkWhenHidden = false;
            this.fldStopka.Size = new System.Drawing.Size(679, 25);
            this.fldStopka.TabIndex = 1;
            // 
            // Przesuniecie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Przesuniecie";
            this.Size = new System.Drawing.Size(743, 451);
            this.printHeader.ResumeLayout(false);
            this.dataRow.ResumeLayout(false);
            this.pageFooter.ResumeLayout(false);
            ((ISupportInitialize)(this.sourceHeader)).EndInit();
            ((ISupportInitialize)(this.sourceRow)).EndInit();
            this.ResumeLayout(false);
        } // InitializeComponent

        #endregion
    } // class Przesuniecie
} // namespace Inwentaryzacja.Prints
