namespace Inwentaryzacja.Amortyzacja
{
    partial class DokumentOT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
        private void InitializeComponent()
        {
            this.fldFirma = new Dorvetec.Print.TextField();
            this.textField2 = new Dorvetec.Print.TextField();
            this.textField3 = new Dorvetec.Print.TextField();
            this.textField4 = new Dorvetec.Print.TextField();
            this.textField5 = new Dorvetec.Print.TextField();
            this.textField6 = new Dorvetec.Print.TextField();
            this.fldNumerOT = new Dorvetec.Print.TextField();
            this.fldDataOT = new Dorvetec.Print.TextField();
            this.textField9 = new Dorvetec.Print.TextField();
            this.textField10 = new Dorvetec.Print.TextField();
            this.textField11 = new Dorvetec.Print.TextField();
            this.textField12 = new Dorvetec.Print.TextField();
            this.fldIlosc = new Dorvetec.Print.TextField();
            this.fldNumer = new Dorvetec.Print.TextField();
            this.fldNazwa = new Dorvetec.Print.TextField();
            this.fldDostawca = new Dorvetec.Print.TextField();
            this.textField14 = new Dorvetec.Print.TextField();
            this.textField1 = new Dorvetec.Print.TextField();
            this.fldCharakterystyka = new Dorvetec.Print.TextField();
            this.textField7 = new Dorvetec.Print.TextField();
            this.fldLokalizacja = new Dorvetec.Print.TextField();
            this.textField8 = new Dorvetec.Print.TextField();
            this.fldMPK = new Dorvetec.Print.TextField();
            this.textField13 = new Dorvetec.Print.TextField();
            this.fldDokumentZakupu = new Dorvetec.Print.TextField();
            this.textField15 = new Dorvetec.Print.TextField();
            this.textField16 = new Dorvetec.Print.TextField();
            this.fldWartosc = new Dorvetec.Print.TextField();
            this.textField17 = new Dorvetec.Print.TextField();
            this.fldKST = new Dorvetec.Print.TextField();
            this.textField18 = new Dorvetec.Print.TextField();
            this.textField19 = new Dorvetec.Print.TextField();
            this.textField20 = new Dorvetec.Print.TextField();
            this.textField21 = new Dorvetec.Print.TextField();
            this.textField22 = new Dorvetec.Print.TextField();
            this.textField23 = new Dorvetec.Print.TextField();
            this.textField24 = new Dorvetec.Print.TextField();
            this.textField25 = new Dorvetec.Print.TextField();
            this.textField26 = new Dorvetec.Print.TextField();
            this.textField27 = new Dorvetec.Print.TextField();
            this.textField28 = new Dorvetec.Print.TextField();
            this.fldStopa = new Dorvetec.Print.TextField();
            this.textField29 = new Dorvetec.Print.TextField();
            this.textField30 = new Dorvetec.Print.TextField();
            this.dataRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
            this.SuspendLayout();
            // 
            // printHeader
            // 
            this.printHeader.Location = new System.Drawing.Point(0, 40);
            this.printHeader.Size = new System.Drawing.Size(743, 10);
            // 
            // pageHeader
            // 
            this.pageHeader.Location = new System.Drawing.Point(0, 0);
            this.pageHeader.Size = new System.Drawing.Size(743, 40);
            // 
            // tableHeader
            // 
            this.tableHeader.AutoShrink = true;
            this.tableHeader.Location = new System.Drawing.Point(0, 50);
            this.tableHeader.Size = new System.Drawing.Size(743, 10);
            // 
            // dataRow
            // 
            this.dataRow.Controls.Add(this.textField29);
            this.dataRow.Controls.Add(this.textField30);
            this.dataRow.Controls.Add(this.fldStopa);
            this.dataRow.Controls.Add(this.textField28);
            this.dataRow.Controls.Add(this.textField27);
            this.dataRow.Controls.Add(this.textField26);
            this.dataRow.Controls.Add(this.textField25);
            this.dataRow.Controls.Add(this.textField24);
            this.dataRow.Controls.Add(this.textField23);
            this.dataRow.Controls.Add(this.textField22);
            this.dataRow.Controls.Add(this.textField21);
            this.dataRow.Controls.Add(this.textField20);
            this.dataRow.Controls.Add(this.textField19);
            this.dataRow.Controls.Add(this.textField18);
            this.dataRow.Controls.Add(this.fldKST);
            this.dataRow.Controls.Add(this.textField17);
            this.dataRow.Controls.Add(this.fldWartosc);
            this.dataRow.Controls.Add(this.textField16);
            this.dataRow.Controls.Add(this.textField15);
            this.dataRow.Controls.Add(this.fldDokumentZakupu);
            this.dataRow.Controls.Add(this.textField13);
            this.dataRow.Controls.Add(this.fldMPK);
            this.dataRow.Controls.Add(this.textField8);
            this.dataRow.Controls.Add(this.fldLokalizacja);
            this.dataRow.Controls.Add(this.textField7);
            this.dataRow.Controls.Add(this.fldCharakterystyka);
            this.dataRow.Controls.Add(this.textField1);
            this.dataRow.Controls.Add(this.textField12);
            this.dataRow.Controls.Add(this.textField14);
            this.dataRow.Controls.Add(this.textField11);
            this.dataRow.Controls.Add(this.textField10);
            this.dataRow.Controls.Add(this.fldDostawca);
            this.dataRow.Controls.Add(this.fldIlosc);
            this.dataRow.Controls.Add(this.textField9);
            this.dataRow.Controls.Add(this.fldNazwa);
            this.dataRow.Controls.Add(this.fldDataOT);
            this.dataRow.Controls.Add(this.fldNumer);
            this.dataRow.Controls.Add(this.fldNumerOT);
            this.dataRow.Controls.Add(this.textField2);
            this.dataRow.Controls.Add(this.textField6);
            this.dataRow.Controls.Add(this.fldFirma);
            this.dataRow.Controls.Add(this.textField5);
            this.dataRow.Controls.Add(this.textField3);
            this.dataRow.Controls.Add(this.textField4);
            this.dataRow.Location = new System.Drawing.Point(0, 60);
            this.dataRow.Size = new System.Drawing.Size(743, 596);
            this.dataRow.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.dataRow_SectionBound);
            // 
            // tableFooter
            // 
            this.tableFooter.Location = new System.Drawing.Point(0, 656);
            this.tableFooter.Size = new System.Drawing.Size(743, 10);
            // 
            // printFooter
            // 
            this.printFooter.Location = new System.Drawing.Point(0, 666);
            this.printFooter.Size = new System.Drawing.Size(743, 10);
            // 
            // pageFooter
            // 
            this.pageFooter.Location = new System.Drawing.Point(0, 676);
            this.pageFooter.Size = new System.Drawing.Size(743, 41);
            // 
            // sourceRow
            // 
            this.sourceRow.DataSource = typeof(Inwentaryzacja.Amortyzacja.SrodekTrwaly);
            // 
            // fldFirma
            // 
            this.fldFirma.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.fldFirma.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldFirma.BackColor = System.Drawing.Color.Transparent;
            this.fldFirma.BorderBottomColor = System.Drawing.Color.Black;
            this.fldFirma.BorderLeftColor = System.Drawing.Color.Black;
            this.fldFirma.BorderLeftWidth = 1;
            this.fldFirma.BorderRightColor = System.Drawing.Color.Black;
            this.fldFirma.BorderTopColor = System.Drawing.Color.Black;
            this.fldFirma.BorderTopWidth = 1;
            this.fldFirma.Content = "(pieczęć)";
            this.fldFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldFirma.Format = null;
            this.fldFirma.Location = new System.Drawing.Point(0, 19);
            this.fldFirma.Margin = new System.Windows.Forms.Padding(0);
            this.fldFirma.Size = new System.Drawing.Size(276, 105);
            // 
            // textField2
            // 
            this.textField2.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField2.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField2.BackColor = System.Drawing.Color.LightGray;
            this.textField2.BorderBottomColor = System.Drawing.Color.Black;
            this.textField2.BorderLeftColor = System.Drawing.Color.Black;
            this.textField2.BorderLeftWidth = 1;
            this.textField2.BorderRightColor = System.Drawing.Color.Black;
            this.textField2.BorderTopColor = System.Drawing.Color.Black;
            this.textField2.BorderTopWidth = 1;
            this.textField2.Content = "Przedsiębiorstwo - zakład";
            this.textField2.Format = null;
            this.textField2.Location = new System.Drawing.Point(0, 0);
            this.textField2.Margin = new System.Windows.Forms.Padding(0);
            this.textField2.Size = new System.Drawing.Size(276, 19);
            // 
            // textField3
            // 
            this.textField3.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField3.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField3.BackColor = System.Drawing.Color.DarkGray;
            this.textField3.BorderBottomColor = System.Drawing.Color.Black;
            this.textField3.BorderLeftColor = System.Drawing.Color.Black;
            this.textField3.BorderLeftWidth = 1;
            this.textField3.BorderRightColor = System.Drawing.Color.Black;
            this.textField3.BorderRightWidth = 1;
            this.textField3.BorderTopColor = System.Drawing.Color.Black;
            this.textField3.BorderTopWidth = 1;
            this.textField3.Content = "PRZYJĘCIE ŚRODKA TRWAŁEGO";
            this.textField3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField3.Format = null;
            this.textField3.Location = new System.Drawing.Point(276, 0);
            this.textField3.Margin = new System.Windows.Forms.Padding(0);
            this.textField3.Size = new System.Drawing.Size(467, 39);
            // 
            // textField4
            // 
            this.textField4.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField4.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField4.BackColor = System.Drawing.Color.DarkGray;
            this.textField4.BorderBottomColor = System.Drawing.Color.Black;
            this.textField4.BorderLeftColor = System.Drawing.Color.Black;
            this.textField4.BorderLeftWidth = 1;
            this.textField4.BorderRightColor = System.Drawing.Color.Black;
            this.textField4.BorderRightWidth = 1;
            this.textField4.BorderTopColor = System.Drawing.Color.Black;
            this.textField4.Content = "OT";
            this.textField4.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField4.Format = null;
            this.textField4.Location = new System.Drawing.Point(649, 39);
            this.textField4.Margin = new System.Windows.Forms.Padding(0);
            this.textField4.Size = new System.Drawing.Size(94, 85);
            // 
            // textField5
            // 
            this.textField5.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField5.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField5.BackColor = System.Drawing.Color.LightGray;
            this.textField5.BorderBottomColor = System.Drawing.Color.Black;
            this.textField5.BorderLeftColor = System.Drawing.Color.Black;
            this.textField5.BorderLeftWidth = 1;
            this.textField5.BorderRightColor = System.Drawing.Color.Black;
            this.textField5.BorderTopColor = System.Drawing.Color.Black;
            this.textField5.BorderTopWidth = 1;
            this.textField5.Content = "Numer dokumentu OT";
            this.textField5.Format = null;
            this.textField5.Location = new System.Drawing.Point(276, 39);
            this.textField5.Margin = new System.Windows.Forms.Padding(0);
            this.textField5.Size = new System.Drawing.Size(189, 19);
            // 
            // textField6
            // 
            this.textField6.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField6.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField6.BackColor = System.Drawing.Color.LightGray;
            this.textField6.BorderBottomColor = System.Drawing.Color.Black;
            this.textField6.BorderLeftColor = System.Drawing.Color.Black;
            this.textField6.BorderLeftWidth = 1;
            this.textField6.BorderRightColor = System.Drawing.Color.Black;
            this.textField6.BorderTopColor = System.Drawing.Color.Black;
            this.textField6.BorderTopWidth = 1;
            this.textField6.Content = "Data wystawienia";
            this.textField6.Format = null;
            this.textField6.Location = new System.Drawing.Point(465, 39);
            this.textField6.Margin = new System.Windows.Forms.Padding(0);
            this.textField6.Size = new System.Drawing.Size(184, 19);
            // 
            // fldNumerOT
            // 
            this.fldNumerOT.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldNumerOT.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldNumerOT.BackColor = System.Drawing.Color.Transparent;
            this.fldNumerOT.BorderBottomColor = System.Drawing.Color.Black;
            this.fldNumerOT.BorderLeftColor = System.Drawing.Color.Black;
            this.fldNumerOT.BorderLeftWidth = 1;
            this.fldNumerOT.BorderRightColor = System.Drawing.Color.Black;
            this.fldNumerOT.BorderTopColor = System.Drawing.Color.Black;
            this.fldNumerOT.BorderTopWidth = 1;
            this.fldNumerOT.Content = "";
            this.fldNumerOT.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "NumerOT", true));
            this.fldNumerOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldNumerOT.Format = null;
            this.fldNumerOT.Location = new System.Drawing.Point(276, 58);
            this.fldNumerOT.Margin = new System.Windows.Forms.Padding(0);
            this.fldNumerOT.Size = new System.Drawing.Size(189, 66);
            // 
            // fldDataOT
            // 
            this.fldDataOT.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldDataOT.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldDataOT.BackColor = System.Drawing.Color.Transparent;
            this.fldDataOT.BorderBottomColor = System.Drawing.Color.Black;
            this.fldDataOT.BorderLeftColor = System.Drawing.Color.Black;
            this.fldDataOT.BorderLeftWidth = 1;
            this.fldDataOT.BorderRightColor = System.Drawing.Color.Black;
            this.fldDataOT.BorderTopColor = System.Drawing.Color.Black;
            this.fldDataOT.BorderTopWidth = 1;
            this.fldDataOT.Content = "";
            this.fldDataOT.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "DataPrzyjecia", true));
            this.fldDataOT.Format = "d MMMM yyyy";
            this.fldDataOT.Location = new System.Drawing.Point(465, 58);
            this.fldDataOT.Margin = new System.Windows.Forms.Padding(0);
            this.fldDataOT.Size = new System.Drawing.Size(184, 66);
            // 
            // textField9
            // 
            this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField9.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField9.BackColor = System.Drawing.Color.DarkGray;
            this.textField9.BorderBottomColor = System.Drawing.Color.Black;
            this.textField9.BorderLeftColor = System.Drawing.Color.Black;
            this.textField9.BorderLeftWidth = 1;
            this.textField9.BorderRightColor = System.Drawing.Color.Black;
            this.textField9.BorderRightWidth = 1;
            this.textField9.BorderTopColor = System.Drawing.Color.Black;
            this.textField9.BorderTopWidth = 1;
            this.textField9.Content = "Środek trwały";
            this.textField9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField9.Format = null;
            this.textField9.Location = new System.Drawing.Point(0, 124);
            this.textField9.Margin = new System.Windows.Forms.Padding(0);
            this.textField9.Size = new System.Drawing.Size(743, 24);
            // 
            // textField10
            // 
            this.textField10.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField10.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField10.BackColor = System.Drawing.Color.LightGray;
            this.textField10.BorderBottomColor = System.Drawing.Color.Black;
            this.textField10.BorderLeftColor = System.Drawing.Color.Black;
            this.textField10.BorderLeftWidth = 1;
            this.textField10.BorderRightColor = System.Drawing.Color.Black;
            this.textField10.BorderTopColor = System.Drawing.Color.Black;
            this.textField10.BorderTopWidth = 1;
            this.textField10.Content = "Nazwa";
            this.textField10.Format = null;
            this.textField10.Location = new System.Drawing.Point(0, 148);
            this.textField10.Margin = new System.Windows.Forms.Padding(0);
            this.textField10.Size = new System.Drawing.Size(500, 19);
            // 
            // textField11
            // 
            this.textField11.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField11.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField11.BackColor = System.Drawing.Color.LightGray;
            this.textField11.BorderBottomColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftWidth = 1;
            this.textField11.BorderRightColor = System.Drawing.Color.Black;
            this.textField11.BorderRightWidth = 1;
            this.textField11.BorderTopColor = System.Drawing.Color.Black;
            this.textField11.BorderTopWidth = 1;
            this.textField11.Content = "Numer inwentarzowy";
            this.textField11.Format = null;
            this.textField11.Location = new System.Drawing.Point(500, 148);
            this.textField11.Margin = new System.Windows.Forms.Padding(0);
            this.textField11.Size = new System.Drawing.Size(243, 19);
            // 
            // textField12
            // 
            this.textField12.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField12.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField12.BackColor = System.Drawing.Color.LightGray;
            this.textField12.BorderBottomColor = System.Drawing.Color.Black;
            this.textField12.BorderLeftColor = System.Drawing.Color.Black;
            this.textField12.BorderLeftWidth = 1;
            this.textField12.BorderRightColor = System.Drawing.Color.Black;
            this.textField12.BorderTopColor = System.Drawing.Color.Black;
            this.textField12.BorderTopWidth = 1;
            this.textField12.Content = "Ilość";
            this.textField12.Format = null;
            this.textField12.Location = new System.Drawing.Point(500, 267);
            this.textField12.Margin = new System.Windows.Forms.Padding(0);
            this.textField12.Size = new System.Drawing.Size(95, 19);
            // 
            // fldIlosc
            // 
            this.fldIlosc.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldIlosc.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldIlosc.BackColor = System.Drawing.Color.Transparent;
            this.fldIlosc.BorderBottomColor = System.Drawing.Color.Black;
            this.fldIlosc.BorderLeftColor = System.Drawing.Color.Black;
            this.fldIlosc.BorderLeftWidth = 1;
            this.fldIlosc.BorderRightColor = System.Drawing.Color.Black;
            this.fldIlosc.BorderTopColor = System.Drawing.Color.Black;
            this.fldIlosc.BorderTopWidth = 1;
            this.fldIlosc.Content = "";
            this.fldIlosc.Format = null;
            this.fldIlosc.Location = new System.Drawing.Point(500, 286);
            this.fldIlosc.Margin = new System.Windows.Forms.Padding(0);
            this.fldIlosc.Size = new System.Drawing.Size(95, 19);
            this.fldIlosc.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldIlosc_GetValue);
            // 
            // fldNumer
            // 
            this.fldNumer.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldNumer.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldNumer.BackColor = System.Drawing.Color.Transparent;
            this.fldNumer.BorderBottomColor = System.Drawing.Color.Black;
            this.fldNumer.BorderLeftColor = System.Drawing.Color.Black;
            this.fldNumer.BorderLeftWidth = 1;
            this.fldNumer.BorderRightColor = System.Drawing.Color.Black;
            this.fldNumer.BorderRightWidth = 1;
            this.fldNumer.BorderTopColor = System.Drawing.Color.Black;
            this.fldNumer.BorderTopWidth = 1;
            this.fldNumer.Content = "";
            this.fldNumer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldNumer.Format = null;
            this.fldNumer.Location = new System.Drawing.Point(500, 167);
            this.fldNumer.Margin = new System.Windows.Forms.Padding(0);
            this.fldNumer.Size = new System.Drawing.Size(243, 35);
            this.fldNumer.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldNumer_GetValue);
            // 
            // fldNazwa
            // 
            this.fldNazwa.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.fldNazwa.Attach = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.fldNazwa.BackColor = System.Drawing.Color.Transparent;
            this.fldNazwa.BorderBottomColor = System.Drawing.Color.Black;
            this.fldNazwa.BorderLeftColor = System.Drawing.Color.Black;
            this.fldNazwa.BorderLeftWidth = 1;
            this.fldNazwa.BorderRightColor = System.Drawing.Color.Black;
            this.fldNazwa.BorderTopColor = System.Drawing.Color.Black;
            this.fldNazwa.BorderTopWidth = 1;
            this.fldNazwa.Content = "";
            this.fldNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Nazwa", true));
            this.fldNazwa.Format = null;
            this.fldNazwa.Location = new System.Drawing.Point(0, 167);
            this.fldNazwa.Margin = new System.Windows.Forms.Padding(0);
            this.fldNazwa.Size = new System.Drawing.Size(500, 35);
            // 
            // fldDostawca
            // 
            this.fldDostawca.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldDostawca.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldDostawca.BackColor = System.Drawing.Color.Transparent;
            this.fldDostawca.BorderBottomColor = System.Drawing.Color.Black;
            this.fldDostawca.BorderLeftColor = System.Drawing.Color.Black;
            this.fldDostawca.BorderLeftWidth = 1;
            this.fldDostawca.BorderRightColor = System.Drawing.Color.Black;
            this.fldDostawca.BorderTopColor = System.Drawing.Color.Black;
            this.fldDostawca.BorderTopWidth = 1;
            this.fldDostawca.Content = null;
            this.fldDostawca.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Dostawca", true));
            this.fldDostawca.Format = null;
            this.fldDostawca.Location = new System.Drawing.Point(0, 348);
            this.fldDostawca.Margin = new System.Windows.Forms.Padding(0);
            this.fldDostawca.Size = new System.Drawing.Size(276, 38);
            // 
            // textField14
            // 
            this.textField14.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField14.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField14.BackColor = System.Drawing.Color.LightGray;
            this.textField14.BorderBottomColor = System.Drawing.Color.Black;
            this.textField14.BorderLeftColor = System.Drawing.Color.Black;
            this.textField14.BorderLeftWidth = 1;
            this.textField14.BorderRightColor = System.Drawing.Color.Black;
            this.textField14.BorderTopColor = System.Drawing.Color.Black;
            this.textField14.BorderTopWidth = 1;
            this.textField14.Content = "Dostawca\r\n";
            this.textField14.Format = null;
            this.textField14.Location = new System.Drawing.Point(0, 329);
            this.textField14.Margin = new System.Windows.Forms.Padding(0);
            this.textField14.Size = new System.Drawing.Size(276, 19);
            // 
            // textField1
            // 
            this.textField1.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField1.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField1.BackColor = System.Drawing.Color.LightGray;
            this.textField1.BorderBottomColor = System.Drawing.Color.Black;
            this.textField1.BorderLeftColor = System.Drawing.Color.Black;
            this.textField1.BorderLeftWidth = 1;
            this.textField1.BorderRightColor = System.Drawing.Color.Black;
            this.textField1.BorderTopColor = System.Drawing.Color.Black;
            this.textField1.BorderTopWidth = 1;
            this.textField1.Content = "Charakterystyka";
            this.textField1.Format = null;
            this.textField1.Location = new System.Drawing.Point(0, 202);
            this.textField1.Margin = new System.Windows.Forms.Padding(0);
            this.textField1.Size = new System.Drawing.Size(500, 19);
            // 
            // fldCharakterystyka
            // 
            this.fldCharakterystyka.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldCharakterystyka.BackColor = System.Drawing.Color.Transparent;
            this.fldCharakterystyka.BorderBottomColor = System.Drawing.Color.Black;
            this.fldCharakterystyka.BorderLeftColor = System.Drawing.Color.Black;
            this.fldCharakterystyka.BorderLeftWidth = 1;
            this.fldCharakterystyka.BorderRightColor = System.Drawing.Color.Black;
            this.fldCharakterystyka.BorderTopColor = System.Drawing.Color.Black;
            this.fldCharakterystyka.BorderTopWidth = 1;
            this.fldCharakterystyka.Content = "";
            this.fldCharakterystyka.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Opis", true));
            this.fldCharakterystyka.Format = null;
            this.fldCharakterystyka.Location = new System.Drawing.Point(0, 221);
            this.fldCharakterystyka.Margin = new System.Windows.Forms.Padding(0);
            this.fldCharakterystyka.Size = new System.Drawing.Size(500, 84);
            // 
            // textField7
            // 
            this.textField7.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField7.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField7.BackColor = System.Drawing.Color.LightGray;
            this.textField7.BorderBottomColor = System.Drawing.Color.Black;
            this.textField7.BorderLeftColor = System.Drawing.Color.Black;
            this.textField7.BorderLeftWidth = 1;
            this.textField7.BorderRightColor = System.Drawing.Color.Black;
            this.textField7.BorderRightWidth = 1;
            this.textField7.BorderTopColor = System.Drawing.Color.Black;
            this.textField7.BorderTopWidth = 1;
            this.textField7.Content = "Miejsce użytkowania";
            this.textField7.Format = null;
            this.textField7.Location = new System.Drawing.Point(499, 202);
            this.textField7.Margin = new System.Windows.Forms.Padding(0);
            this.textField7.Size = new System.Drawing.Size(244, 19);
            // 
            // fldLokalizacja
            // 
            this.fldLokalizacja.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldLokalizacja.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldLokalizacja.BackColor = System.Drawing.Color.Transparent;
            this.fldLokalizacja.BorderBottomColor = System.Drawing.Color.Black;
            this.fldLokalizacja.BorderLeftColor = System.Drawing.Color.Black;
            this.fldLokalizacja.BorderLeftWidth = 1;
            this.fldLokalizacja.BorderRightColor = System.Drawing.Color.Black;
            this.fldLokalizacja.BorderRightWidth = 1;
            this.fldLokalizacja.BorderTopColor = System.Drawing.Color.Black;
            this.fldLokalizacja.BorderTopWidth = 1;
            this.fldLokalizacja.Content = "";
            this.fldLokalizacja.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Lokalizacja_Nazwa", true));
            this.fldLokalizacja.Format = null;
            this.fldLokalizacja.Location = new System.Drawing.Point(500, 221);
            this.fldLokalizacja.Margin = new System.Windows.Forms.Padding(0);
            this.fldLokalizacja.Size = new System.Drawing.Size(243, 46);
            // 
            // textField8
            // 
            this.textField8.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField8.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField8.BackColor = System.Drawing.Color.LightGray;
            this.textField8.BorderBottomColor = System.Drawing.Color.Black;
            this.textField8.BorderLeftColor = System.Drawing.Color.Black;
            this.textField8.BorderLeftWidth = 1;
            this.textField8.BorderRightColor = System.Drawing.Color.Black;
            this.textField8.BorderRightWidth = 1;
            this.textField8.BorderTopColor = System.Drawing.Color.Black;
            this.textField8.BorderTopWidth = 1;
            this.textField8.Content = "Stanowisko kosztów";
            this.textField8.Format = null;
            this.textField8.Location = new System.Drawing.Point(595, 267);
            this.textField8.Margin = new System.Windows.Forms.Padding(0);
            this.textField8.Size = new System.Drawing.Size(148, 19);
            // 
            // fldMPK
            // 
            this.fldMPK.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldMPK.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldMPK.BackColor = System.Drawing.Color.Transparent;
            this.fldMPK.BorderBottomColor = System.Drawing.Color.Black;
            this.fldMPK.BorderLeftColor = System.Drawing.Color.Black;
            this.fldMPK.BorderLeftWidth = 1;
            this.fldMPK.BorderRightColor = System.Drawing.Color.Black;
            this.fldMPK.BorderRightWidth = 1;
            this.fldMPK.BorderTopColor = System.Drawing.Color.Black;
            this.fldMPK.BorderTopWidth = 1;
            this.fldMPK.Content = "";
            this.fldMPK.Format = null;
            this.fldMPK.Location = new System.Drawing.Point(595, 286);
            this.fldMPK.Margin = new System.Windows.Forms.Padding(0);
            this.fldMPK.Size = new System.Drawing.Size(148, 19);
            this.fldMPK.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldMPK_GetValue);
            // 
            // textField13
            // 
            this.textField13.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField13.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField13.BackColor = System.Drawing.Color.LightGray;
            this.textField13.BorderBottomColor = System.Drawing.Color.Black;
            this.textField13.BorderLeftColor = System.Drawing.Color.Black;
            this.textField13.BorderLeftWidth = 1;
            this.textField13.BorderRightColor = System.Drawing.Color.Black;
            this.textField13.BorderTopColor = System.Drawing.Color.Black;
            this.textField13.BorderTopWidth = 1;
            this.textField13.Content = "Dokument zakupu\r\n";
            this.textField13.Format = null;
            this.textField13.Location = new System.Drawing.Point(276, 329);
            this.textField13.Margin = new System.Windows.Forms.Padding(0);
            this.textField13.Size = new System.Drawing.Size(244, 19);
            // 
            // fldDokumentZakupu
            // 
            this.fldDokumentZakupu.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldDokumentZakupu.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldDokumentZakupu.BackColor = System.Drawing.Color.Transparent;
            this.fldDokumentZakupu.BorderBottomColor = System.Drawing.Color.Black;
            this.fldDokumentZakupu.BorderLeftColor = System.Drawing.Color.Black;
            this.fldDokumentZakupu.BorderLeftWidth = 1;
            this.fldDokumentZakupu.BorderRightColor = System.Drawing.Color.Black;
            this.fldDokumentZakupu.BorderTopColor = System.Drawing.Color.Black;
            this.fldDokumentZakupu.BorderTopWidth = 1;
            this.fldDokumentZakupu.Content = null;
            this.fldDokumentZakupu.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "DokumentZakupu", true));
            this.fldDokumentZakupu.Format = null;
            this.fldDokumentZakupu.Location = new System.Drawing.Point(276, 348);
            this.fldDokumentZakupu.Margin = new System.Windows.Forms.Padding(0);
            this.fldDokumentZakupu.Size = new System.Drawing.Size(244, 38);
            // 
            // textField15
            // 
            this.textField15.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField15.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField15.BackColor = System.Drawing.Color.DarkGray;
            this.textField15.BorderBottomColor = System.Drawing.Color.Black;
            this.textField15.BorderLeftColor = System.Drawing.Color.Black;
            this.textField15.BorderLeftWidth = 1;
            this.textField15.BorderRightColor = System.Drawing.Color.Black;
            this.textField15.BorderRightWidth = 1;
            this.textField15.BorderTopColor = System.Drawing.Color.Black;
            this.textField15.BorderTopWidth = 1;
            this.textField15.Content = "Przyjęcie";
            this.textField15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField15.Format = null;
            this.textField15.Location = new System.Drawing.Point(0, 305);
            this.textField15.Margin = new System.Windows.Forms.Padding(0);
            this.textField15.Size = new System.Drawing.Size(743, 24);
            // 
            // textField16
            // 
            this.textField16.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField16.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField16.BackColor = System.Drawing.Color.LightGray;
            this.textField16.BorderBottomColor = System.Drawing.Color.Black;
            this.textField16.BorderLeftColor = System.Drawing.Color.Black;
            this.textField16.BorderLeftWidth = 1;
            this.textField16.BorderRightColor = System.Drawing.Color.Black;
            this.textField16.BorderRightWidth = 1;
            this.textField16.BorderTopColor = System.Drawing.Color.Black;
            this.textField16.BorderTopWidth = 1;
            this.textField16.Content = "Wartość środka trwałego";
            this.textField16.Format = null;
            this.textField16.Location = new System.Drawing.Point(520, 329);
            this.textField16.Margin = new System.Windows.Forms.Padding(0);
            this.textField16.Size = new System.Drawing.Size(223, 19);
            // 
            // fldWartosc
            // 
            this.fldWartosc.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldWartosc.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldWartosc.BackColor = System.Drawing.Color.Transparent;
            this.fldWartosc.BorderBottomColor = System.Drawing.Color.Black;
            this.fldWartosc.BorderLeftColor = System.Drawing.Color.Black;
            this.fldWartosc.BorderLeftWidth = 1;
            this.fldWartosc.BorderRightColor = System.Drawing.Color.Black;
            this.fldWartosc.BorderRightWidth = 1;
            this.fldWartosc.BorderTopColor = System.Drawing.Color.Black;
            this.fldWartosc.BorderTopWidth = 1;
            this.fldWartosc.Content = null;
            this.fldWartosc.Format = null;
            this.fldWartosc.Location = new System.Drawing.Point(520, 348);
            this.fldWartosc.Margin = new System.Windows.Forms.Padding(0);
            this.fldWartosc.Size = new System.Drawing.Size(223, 38);
            this.fldWartosc.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldWartosc_GetValue);
            // 
            // textField17
            // 
            this.textField17.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField17.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField17.BackColor = System.Drawing.Color.LightGray;
            this.textField17.BorderBottomColor = System.Drawing.Color.Black;
            this.textField17.BorderLeftColor = System.Drawing.Color.Black;
            this.textField17.BorderLeftWidth = 1;
            this.textField17.BorderRightColor = System.Drawing.Color.Black;
            this.textField17.BorderRightWidth = 1;
            this.textField17.BorderTopColor = System.Drawing.Color.Black;
            this.textField17.BorderTopWidth = 1;
            this.textField17.Content = "Klasyfikacja środka trwałego";
            this.textField17.Format = null;
            this.textField17.Location = new System.Drawing.Point(520, 386);
            this.textField17.Margin = new System.Windows.Forms.Padding(0);
            this.textField17.Size = new System.Drawing.Size(222, 19);
            // 
            // fldKST
            // 
            this.fldKST.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldKST.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldKST.BackColor = System.Drawing.Color.Transparent;
            this.fldKST.BorderBottomColor = System.Drawing.Color.Black;
            this.fldKST.BorderLeftColor = System.Drawing.Color.Black;
            this.fldKST.BorderLeftWidth = 1;
            this.fldKST.BorderRightColor = System.Drawing.Color.Black;
            this.fldKST.BorderRightWidth = 1;
            this.fldKST.BorderTopColor = System.Drawing.Color.Black;
            this.fldKST.BorderTopWidth = 1;
            this.fldKST.Content = null;
            this.fldKST.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "KST", true));
            this.fldKST.Format = null;
            this.fldKST.Location = new System.Drawing.Point(520, 405);
            this.fldKST.Margin = new System.Windows.Forms.Padding(0);
            this.fldKST.Size = new System.Drawing.Size(222, 38);
            // 
            // textField18
            // 
            this.textField18.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField18.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField18.BackColor = System.Drawing.Color.DarkGray;
            this.textField18.BorderBottomColor = System.Drawing.Color.Black;
            this.textField18.BorderLeftColor = System.Drawing.Color.Black;
            this.textField18.BorderLeftWidth = 1;
            this.textField18.BorderRightColor = System.Drawing.Color.Black;
            this.textField18.BorderRightWidth = 1;
            this.textField18.BorderTopColor = System.Drawing.Color.Black;
            this.textField18.BorderTopWidth = 1;
            this.textField18.Content = "Podpisy";
            this.textField18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField18.Format = null;
            this.textField18.Location = new System.Drawing.Point(-1, 443);
            this.textField18.Margin = new System.Windows.Forms.Padding(0);
            this.textField18.Size = new System.Drawing.Size(743, 24);
            // 
            // textField19
            // 
            this.textField19.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField19.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField19.BackColor = System.Drawing.Color.Transparent;
            this.textField19.BorderBottomColor = System.Drawing.Color.Black;
            this.textField19.BorderLeftColor = System.Drawing.Color.Black;
            this.textField19.BorderLeftWidth = 1;
            this.textField19.BorderRightColor = System.Drawing.Color.Black;
            this.textField19.BorderTopColor = System.Drawing.Color.Black;
            this.textField19.BorderTopWidth = 1;
            this.textField19.Content = "(podpis)";
            this.textField19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField19.Format = null;
            this.textField19.Location = new System.Drawing.Point(-1, 486);
            this.textField19.Margin = new System.Windows.Forms.Padding(0);
            this.textField19.Size = new System.Drawing.Size(184, 57);
            // 
            // textField20
            // 
            this.textField20.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField20.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField20.BackColor = System.Drawing.Color.LightGray;
            this.textField20.BorderBottomColor = System.Drawing.Color.Black;
            this.textField20.BorderLeftColor = System.Drawing.Color.Black;
            this.textField20.BorderLeftWidth = 1;
            this.textField20.BorderRightColor = System.Drawing.Color.Black;
            this.textField20.BorderTopColor = System.Drawing.Color.Black;
            this.textField20.BorderTopWidth = 1;
            this.textField20.Content = "Przyjmujący";
            this.textField20.Format = null;
            this.textField20.Location = new System.Drawing.Point(-1, 467);
            this.textField20.Margin = new System.Windows.Forms.Padding(0);
            this.textField20.Size = new System.Drawing.Size(184, 19);
            // 
            // textField21
            // 
            this.textField21.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField21.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField21.BackColor = System.Drawing.Color.LightGray;
            this.textField21.BorderBottomColor = System.Drawing.Color.Black;
            this.textField21.BorderLeftColor = System.Drawing.Color.Black;
            this.textField21.BorderLeftWidth = 1;
            this.textField21.BorderRightColor = System.Drawing.Color.Black;
            this.textField21.BorderTopColor = System.Drawing.Color.Black;
            this.textField21.BorderTopWidth = 1;
            this.textField21.Content = "Sporządził\r\n";
            this.textField21.Format = null;
            this.textField21.Location = new System.Drawing.Point(183, 467);
            this.textField21.Margin = new System.Windows.Forms.Padding(0);
            this.textField21.Size = new System.Drawing.Size(186, 19);
            // 
            // textField22
            // 
            this.textField22.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField22.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField22.BackColor = System.Drawing.Color.LightGray;
            this.textField22.BorderBottomColor = System.Drawing.Color.Black;
            this.textField22.BorderLeftColor = System.Drawing.Color.Black;
            this.textField22.BorderLeftWidth = 1;
            this.textField22.BorderRightColor = System.Drawing.Color.Black;
            this.textField22.BorderRightWidth = 1;
            this.textField22.BorderTopColor = System.Drawing.Color.Black;
            this.textField22.BorderTopWidth = 1;
            this.textField22.Content = "Zatwierdził";
            this.textField22.Format = null;
            this.textField22.Location = new System.Drawing.Point(554, 467);
            this.textField22.Margin = new System.Windows.Forms.Padding(0);
            this.textField22.Size = new System.Drawing.Size(188, 19);
            // 
            // textField23
            // 
            this.textField23.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField23.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField23.BackColor = System.Drawing.Color.LightGray;
            this.textField23.BorderBottomColor = System.Drawing.Color.Black;
            this.textField23.BorderLeftColor = System.Drawing.Color.Black;
            this.textField23.BorderLeftWidth = 1;
            this.textField23.BorderRightColor = System.Drawing.Color.Black;
            this.textField23.BorderTopColor = System.Drawing.Color.Black;
            this.textField23.BorderTopWidth = 1;
            this.textField23.Content = "Sprawdził";
            this.textField23.Format = null;
            this.textField23.Location = new System.Drawing.Point(369, 467);
            this.textField23.Margin = new System.Windows.Forms.Padding(0);
            this.textField23.Size = new System.Drawing.Size(185, 19);
            // 
            // textField24
            // 
            this.textField24.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField24.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField24.BackColor = System.Drawing.Color.Transparent;
            this.textField24.BorderBottomColor = System.Drawing.Color.Black;
            this.textField24.BorderLeftColor = System.Drawing.Color.Black;
            this.textField24.BorderLeftWidth = 1;
            this.textField24.BorderRightColor = System.Drawing.Color.Black;
            this.textField24.BorderTopColor = System.Drawing.Color.Black;
            this.textField24.BorderTopWidth = 1;
            this.textField24.Content = "(podpis)";
            this.textField24.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField24.Format = null;
            this.textField24.Location = new System.Drawing.Point(183, 486);
            this.textField24.Margin = new System.Windows.Forms.Padding(0);
            this.textField24.Size = new System.Drawing.Size(186, 57);
            // 
            // textField25
            // 
            this.textField25.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField25.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField25.BackColor = System.Drawing.Color.Transparent;
            this.textField25.BorderBottomColor = System.Drawing.Color.Black;
            this.textField25.BorderLeftColor = System.Drawing.Color.Black;
            this.textField25.BorderLeftWidth = 1;
            this.textField25.BorderRightColor = System.Drawing.Color.Black;
            this.textField25.BorderTopColor = System.Drawing.Color.Black;
            this.textField25.BorderTopWidth = 1;
            this.textField25.Content = "(podpis)";
            this.textField25.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField25.Format = null;
            this.textField25.Location = new System.Drawing.Point(369, 486);
            this.textField25.Margin = new System.Windows.Forms.Padding(0);
            this.textField25.Size = new System.Drawing.Size(185, 57);
            // 
            // textField26
            // 
            this.textField26.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField26.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField26.BackColor = System.Drawing.Color.Transparent;
            this.textField26.BorderBottomColor = System.Drawing.Color.Black;
            this.textField26.BorderLeftColor = System.Drawing.Color.Black;
            this.textField26.BorderLeftWidth = 1;
            this.textField26.BorderRightColor = System.Drawing.Color.Black;
            this.textField26.BorderRightWidth = 1;
            this.textField26.BorderTopColor = System.Drawing.Color.Black;
            this.textField26.BorderTopWidth = 1;
            this.textField26.Content = "(podpis)";
            this.textField26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField26.Format = null;
            this.textField26.Location = new System.Drawing.Point(554, 486);
            this.textField26.Margin = new System.Windows.Forms.Padding(0);
            this.textField26.Size = new System.Drawing.Size(188, 57);
            // 
            // textField27
            // 
            this.textField27.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField27.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField27.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textField27.BorderBottomColor = System.Drawing.Color.Black;
            this.textField27.BorderLeftColor = System.Drawing.Color.Black;
            this.textField27.BorderRightColor = System.Drawing.Color.Black;
            this.textField27.BorderTopColor = System.Drawing.Color.Black;
            this.textField27.BorderTopWidth = 1;
            this.textField27.Content = "Wydrukowano w programie Przyklad Amortyzacja                                            http://www.przyklad.example";
            this.textField27.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField27.Format = null;
            this.textField27.Location = new System.Drawing.Point(0, 543);
            this.textField27.Margin = new System.Windows.Forms.Padding(0);
            this.textField27.Size = new System.Drawing.Size(743, 20);
            // 
            // textField28
            // 
            this.textField28.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField28.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField28.BackColor = System.Drawing.Color.LightGray;
            this.textField28.BorderBottomColor = System.Drawing.Color.Black;
            this.textField28.BorderLeftColor = System.Drawing.Color.Black;
            this.textField28.BorderLeftWidth = 1;
            this.textField28.BorderRightColor = System.Drawing.Color.Black;
            this.textField28.BorderTopColor = System.Drawing.Color.Black;
            this.textField28.BorderTopWidth = 1;
            this.textField28.Content = "Roczna stopa amortyzacji";
            this.textField28.Format = null;
            this.textField28.Location = new System.Drawing.Point(276, 386);
            this.textField28.Margin = new System.Windows.Forms.Padding(0);
            this.textField28.Size = new System.Drawing.Size(243, 19);
            // 
            // fldStopa
            // 
            this.fldStopa.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldStopa.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldStopa.BackColor = System.Drawing.Color.Transparent;
            this.fldStopa.BorderBottomColor = System.Drawing.Color.Black;
            this.fldStopa.BorderLeftColor = System.Drawing.Color.Black;
            this.fldStopa.BorderLeftWidth = 1;
            this.fldStopa.BorderRightColor = System.Drawing.Color.Black;
            this.fldStopa.BorderTopColor = System.Drawing.Color.Black;
            this.fldStopa.BorderTopWidth = 1;
            this.fldStopa.Content = null;
            this.fldStopa.Format = null;
            this.fldStopa.Location = new System.Drawing.Point(276, 405);
            this.fldStopa.Margin = new System.Windows.Forms.Padding(0);
            this.fldStopa.Size = new System.Drawing.Size(243, 38);
            this.fldStopa.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldStopa_GetValue);
            // 
            // textField29
            // 
            this.textField29.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField29.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField29.BackColor = System.Drawing.Color.LightGray;
            this.textField29.BorderBottomColor = System.Drawing.Color.Black;
            this.textField29.BorderLeftColor = System.Drawing.Color.Black;
            this.textField29.BorderLeftWidth = 1;
            this.textField29.BorderRightColor = System.Drawing.Color.Black;
            this.textField29.BorderTopColor = System.Drawing.Color.Black;
            this.textField29.BorderTopWidth = 1;
            this.textField29.Content = "Cena jednostkowa";
            this.textField29.Format = null;
            this.textField29.Location = new System.Drawing.Point(0, 386);
            this.textField29.Margin = new System.Windows.Forms.Padding(0);
            this.textField29.Size = new System.Drawing.Size(276, 19);
            // 
            // textField30
            // 
            this.textField30.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField30.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField30.BackColor = System.Drawing.Color.Transparent;
            this.textField30.BorderBottomColor = System.Drawing.Color.Black;
            this.textField30.BorderLeftColor = System.Drawing.Color.Black;
            this.textField30.BorderLeftWidth = 1;
            this.textField30.BorderRightColor = System.Drawing.Color.Black;
            this.textField30.BorderTopColor = System.Drawing.Color.Black;
            this.textField30.BorderTopWidth = 1;
            this.textField30.Content = null;
            this.textField30.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Wartosc", true));
            this.textField30.Format = "#,##0.00";
            this.textField30.Location = new System.Drawing.Point(0, 405);
            this.textField30.Margin = new System.Windows.Forms.Padding(0);
            this.textField30.Size = new System.Drawing.Size(276, 38);
            // 
            // DokumentOT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DokumentOT";
            this.Size = new System.Drawing.Size(743, 717);
            this.dataRow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected Dorvetec.Print.TextField textField2;
        protected Dorvetec.Print.TextField fldFirma;
        protected Dorvetec.Print.TextField textField3;
        protected Dorvetec.Print.TextField textField5;
        protected Dorvetec.Print.TextField textField4;
        protected Dorvetec.Print.TextField fldDataOT;
        protected Dorvetec.Print.TextField fldNumerOT;
        protected Dorvetec.Print.TextField textField6;
        protected Dorvetec.Print.TextField textField12;
        protected Dorvetec.Print.TextField textField11;
        protected Dorvetec.Print.TextField textField10;
        protected Dorvetec.Print.TextField textField9;
        protected Dorvetec.Print.TextField fldIlosc;
        protected Dorvetec.Print.TextField fldNazwa;
        protected Dorvetec.Print.TextField fldNumer;
        protected Dorvetec.Print.TextField textField14;
        protected Dorvetec.Print.TextField fldDostawca;
        protected Dorvetec.Print.TextField textField1;
        protected Dorvetec.Print.TextField fldMPK;
        protected Dorvetec.Print.TextField textField8;
        protected Dorvetec.Print.TextField fldLokalizacja;
        protected Dorvetec.Print.TextField textField7;
        protected Dorvetec.Print.TextField fldCharakterystyka;
        protected Dorvetec.Print.TextField fldDokumentZakupu;
        protected Dorvetec.Print.TextField textField13;
        protected Dorvetec.Print.TextField textField15;
        protected Dorvetec.Print.TextField fldKST;
        protected Dorvetec.Print.TextField textField17;
        protected Dorvetec.Print.TextField fldWartosc;
        protected Dorvetec.Print.TextField textField16;
        protected Dorvetec.Print.TextField textField26;
        protected Dorvetec.Print.TextField textField25;
        protected Dorvetec.Print.TextField textField24;
        protected Dorvetec.Print.TextField textField23;
        protected Dorvetec.Print.TextField textField22;
        protected Dorvetec.Print.TextField textField21;
        protected Dorvetec.Print.TextField textField20;
        protected Dorvetec.Print.TextField textField19;
        protected Dorvetec.Print.TextField textField18;
        protected Dorvetec.Print.TextField textField27;
        protected Dorvetec.Print.TextField fldStopa;
        protected Dorvetec.Print.TextField textField28;
        protected Dorvetec.Print.TextField textField29;
        protected Dorvetec.Print.TextField textField30;
    }
}
