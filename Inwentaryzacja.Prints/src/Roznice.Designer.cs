namespace Inwentaryzacja.Prints
{
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    using Dorvetec;
    using System.Collections.Generic;
    using Dorvetec.ServiceProvider;
    using System.Runtime.CompilerServices;
    using Expanders = Dorvetec.ServiceProvider.Expanders;
    using System.ComponentModel;

    /// <summary>
    /// Lista różnic
    /// </summary>
    public partial class Roznice : Dorvetec.Print.Page
    {
        /// <summary>
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        protected void InitializeComponent()
        {
            this.fldTytul = new Dorvetec.Print.TextField();
            this.fldKodH = new Dorvetec.Print.TextField();
            this.fldNazwaH = new Dorvetec.Print.TextField();
            this.fldBazaH = new Dorvetec.Print.TextField();
            this.fldSpisH = new Dorvetec.Print.TextField();
            this.fldLokalizacjaH = new Dorvetec.Print.TextField();
            this.textField7 = new Dorvetec.Print.TextField();
            this.textField8 = new Dorvetec.Print.TextField();
            this.textField9 = new Dorvetec.Print.TextField();
            this.textField10 = new Dorvetec.Print.TextField();
            this.textField11 = new Dorvetec.Print.TextField();
            this.fldKoniec = new Dorvetec.Print.TextField();
            this.fldRoznicaH = new Dorvetec.Print.TextField();
            this.textField2 = new Dorvetec.Print.TextField();
            this.textField1 = new Dorvetec.Print.TextField();
            this.textField3 = new Dorvetec.Print.TextField();
            this.fldStopka = new Dorvetec.Print.TextField();
            this.fldStrona = new Dorvetec.Print.TextField();
            this.textField4 = new Dorvetec.Print.TextField();
            this.fldRazemBaza = new Dorvetec.Print.TextField();
            this.fldRazemSpis = new Dorvetec.Print.TextField();
            this.fldRazemRoznica = new Dorvetec.Print.TextField();
            this.fldRazemWartosc = new Dorvetec.Print.TextField();
            this.textField5 = new Dorvetec.Print.TextField();
            this.printHeader.SuspendLayout();
            this.tableHeader.SuspendLayout();
            this.dataRow.SuspendLayout();
            this.printFooter.SuspendLayout();
            this.pageFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
            base.SuspendLayout();
            // 
            // printHeader
            // 
            this.printHeader.Controls.Add(this.fldTytul);
            this.printHeader.Size = new System.Drawing.Size(709, 50);
            this.printHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.printHeader_SectionBound);
            // 
            // pageHeader
            // 
            this.pageHeader.Size = new System.Drawing.Size(709, 50);
            // 
            // tableHeader
            // 
            this.tableHeader.AutoShrink = true;
            this.tableHeader.Controls.Add(this.textField1);
            this.tableHeader.Controls.Add(this.fldRoznicaH);
            this.tableHeader.Controls.Add(this.fldLokalizacjaH);
            this.tableHeader.Controls.Add(this.fldSpisH);
            this.tableHeader.Controls.Add(this.fldBazaH);
            this.tableHeader.Controls.Add(this.fldNazwaH);
            this.tableHeader.Controls.Add(this.fldKodH);
            this.tableHeader.Size = new System.Drawing.Size(709, 50);
            this.tableHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.tableHeader_SectionBound);
            // 
            // dataRow
            // 
            this.dataRow.Controls.Add(this.textField3);
            this.dataRow.Controls.Add(this.textField2);
            this.dataRow.Controls.Add(this.textField7);
            this.dataRow.Controls.Add(this.textField11);
            this.dataRow.Controls.Add(this.textField8);
            this.dataRow.Controls.Add(this.textField10);
            this.dataRow.Controls.Add(this.textField9);
            this.dataRow.Size = new System.Drawing.Size(709, 67);
            // 
            // tableFooter
            // 
            this.tableFooter.AutoShrink = true;
            this.tableFooter.Location = new System.Drawing.Point(0, 217);
            this.tableFooter.Size = new System.Drawing.Size(709, 20);
            // 
            // printFooter
            // 
            this.printFooter.Controls.Add(this.fldRazemWartosc);
            this.printFooter.Controls.Add(this.fldKoniec);
            this.printFooter.Controls.Add(this.fldRazemRoznica);
            this.printFooter.Controls.Add(this.textField5);
            this.printFooter.Controls.Add(this.textField4);
            this.printFooter.Controls.Add(this.fldRazemBaza);
            this.printFooter.Controls.Add(this.fldRazemSpis);
            this.printFooter.Location = new System.Drawing.Point(0, 237);
            this.printFooter.Size = new System.Drawing.Size(709, 52);
            // 
            // pageFooter
            // 
            this.pageFooter.AutoShrink = true;
            this.pageFooter.Controls.Add(this.fldStopka);
            this.pageFooter.Controls.Add(this.fldStrona);
            this.pageFooter.Location = new System.Drawing.Point(0, 289);
            this.pageFooter.Size = new System.Drawing.Size(709, 61);
            // 
            // sourceRow
            // 
            this.sourceRow.DataSource = typeof(Inwentaryzacja.DB.SrodekTrwaly);
            // 
            // fldTytul
            // 
            this.fldTytul.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldTytul.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fldTytul.BackColor = System.Drawing.Color.Transparent;
            this.fldTytul.BorderBottomColor = System.Drawing.Color.Black;
            this.fldTytul.BorderLeftColor = System.Drawing.Color.Black;
            this.fldTytul.BorderRightColor = System.Drawing.Color.Black;
            this.fldTytul.BorderTopColor = System.Drawing.Color.Black;
            this.fldTytul.Content = "";
            this.fldTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldTytul.Format = null;
            this.fldTytul.Location = new System.Drawing.Point(0, 0);
            this.fldTytul.Margin = new System.Windows.Forms.Padding(0);
            this.fldTytul.ShrinkWhenHidden = false;
            this.fldTytul.Size = new System.Drawing.Size(708, 50);
            this.fldTytul.TabIndex = 0;
            // 
            // fldKodH
            // 
            this.fldKodH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.fldKodH.Location = new System.Drawing.Point(0, 0);
            this.fldKodH.Margin = new System.Windows.Forms.Padding(0);
            this.fldKodH.ShrinkWhenHidden = false;
            this.fldKodH.Size = new System.Drawing.Size(108, 20);
            this.fldKodH.TabIndex = 5;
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
            this.fldNazwaH.Location = new System.Drawing.Point(108, 0);
            this.fldNazwaH.Margin = new System.Windows.Forms.Padding(0);
            this.fldNazwaH.ShrinkWhenHidden = false;
            this.fldNazwaH.Size = new System.Drawing.Size(271, 20);
            this.fldNazwaH.TabIndex = 4;
            // 
            // fldBazaH
            // 
            this.fldBazaH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldBazaH.BackColor = System.Drawing.Color.LightGray;
            this.fldBazaH.BorderBottomColor = System.Drawing.Color.Black;
            this.fldBazaH.BorderBottomWidth = 1;
            this.fldBazaH.BorderLeftColor = System.Drawing.Color.Black;
            this.fldBazaH.BorderRightColor = System.Drawing.Color.Black;
            this.fldBazaH.BorderRightWidth = 1;
            this.fldBazaH.BorderTopColor = System.Drawing.Color.Black;
            this.fldBazaH.BorderTopWidth = 1;
            this.fldBazaH.Content = "";
            this.fldBazaH.ForeColor = System.Drawing.Color.Black;
            this.fldBazaH.Format = null;
            this.fldBazaH.Location = new System.Drawing.Point(379, 0);
            this.fldBazaH.Margin = new System.Windows.Forms.Padding(0);
            this.fldBazaH.ShrinkWhenHidden = false;
            this.fldBazaH.Size = new System.Drawing.Size(72, 20);
            this.fldBazaH.TabIndex = 3;
            // 
            // fldSpisH
            // 
            this.fldSpisH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldSpisH.BackColor = System.Drawing.Color.LightGray;
            this.fldSpisH.BorderBottomColor = System.Drawing.Color.Black;
            this.fldSpisH.BorderBottomWidth = 1;
            this.fldSpisH.BorderLeftColor = System.Drawing.Color.Black;
            this.fldSpisH.BorderRightColor = System.Drawing.Color.Black;
            this.fldSpisH.BorderRightWidth = 1;
            this.fldSpisH.BorderTopColor = System.Drawing.Color.Black;
            this.fldSpisH.BorderTopWidth = 1;
            this.fldSpisH.Content = "";
            this.fldSpisH.ForeColor = System.Drawing.Color.Black;
            this.fldSpisH.Format = null;
            this.fldSpisH.Location = new System.Drawing.Point(451, 0);
            this.fldSpisH.Margin = new System.Windows.Forms.Padding(0);
            this.fldSpisH.ShrinkWhenHidden = false;
            this.fldSpisH.Size = new System.Drawing.Size(47, 20);
            this.fldSpisH.TabIndex = 2;
            // 
            // fldLokalizacjaH
            // 
            this.fldLokalizacjaH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldLokalizacjaH.BackColor = System.Drawing.Color.LightGray;
            this.fldLokalizacjaH.BorderBottomColor = System.Drawing.Color.Black;
            this.fldLokalizacjaH.BorderBottomWidth = 1;
            this.fldLokalizacjaH.BorderLeftColor = System.Drawing.Color.Black;
            this.fldLokalizacjaH.BorderRightColor = System.Drawing.Color.Black;
            this.fldLokalizacjaH.BorderRightWidth = 1;
            this.fldLokalizacjaH.BorderTopColor = System.Drawing.Color.Black;
            this.fldLokalizacjaH.BorderTopWidth = 1;
            this.fldLokalizacjaH.Content = "";
            this.fldLokalizacjaH.ForeColor = System.Drawing.Color.Black;
            this.fldLokalizacjaH.Format = null;
            this.fldLokalizacjaH.Location = new System.Drawing.Point(607, 0);
            this.fldLokalizacjaH.Margin = new System.Windows.Forms.Padding(0);
            this.fldLokalizacjaH.ShrinkWhenHidden = false;
            this.fldLokalizacjaH.Size = new System.Drawing.Size(101, 20);
            this.fldLokalizacjaH.TabIndex = 1;
            // 
            // textField7
            // 
            this.textField7.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.textField7.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textField7.BackColor = System.Drawing.Color.Transparent;
            this.textField7.BorderBottomColor = System.Drawing.Color.Black;
            this.textField7.BorderBottomWidth = 1;
            this.textField7.BorderLeftColor = System.Drawing.Color.Black;
            this.textField7.BorderRightColor = System.Drawing.Color.Black;
            this.textField7.BorderRightWidth = 1;
            this.textField7.BorderTopColor = System.Drawing.Color.Black;
            this.textField7.Content = "Lokalizacja";
            this.textField7.DataBindings.Add(
            new System.Windows.Forms.Binding("Content", this.sourceRow, "Lokalizacja", true));
            this.textField7.Format = null;
            this.textField7.Location = new System.Drawing.Point(607, 0);
            this.textField7.Margin = new System.Windows.Forms.Padding(0);
            this.textField7.ShrinkWhenHidden = false;
            this.textField7.Size = new System.Drawing.Size(101, 20);
            this.textField7.TabIndex = 1;
            // 
            // textField8
            // 
            this.textField8.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField8.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textField8.BackColor = System.Drawing.Color.Transparent;
            this.textField8.BorderBottomColor = System.Drawing.Color.Black;
            this.textField8.BorderBottomWidth = 1;
            this.textField8.BorderLeftColor = System.Drawing.Color.Black;
            this.textField8.BorderRightColor = System.Drawing.Color.Black;
            this.textField8.BorderRightWidth = 1;
            this.textField8.BorderTopColor = System.Drawing.Color.Black;
            this.textField8.Content = "Wartość";
            this.textField8.DataBindings.Add(
            new System.Windows.Forms.Binding("Content", this.sourceRow, "IloscFaktyczna", true));
            this.textField8.Format = null;
            this.textField8.Location = new System.Drawing.Point(451, 0);
            this.textField8.Margin = new System.Windows.Forms.Padding(0);
            this.textField8.ShrinkWhenHidden = false;
            this.textField8.Size = new System.Drawing.Size(47, 20);
            this.textField8.TabIndex = 3;
            // 
            // textField9
            // 
            this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField9.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textField9.BackColor = System.Drawing.Color.Transparent;
            this.textField9.BorderBottomColor = System.Drawing.Color.Black;
            this.textField9.BorderBottomWidth = 1;
            this.textField9.BorderLeftColor = System.Drawing.Color.Black;
            this.textField9.BorderRightColor = System.Drawing.Color.Black;
            this.textField9.BorderRightWidth = 1;
            this.textField9.BorderTopColor = System.Drawing.Color.Black;
            this.textField9.Content = "Ilość";
            this.textField9.DataBindings.Add(
            new System.Windows.Forms.Binding("Content", this.sourceRow, "Ilosc", true));
            this.textField9.Format = null;
            this.textField9.Location = new System.Drawing.Point(379, 0);
            this.textField9.Margin = new System.Windows.Forms.Padding(0);
            this.textField9.ShrinkWhenHidden = false;
            this.textField9.Size = new System.Drawing.Size(72, 20);
            this.textField9.TabIndex = 5;
            // 
            // textField10
            // 
            this.textField10.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.textField10.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textField10.BackColor = System.Drawing.Color.Transparent;
            this.textField10.BorderBottomColor = System.Drawing.Color.Black;
            this.textField10.BorderBottomWidth = 1;
            this.textField10.BorderLeftColor = System.Drawing.Color.Black;
            this.textField10.BorderRightColor = System.Drawing.Color.Black;
            this.textField10.BorderRightWidth = 1;
            this.textField10.BorderTopColor = System.Drawing.Color.Black;
            this.textField10.Content = "Nazwa";
            this.textField10.DataBindings.Add(
            new System.Windows.Forms.Binding("Content", this.sourceRow, "Nazwa", true));
            this.textField10.Format = null;
            this.textField10.Location = new System.Drawing.Point(108, 0);
            this.textField10.Margin = new System.Windows.Forms.Padding(0);
            this.textField10.ShrinkWhenHidden = false;
            this.textField10.Size = new System.Drawing.Size(271, 20);
            this.textField10.TabIndex = 4;
            // 
            // textField11
            // 
            this.textField11.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.textField11.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textField11.BackColor = System.Drawing.Color.Transparent;
            this.textField11.BorderBottomColor = System.Drawing.Color.Black;
            this.textField11.BorderBottomWidth = 1;
            this.textField11.BorderLeftColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftWidth = 1;
            this.textField11.BorderRightColor = System.Drawing.Color.Black;
            this.textField11.BorderRightWidth = 1;
            this.textField11.BorderTopColor = System.Drawing.Color.Black;
            this.textField11.Content = "Kod";
            this.textField11.DataBindings.Add(
            new System.Windows.Forms.Binding("Content", this.sourceRow, "Kod", true));
            this.textField11.Format = null;
            this.textField11.Location = new System.Drawing.Point(0, 0);
            this.textField11.Margin = new System.Windows.Forms.Padding(0);
            this.textField11.ShrinkWhenHidden = false;
            this.textField11.Size = new System.Drawing.Size(108, 20);
            this.textField11.TabIndex = 2;
            // 
            // fldKoniec
            // 
            this.fldKoniec.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldKoniec.BackColor = System.Drawing.Color.LightGray;
            this.fldKoniec.BorderBottomColor = System.Drawing.Color.Black;
            this.fldKoniec.BorderBottomWidth = 1;
            this.fldKoniec.BorderLeftColor = System.Drawing.Color.Black;
            this.fldKoniec.BorderLeftWidth = 1;
            this.fldKoniec.BorderRightColor = System.Drawing.Color.Black;
            this.fldKoniec.BorderRightWidth = 1;
            this.fldKoniec.BorderTopColor = System.Drawing.Color.Black;
            this.fldKoniec.Content = "";
            this.fldKoniec.Format = null;
            this.fldKoniec.Location = new System.Drawing.Point(0, 20);
            this.fldKoniec.Margin = new System.Windows.Forms.Padding(0);
            this.fldKoniec.ShrinkWhenHidden = false;
            this.fldKoniec.Size = new System.Drawing.Size(708, 20);
            this.fldKoniec.TabIndex = 0;
            // 
            // fldRoznicaH
            // 
            this.fldRoznicaH.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldRoznicaH.BackColor = System.Drawing.Color.LightGray;
            this.fldRoznicaH.BorderBottomColor = System.Drawing.Color.Black;
            this.fldRoznicaH.BorderBottomWidth = 1;
            this.fldRoznicaH.BorderLeftColor = System.Drawing.Color.Black;
            this.fldRoznicaH.BorderRightColor = System.Drawing.Color.Black;
            this.fldRoznicaH.BorderRightWidth = 1;
            this.fldRoznicaH.BorderTopColor = System.Drawing.Color.Black;
            this.fldRoznicaH.BorderTopWidth = 1;
            this.fldRoznicaH.Content = "";
            this.fldRoznicaH.ForeColor = System.Drawing.Color.Black;
            this.fldRoznicaH.Format = null;
            this.fldRoznicaH.Location = new System.Drawing.Point(498, 0);
            this.fldRoznicaH.Margin = new System.Windows.Forms.Padding(0);
            this.fldRoznicaH.ShrinkWhenHidden = false;
            this.fldRoznicaH.Size = new System.Drawing.Size(47, 20);
            this.fldRoznicaH.TabIndex = 0;
            // 
            // textField2
            // 
            this.textField2.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField2.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textField2.BackColor = System.Drawing.Color.Transparent;
            this.textField2.BorderBottomColor = System.Drawing.Color.Black;
            this.textField2.BorderBottomWidth = 1;
            this.textField2.BorderLeftColor = System.Drawing.Color.Black;
            this.textField2.BorderRightColor = System.Drawing.Color.Black;
            this.textField2.BorderRightWidth = 1;
            this.textField2.BorderTopColor = System.Drawing.Color.Black;
            this.textField2.Content = "Wartość";
            this.textField2.DataBindings.Add(
            new System.Windows.Forms.Binding("Content", this.sourceRow, "Roznica", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.textField2.Format = null;
            this.textField2.Location = new System.Drawing.Point(498, 0);
            this.textField2.Margin = new System.Windows.Forms.Padding(0);
            this.textField2.ShrinkWhenHidden = false;
            this.textField2.Size = new System.Drawing.Size(47, 20);
            this.textField2.TabIndex = 0;
            // 
            // textField1
            // 
            this.textField1.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField1.BackColor = System.Drawing.Color.LightGray;
            this.textField1.BorderBottomColor = System.Drawing.Color.Black;
            this.textField1.BorderBottomWidth = 1;
            this.textField1.BorderLeftColor = System.Drawing.Color.Black;
            this.textField1.BorderRightColor = System.Drawing.Color.Black;
            this.textField1.BorderRightWidth = 1;
            this.textField1.BorderTopColor = System.Drawing.Color.Black;
            this.textField1.BorderTopWidth = 1;
            this.textField1.Content = "Wartość";
            this.textField1.ForeColor = System.Drawing.Color.Black;
            this.textField1.Format = null;
            this.textField1.Location = new System.Drawing.Point(545, 0);
            this.textField1.Margin = new System.Windows.Forms.Padding(0);
            this.textField1.ShrinkWhenHidden = false;
            this.textField1.Size = new System.Drawing.Size(62, 20);
            this.textField1.TabIndex = 0;
            // 
            // textField3
            // 
            this.textField3.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField3.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.textField3.BackColor = System.Drawing.Color.Transparent;
            this.textField3.BorderBottomColor = System.Drawing.Color.Black;
            this.textField3.BorderBottomWidth = 1;
            this.textField3.BorderLeftColor = System.Drawing.Color.Black;
            this.textField3.BorderRightColor = System.Drawing.Color.Black;
            this.textField3.BorderRightWidth = 1;
            this.textField3.BorderTopColor = System.Drawing.Color.Black;
            this.textField3.Content = "Wartość";
            this.textField3.DataBindings.Add(
            new System.Windows.Forms.Binding("Content", this.sourceRow, "WartoscDoWydrukow", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.textField3.Format = null;
            this.textField3.Location = new System.Drawing.Point(545, 0);
            this.textField3.Margin = new System.Windows.Forms.Padding(0);
            this.textField3.ShrinkWhenHidden = false;
            this.textField3.Size = new System.Drawing.Size(62, 20);
            this.textField3.TabIndex = 0;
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
            // textField4
            // 
            this.textField4.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField4.BackColor = System.Drawing.Color.LightGray;
            this.textField4.BorderBottomColor = System.Drawing.Color.Black;
            this.textField4.BorderBottomWidth = 1;
            this.textField4.BorderLeftColor = System.Drawing.Color.Black;
            this.textField4.BorderLeftWidth = 1;
            this.textField4.BorderRightColor = System.Drawing.Color.Black;
            this.textField4.BorderRightWidth = 1;
            this.textField4.BorderTopColor = System.Drawing.Color.Black;
            this.textField4.Content = "Razem";
            this.textField4.ForeColor = System.Drawing.Color.Black;
            this.textField4.Format = null;
            this.textField4.Location = new System.Drawing.Point(0, 0);
            this.textField4.Margin = new System.Windows.Forms.Padding(0);
            this.textField4.ShrinkWhenHidden = false;
            this.textField4.Size = new System.Drawing.Size(379, 20);
            this.textField4.TabIndex = 4;
            // 
            // fldRazemBaza
            // 
            this.fldRazemBaza.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.fldRazemBaza.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldRazemBaza.BackColor = System.Drawing.Color.Transparent;
            this.fldRazemBaza.BorderBottomColor = System.Drawing.Color.Black;
            this.fldRazemBaza.BorderBottomWidth = 1;
            this.fldRazemBaza.BorderLeftColor = System.Drawing.Color.Black;
            this.fldRazemBaza.BorderRightColor = System.Drawing.Color.Black;
            this.fldRazemBaza.BorderRightWidth = 1;
            this.fldRazemBaza.BorderTopColor = System.Drawing.Color.Black;
            this.fldRazemBaza.Content = "";
            this.fldRazemBaza.Format = null;
            this.fldRazemBaza.Location = new System.Drawing.Point(379, 0);
            this.fldRazemBaza.Margin = new System.Windows.Forms.Padding(0);
            this.fldRazemBaza.ShrinkWhenHidden = false;
            this.fldRazemBaza.Size = new System.Drawing.Size(72, 20);
            this.fldRazemBaza.TabIndex = 5;
            this.fldRazemBaza.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldRazemBaza_GetValue);
            // 
            // fldRazemSpis
            // 
            this.fldRazemSpis.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.fldRazemSpis.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldRazemSpis.BackColor = System.Drawing.Color.Transparent;
            this.fldRazemSpis.BorderBottomColor = System.Drawing.Color.Black;
            this.fldRazemSpis.BorderBottomWidth = 1;
            this.fldRazemSpis.BorderLeftColor = System.Drawing.Color.Black;
            this.fldRazemSpis.BorderRightColor = System.Drawing.Color.Black;
            this.fldRazemSpis.BorderRightWidth = 1;
            this.fldRazemSpis.BorderTopColor = System.Drawing.Color.Black;
            this.fldRazemSpis.Content = "";
            this.fldRazemSpis.Format = null;
            this.fldRazemSpis.Location = new System.Drawing.Point(451, 0);
            this.fldRazemSpis.Margin = new System.Windows.Forms.Padding(0);
            this.fldRazemSpis.ShrinkWhenHidden = false;
            this.fldRazemSpis.Size = new System.Drawing.Size(47, 20);
            this.fldRazemSpis.TabIndex = 3;
            this.fldRazemSpis.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldRazemSpis_GetValue);
            // 
            // fldRazemRoznica
            // 
            this.fldRazemRoznica.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.fldRazemRoznica.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldRazemRoznica.BackColor = System.Drawing.Color.Transparent;
            this.fldRazemRoznica.BorderBottomColor = System.Drawing.Color.Black;
            this.fldRazemRoznica.BorderBottomWidth = 1;
            this.fldRazemRoznica.BorderLeftColor = System.Drawing.Color.Black;
            this.fldRazemRoznica.BorderRightColor = System.Drawing.Color.Black;
            this.fldRazemRoznica.BorderRightWidth = 1;
            this.fldRazemRoznica.BorderTopColor = System.Drawing.Color.Black;
            this.fldRazemRoznica.Content = "";
            this.fldRazemRoznica.Format = null;
            this.fldRazemRoznica.Location = new System.Drawing.Point(498, 0);
            this.fldRazemRoznica.Margin = new System.Windows.Forms.Padding(0);
            this.fldRazemRoznica.ShrinkWhenHidden = false;
            this.fldRazemRoznica.Size = new System.Drawing.Size(47, 20);
            this.fldRazemRoznica.TabIndex = 0;
            this.fldRazemRoznica.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldRazemRoznica_GetValue);
            // 
            // fldRazemWartosc
            // 
            this.fldRazemWartosc.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.fldRazemWartosc.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.fldRazemWartosc.BackColor = System.Drawing.Color.Transparent;
            this.fldRazemWartosc.BorderBottomColor = System.Drawing.Color.Black;
            this.fldRazemWartosc.BorderBottomWidth = 1;
            this.fldRazemWartosc.BorderLeftColor = System.Drawing.Color.Black;
            this.fldRazemWartosc.BorderRightColor = System.Drawing.Color.Black;
            this.fldRazemWartosc.BorderRightWidth = 1;
            this.fldRazemWartosc.BorderTopColor = System.Drawing.Color.Black;
            this.fldRazemWartosc.Content = "";
            this.fldRazemWartosc.Format = null;
            this.fldRazemWartosc.Location = new System.Drawing.Point(545, 0);
            this.fldRazemWartosc.Margin = new System.Windows.Forms.Padding(0);
            this.fldRazemWartosc.ShrinkWhenHidden = false;
            this.fldRazemWartosc.Size = new System.Drawing.Size(62, 20);
            this.fldRazemWartosc.TabIndex = 0;
            this.fldRazemWartosc.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldRazemWartosc_GetValue);
            // 
            // textField5
            // 
            this.textField5.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField5.BackColor = System.Drawing.Color.LightGray;
            this.textField5.BorderBottomColor = System.Drawing.Color.Black;
            this.textField5.BorderBottomWidth = 1;
            this.textField5.BorderLeftColor = System.Drawing.Color.Black;
            this.textField5.BorderRightColor = System.Drawing.Color.Black;
            this.textField5.BorderRightWidth = 1;
            this.textField5.BorderTopColor = System.Drawing.Color.Black;
            this.textField5.Content = "";
            this.textField5.ForeColor = System.Drawing.Color.Black;
            this.textField5.Format = null;
            this.textField5.Location = new System.Drawing.Point(607, 0);
            this.textField5.Margin = new System.Windows.Forms.Padding(0);
            this.textField5.ShrinkWhenHidden = false;
            this.textField5.Size = new System.Drawing.Size(102, 20);
            this.textField5.TabIndex = 4;
            // 
            // Roznice
            // 
            this.Attach = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Roznice";
            this.Size = new System.Drawing.Size(709, 350);
            this.printHeader.ResumeLayout(false);
            this.tableHeader.ResumeLayout(false);
            this.dataRow.ResumeLayout(false);
            this.printFooter.ResumeLayout(false);
            this.pageFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
            base.ResumeLayout(false);

        }

        #region Zmienne pól druku
        protected System.ComponentModel.IContainer components;
        protected Dorvetec.Print.TextField textField5;
        protected Dorvetec.Print.TextField fldRazemWartosc;
        protected Dorvetec.Print.TextField fldRazemRoznica;
        protected Dorvetec.Print.TextField textField4;
        protected Dorvetec.Print.TextField fldRazemBaza;
        protected Dorvetec.Print.TextField fldRazemSpis;
        protected Dorvetec.Print.TextField textField1;
        protected Dorvetec.Print.TextField textField3;
        protected Dorvetec.Print.TextField fldRoznicaH;
        protected Dorvetec.Print.TextField textField2;
        protected Dorvetec.Print.TextField fldTytul;
        protected Dorvetec.Print.TextField fldLokalizacjaH;
        protected Dorvetec.Print.TextField fldSpisH;
        protected Dorvetec.Print.TextField fldBazaH;
        protected Dorvetec.Print.TextField fldNazwaH;
        protected Dorvetec.Print.TextField fldKodH;
        protected Dorvetec.Print.TextField textField7;
        protected Dorvetec.Print.TextField textField11;
        protected Dorvetec.Print.TextField textField8;
        protected Dorvetec.Print.TextField textField10;
        protected Dorvetec.Print.TextField textField9;
        protected Dorvetec.Print.TextField fldKoniec;
        protected Dorvetec.Print.TextField fldStopka;
        protected Dorvetec.Print.TextField fldStrona;
        #endregion

    }
}
