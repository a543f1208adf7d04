
namespace Inwentaryzacja.Amortyzacja
{
    partial class DokumentPK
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

        private void InitializeComponent()
        {
            this.fldFirma = new Dorvetec.Print.TextField();
            this.textField2 = new Dorvetec.Print.TextField();
            this.fldTytul = new Dorvetec.Print.TextField();
            this.textField4 = new Dorvetec.Print.TextField();
            this.textField5 = new Dorvetec.Print.TextField();
            this.textField6 = new Dorvetec.Print.TextField();
            this.fldNumerPK = new Dorvetec.Print.TextField();
            this.fldDataPK = new Dorvetec.Print.TextField();
            this.textField18 = new Dorvetec.Print.TextField();
            this.textField21 = new Dorvetec.Print.TextField();
            this.textField22 = new Dorvetec.Print.TextField();
            this.textField24 = new Dorvetec.Print.TextField();
            this.textField26 = new Dorvetec.Print.TextField();
            this.textField27 = new Dorvetec.Print.TextField();
            this.textField13 = new Dorvetec.Print.TextField();
            this.textField9 = new Dorvetec.Print.TextField();
            this.textField14 = new Dorvetec.Print.TextField();
            this.textField15 = new Dorvetec.Print.TextField();
            this.textField16 = new Dorvetec.Print.TextField();
            this.textField17 = new Dorvetec.Print.TextField();
            this.fldKwota = new Dorvetec.Print.TextField();
            this.fldKontoMA = new Dorvetec.Print.TextField();
            this.fldKontoWN = new Dorvetec.Print.TextField();
            this.fldNazwa = new Dorvetec.Print.TextField();
            this.fldLP = new Dorvetec.Print.TextField();
            this.fldRazem = new Dorvetec.Print.TextField();
            this.textField1 = new Dorvetec.Print.TextField();
            this.textField7 = new Dorvetec.Print.TextField();
            this.textField8 = new Dorvetec.Print.TextField();
            this.textField10 = new Dorvetec.Print.TextField();
            this.textField11 = new Dorvetec.Print.TextField();
            this.textField12 = new Dorvetec.Print.TextField();
            this.fldKod = new Dorvetec.Print.TextField();
            this.printHeader.SuspendLayout();
            this.tableHeader.SuspendLayout();
            this.dataRow.SuspendLayout();
            this.tableFooter.SuspendLayout();
            this.printFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
            this.SuspendLayout();
            // 
            // printHeader
            // 
            this.printHeader.AutoShrink = true;
            this.printHeader.Controls.Add(this.fldTytul);
            this.printHeader.Controls.Add(this.textField4);
            this.printHeader.Controls.Add(this.textField5);
            this.printHeader.Controls.Add(this.fldFirma);
            this.printHeader.Controls.Add(this.textField6);
            this.printHeader.Controls.Add(this.textField2);
            this.printHeader.Controls.Add(this.fldNumerPK);
            this.printHeader.Controls.Add(this.fldDataPK);
            this.printHeader.Location = new System.Drawing.Point(0, 40);
            this.printHeader.Size = new System.Drawing.Size(743, 139);
            this.printHeader.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.printHeader_SectionBound);
            // 
            // pageHeader
            // 
            this.pageHeader.Location = new System.Drawing.Point(0, 0);
            this.pageHeader.Size = new System.Drawing.Size(743, 40);
            // 
            // tableHeader
            // 
            this.tableHeader.AutoShrink = true;
            this.tableHeader.Controls.Add(this.textField12);
            this.tableHeader.Controls.Add(this.textField17);
            this.tableHeader.Controls.Add(this.textField16);
            this.tableHeader.Controls.Add(this.textField15);
            this.tableHeader.Controls.Add(this.textField14);
            this.tableHeader.Controls.Add(this.textField9);
            this.tableHeader.Location = new System.Drawing.Point(0, 179);
            this.tableHeader.Size = new System.Drawing.Size(743, 29);
            // 
            // dataRow
            // 
            this.dataRow.Controls.Add(this.fldKod);
            this.dataRow.Controls.Add(this.fldKwota);
            this.dataRow.Controls.Add(this.fldKontoMA);
            this.dataRow.Controls.Add(this.fldKontoWN);
            this.dataRow.Controls.Add(this.fldNazwa);
            this.dataRow.Controls.Add(this.fldLP);
            this.dataRow.Location = new System.Drawing.Point(0, 208);
            this.dataRow.Size = new System.Drawing.Size(743, 41);
            this.dataRow.SectionBound += new Dorvetec.ServiceProvider.SectionBoundEvent(this.dataRow_SectionBound);
            // 
            // tableFooter
            // 
            this.tableFooter.AutoShrink = true;
            this.tableFooter.Controls.Add(this.fldRazem);
            this.tableFooter.Controls.Add(this.textField13);
            this.tableFooter.Location = new System.Drawing.Point(0, 249);
            this.tableFooter.Size = new System.Drawing.Size(743, 75);
            // 
            // printFooter
            // 
            this.printFooter.AutoShrink = true;
            this.printFooter.Controls.Add(this.textField27);
            this.printFooter.Controls.Add(this.textField18);
            this.printFooter.Controls.Add(this.textField11);
            this.printFooter.Controls.Add(this.textField22);
            this.printFooter.Controls.Add(this.textField10);
            this.printFooter.Controls.Add(this.textField21);
            this.printFooter.Controls.Add(this.textField8);
            this.printFooter.Controls.Add(this.textField24);
            this.printFooter.Controls.Add(this.textField7);
            this.printFooter.Controls.Add(this.textField26);
            this.printFooter.Controls.Add(this.textField1);
            this.printFooter.Floating = false;
            this.printFooter.Location = new System.Drawing.Point(0, 324);
            this.printFooter.Size = new System.Drawing.Size(743, 135);
            // 
            // pageFooter
            // 
            this.pageFooter.Location = new System.Drawing.Point(0, 459);
            this.pageFooter.Size = new System.Drawing.Size(743, 22);
            // 
            // sourceRow
            // 
            this.sourceRow.DataSource = typeof(PozycjaPK);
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
            this.fldFirma.Location = new System.Drawing.Point(1, 19);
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
            this.textField2.Location = new System.Drawing.Point(1, 0);
            this.textField2.Margin = new System.Windows.Forms.Padding(0);
            this.textField2.Size = new System.Drawing.Size(276, 19);
            // 
            // fldTytul
            // 
            this.fldTytul.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldTytul.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldTytul.BackColor = System.Drawing.Color.DarkGray;
            this.fldTytul.BorderBottomColor = System.Drawing.Color.Black;
            this.fldTytul.BorderLeftColor = System.Drawing.Color.Black;
            this.fldTytul.BorderLeftWidth = 1;
            this.fldTytul.BorderRightColor = System.Drawing.Color.Black;
            this.fldTytul.BorderRightWidth = 1;
            this.fldTytul.BorderTopColor = System.Drawing.Color.Black;
            this.fldTytul.BorderTopWidth = 1;
            this.fldTytul.Content = "";
            this.fldTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldTytul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fldTytul.Format = null;
            this.fldTytul.Location = new System.Drawing.Point(277, 0);
            this.fldTytul.Margin = new System.Windows.Forms.Padding(0);
            this.fldTytul.Size = new System.Drawing.Size(467, 39);
            this.fldTytul.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldTytul_GetValue);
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
            this.textField4.BorderTopWidth = 1;
            this.textField4.Content = "PK";
            this.textField4.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField4.Format = null;
            this.textField4.Location = new System.Drawing.Point(650, 39);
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
            this.textField5.Content = "Numer dokumentu PK";
            this.textField5.Format = null;
            this.textField5.Location = new System.Drawing.Point(277, 39);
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
            this.textField6.Location = new System.Drawing.Point(466, 39);
            this.textField6.Margin = new System.Windows.Forms.Padding(0);
            this.textField6.Size = new System.Drawing.Size(184, 19);
            // 
            // fldNumerPK
            // 
            this.fldNumerPK.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldNumerPK.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldNumerPK.BackColor = System.Drawing.Color.Transparent;
            this.fldNumerPK.BorderBottomColor = System.Drawing.Color.Black;
            this.fldNumerPK.BorderLeftColor = System.Drawing.Color.Black;
            this.fldNumerPK.BorderLeftWidth = 1;
            this.fldNumerPK.BorderRightColor = System.Drawing.Color.Black;
            this.fldNumerPK.BorderTopColor = System.Drawing.Color.Black;
            this.fldNumerPK.BorderTopWidth = 1;
            this.fldNumerPK.Content = "";
            this.fldNumerPK.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.fldNumerPK.Format = null;
            this.fldNumerPK.Location = new System.Drawing.Point(277, 58);
            this.fldNumerPK.Margin = new System.Windows.Forms.Padding(0);
            this.fldNumerPK.Size = new System.Drawing.Size(189, 66);
            // 
            // fldDataPK
            // 
            this.fldDataPK.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldDataPK.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldDataPK.BackColor = System.Drawing.Color.Transparent;
            this.fldDataPK.BorderBottomColor = System.Drawing.Color.Black;
            this.fldDataPK.BorderLeftColor = System.Drawing.Color.Black;
            this.fldDataPK.BorderLeftWidth = 1;
            this.fldDataPK.BorderRightColor = System.Drawing.Color.Black;
            this.fldDataPK.BorderTopColor = System.Drawing.Color.Black;
            this.fldDataPK.BorderTopWidth = 1;
            this.fldDataPK.Content = "";
            this.fldDataPK.Format = "d MMMM yyyy";
            this.fldDataPK.Location = new System.Drawing.Point(466, 58);
            this.fldDataPK.Margin = new System.Windows.Forms.Padding(0);
            this.fldDataPK.Size = new System.Drawing.Size(184, 66);
            this.fldDataPK.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldDataPK_GetValue);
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
            this.textField18.Location = new System.Drawing.Point(1, 0);
            this.textField18.Margin = new System.Windows.Forms.Padding(0);
            this.textField18.Size = new System.Drawing.Size(741, 24);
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
            this.textField21.Location = new System.Drawing.Point(0, 24);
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
            this.textField22.BorderTopColor = System.Drawing.Color.Black;
            this.textField22.BorderTopWidth = 1;
            this.textField22.Content = "Zatwierdził";
            this.textField22.Format = null;
            this.textField22.Location = new System.Drawing.Point(186, 24);
            this.textField22.Margin = new System.Windows.Forms.Padding(0);
            this.textField22.Size = new System.Drawing.Size(188, 19);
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
            this.textField24.Location = new System.Drawing.Point(0, 43);
            this.textField24.Margin = new System.Windows.Forms.Padding(0);
            this.textField24.Size = new System.Drawing.Size(186, 57);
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
            this.textField26.BorderTopColor = System.Drawing.Color.Black;
            this.textField26.BorderTopWidth = 1;
            this.textField26.Content = "(podpis)";
            this.textField26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField26.Format = null;
            this.textField26.Location = new System.Drawing.Point(186, 43);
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
            this.textField27.Content = "Wydrukowano w programie Softex Amortyzacja                                            http://www.softex.example";
            this.textField27.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField27.Format = null;
            this.textField27.Location = new System.Drawing.Point(-2, 100);
            this.textField27.Margin = new System.Windows.Forms.Padding(0);
            this.textField27.Size = new System.Drawing.Size(743, 20);
            // 
            // textField13
            // 
            this.textField13.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.textField13.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField13.BackColor = System.Drawing.Color.LightGray;
            this.textField13.BorderBottomColor = System.Drawing.Color.Black;
            this.textField13.BorderBottomWidth = 1;
            this.textField13.BorderLeftColor = System.Drawing.Color.Black;
            this.textField13.BorderLeftWidth = 1;
            this.textField13.BorderRightColor = System.Drawing.Color.Black;
            this.textField13.BorderTopColor = System.Drawing.Color.Black;
            this.textField13.BorderTopWidth = 1;
            this.textField13.Content = "Razem";
            this.textField13.Format = null;
            this.textField13.Location = new System.Drawing.Point(1, 0);
            this.textField13.Margin = new System.Windows.Forms.Padding(0);
            this.textField13.Size = new System.Drawing.Size(608, 19);
            // 
            // textField9
            // 
            this.textField9.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField9.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField9.BackColor = System.Drawing.Color.LightGray;
            this.textField9.BorderBottomColor = System.Drawing.Color.Black;
            this.textField9.BorderLeftColor = System.Drawing.Color.Black;
            this.textField9.BorderLeftWidth = 1;
            this.textField9.BorderRightColor = System.Drawing.Color.Black;
            this.textField9.BorderTopColor = System.Drawing.Color.Black;
            this.textField9.BorderTopWidth = 1;
            this.textField9.Content = "L.p.";
            this.textField9.Format = null;
            this.textField9.Location = new System.Drawing.Point(1, 0);
            this.textField9.Margin = new System.Windows.Forms.Padding(0);
            this.textField9.Size = new System.Drawing.Size(54, 19);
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
            this.textField14.Content = "Nazwa";
            this.textField14.Format = null;
            this.textField14.Location = new System.Drawing.Point(148, 0);
            this.textField14.Margin = new System.Windows.Forms.Padding(0);
            this.textField14.Size = new System.Drawing.Size(291, 19);
            // 
            // textField15
            // 
            this.textField15.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField15.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField15.BackColor = System.Drawing.Color.LightGray;
            this.textField15.BorderBottomColor = System.Drawing.Color.Black;
            this.textField15.BorderLeftColor = System.Drawing.Color.Black;
            this.textField15.BorderLeftWidth = 1;
            this.textField15.BorderRightColor = System.Drawing.Color.Black;
            this.textField15.BorderTopColor = System.Drawing.Color.Black;
            this.textField15.BorderTopWidth = 1;
            this.textField15.Content = "Konto WN";
            this.textField15.Format = null;
            this.textField15.Location = new System.Drawing.Point(439, 0);
            this.textField15.Margin = new System.Windows.Forms.Padding(0);
            this.textField15.Size = new System.Drawing.Size(85, 19);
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
            this.textField16.BorderTopColor = System.Drawing.Color.Black;
            this.textField16.BorderTopWidth = 1;
            this.textField16.Content = "Konto MA";
            this.textField16.Format = null;
            this.textField16.Location = new System.Drawing.Point(524, 0);
            this.textField16.Margin = new System.Windows.Forms.Padding(0);
            this.textField16.Size = new System.Drawing.Size(85, 19);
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
            this.textField17.Content = "Kwota";
            this.textField17.Format = null;
            this.textField17.Location = new System.Drawing.Point(609, 0);
            this.textField17.Margin = new System.Windows.Forms.Padding(0);
            this.textField17.Size = new System.Drawing.Size(135, 19);
            // 
            // fldKwota
            // 
            this.fldKwota.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.fldKwota.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldKwota.BackColor = System.Drawing.Color.Transparent;
            this.fldKwota.BorderBottomColor = System.Drawing.Color.Black;
            this.fldKwota.BorderLeftColor = System.Drawing.Color.Black;
            this.fldKwota.BorderLeftWidth = 1;
            this.fldKwota.BorderRightColor = System.Drawing.Color.Black;
            this.fldKwota.BorderRightWidth = 1;
            this.fldKwota.BorderTopColor = System.Drawing.Color.Black;
            this.fldKwota.BorderTopWidth = 1;
            this.fldKwota.Content = "";
            this.fldKwota.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Kwota", true));
            this.fldKwota.Format = "#,##0.00";
            this.fldKwota.Location = new System.Drawing.Point(609, 0);
            this.fldKwota.Margin = new System.Windows.Forms.Padding(0);
            this.fldKwota.Size = new System.Drawing.Size(135, 19);
            // 
            // fldKontoMA
            // 
            this.fldKontoMA.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldKontoMA.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldKontoMA.BackColor = System.Drawing.Color.Transparent;
            this.fldKontoMA.BorderBottomColor = System.Drawing.Color.Black;
            this.fldKontoMA.BorderLeftColor = System.Drawing.Color.Black;
            this.fldKontoMA.BorderLeftWidth = 1;
            this.fldKontoMA.BorderRightColor = System.Drawing.Color.Black;
            this.fldKontoMA.BorderTopColor = System.Drawing.Color.Black;
            this.fldKontoMA.BorderTopWidth = 1;
            this.fldKontoMA.Content = "";
            this.fldKontoMA.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "KontoMA", true));
            this.fldKontoMA.Format = null;
            this.fldKontoMA.Location = new System.Drawing.Point(524, 0);
            this.fldKontoMA.Margin = new System.Windows.Forms.Padding(0);
            this.fldKontoMA.Size = new System.Drawing.Size(85, 19);
            // 
            // fldKontoWN
            // 
            this.fldKontoWN.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldKontoWN.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldKontoWN.BackColor = System.Drawing.Color.Transparent;
            this.fldKontoWN.BorderBottomColor = System.Drawing.Color.Black;
            this.fldKontoWN.BorderLeftColor = System.Drawing.Color.Black;
            this.fldKontoWN.BorderLeftWidth = 1;
            this.fldKontoWN.BorderRightColor = System.Drawing.Color.Black;
            this.fldKontoWN.BorderTopColor = System.Drawing.Color.Black;
            this.fldKontoWN.BorderTopWidth = 1;
            this.fldKontoWN.Content = "";
            this.fldKontoWN.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "KontoWN", true));
            this.fldKontoWN.Format = null;
            this.fldKontoWN.Location = new System.Drawing.Point(439, 0);
            this.fldKontoWN.Margin = new System.Windows.Forms.Padding(0);
            this.fldKontoWN.Size = new System.Drawing.Size(85, 19);
            // 
            // fldNazwa
            // 
            this.fldNazwa.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.fldNazwa.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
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
            this.fldNazwa.Location = new System.Drawing.Point(148, 0);
            this.fldNazwa.Margin = new System.Windows.Forms.Padding(0);
            this.fldNazwa.Size = new System.Drawing.Size(291, 19);
            // 
            // fldLP
            // 
            this.fldLP.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldLP.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldLP.BackColor = System.Drawing.Color.Transparent;
            this.fldLP.BorderBottomColor = System.Drawing.Color.Black;
            this.fldLP.BorderLeftColor = System.Drawing.Color.Black;
            this.fldLP.BorderLeftWidth = 1;
            this.fldLP.BorderRightColor = System.Drawing.Color.Black;
            this.fldLP.BorderTopColor = System.Drawing.Color.Black;
            this.fldLP.BorderTopWidth = 1;
            this.fldLP.Content = "";
            this.fldLP.Format = null;
            this.fldLP.Location = new System.Drawing.Point(1, 0);
            this.fldLP.Margin = new System.Windows.Forms.Padding(0);
            this.fldLP.Size = new System.Drawing.Size(54, 19);
            this.fldLP.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldLP_GetValue);
            // 
            // fldRazem
            // 
            this.fldRazem.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.fldRazem.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldRazem.BackColor = System.Drawing.Color.Transparent;
            this.fldRazem.BorderBottomColor = System.Drawing.Color.Black;
            this.fldRazem.BorderBottomWidth = 1;
            this.fldRazem.BorderLeftColor = System.Drawing.Color.Black;
            this.fldRazem.BorderLeftWidth = 1;
            this.fldRazem.BorderRightColor = System.Drawing.Color.Black;
            this.fldRazem.BorderRightWidth = 1;
            this.fldRazem.BorderTopColor = System.Drawing.Color.Black;
            this.fldRazem.BorderTopWidth = 1;
            this.fldRazem.Content = "";
            this.fldRazem.Format = null;
            this.fldRazem.Location = new System.Drawing.Point(609, 0);
            this.fldRazem.Margin = new System.Windows.Forms.Padding(0);
            this.fldRazem.Size = new System.Drawing.Size(135, 19);
            this.fldRazem.GetValue += new Dorvetec.ServiceProvider.GetValueEvent(this.fldRazem_GetValue);
            // 
            // textField1
            // 
            this.textField1.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.textField1.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField1.BackColor = System.Drawing.Color.DarkGray;
            this.textField1.BorderBottomColor = System.Drawing.Color.Black;
            this.textField1.BorderLeftColor = System.Drawing.Color.Black;
            this.textField1.BorderLeftWidth = 1;
            this.textField1.BorderRightColor = System.Drawing.Color.Black;
            this.textField1.BorderTopColor = System.Drawing.Color.Black;
            this.textField1.BorderTopWidth = 1;
            this.textField1.Content = "Zaksięgowano";
            this.textField1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textField1.Format = null;
            this.textField1.Location = new System.Drawing.Point(374, 24);
            this.textField1.Margin = new System.Windows.Forms.Padding(0);
            this.textField1.Size = new System.Drawing.Size(107, 76);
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
            this.textField7.BorderTopColor = System.Drawing.Color.Black;
            this.textField7.BorderTopWidth = 1;
            this.textField7.Content = "Data";
            this.textField7.Format = null;
            this.textField7.Location = new System.Drawing.Point(481, 24);
            this.textField7.Margin = new System.Windows.Forms.Padding(0);
            this.textField7.Size = new System.Drawing.Size(127, 19);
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
            this.textField8.Content = "Główny księgowy";
            this.textField8.Format = null;
            this.textField8.Location = new System.Drawing.Point(608, 24);
            this.textField8.Margin = new System.Windows.Forms.Padding(0);
            this.textField8.Size = new System.Drawing.Size(133, 19);
            // 
            // textField10
            // 
            this.textField10.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField10.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField10.BackColor = System.Drawing.Color.Transparent;
            this.textField10.BorderBottomColor = System.Drawing.Color.Black;
            this.textField10.BorderLeftColor = System.Drawing.Color.Black;
            this.textField10.BorderLeftWidth = 1;
            this.textField10.BorderRightColor = System.Drawing.Color.Black;
            this.textField10.BorderTopColor = System.Drawing.Color.Black;
            this.textField10.BorderTopWidth = 1;
            this.textField10.Content = "";
            this.textField10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField10.Format = null;
            this.textField10.Location = new System.Drawing.Point(481, 43);
            this.textField10.Margin = new System.Windows.Forms.Padding(0);
            this.textField10.Size = new System.Drawing.Size(127, 57);
            // 
            // textField11
            // 
            this.textField11.Alignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textField11.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textField11.BackColor = System.Drawing.Color.Transparent;
            this.textField11.BorderBottomColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftColor = System.Drawing.Color.Black;
            this.textField11.BorderLeftWidth = 1;
            this.textField11.BorderRightColor = System.Drawing.Color.Black;
            this.textField11.BorderRightWidth = 1;
            this.textField11.BorderTopColor = System.Drawing.Color.Black;
            this.textField11.BorderTopWidth = 1;
            this.textField11.Content = "(podpis)";
            this.textField11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textField11.Format = null;
            this.textField11.Location = new System.Drawing.Point(608, 43);
            this.textField11.Margin = new System.Windows.Forms.Padding(0);
            this.textField11.Size = new System.Drawing.Size(133, 57);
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
            this.textField12.Content = "Kod";
            this.textField12.Format = null;
            this.textField12.Location = new System.Drawing.Point(55, 0);
            this.textField12.Margin = new System.Windows.Forms.Padding(0);
            this.textField12.Size = new System.Drawing.Size(93, 19);
            // 
            // fldKod
            // 
            this.fldKod.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.fldKod.Attach = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.fldKod.BackColor = System.Drawing.Color.Transparent;
            this.fldKod.BorderBottomColor = System.Drawing.Color.Black;
            this.fldKod.BorderLeftColor = System.Drawing.Color.Black;
            this.fldKod.BorderLeftWidth = 1;
            this.fldKod.BorderRightColor = System.Drawing.Color.Black;
            this.fldKod.BorderTopColor = System.Drawing.Color.Black;
            this.fldKod.BorderTopWidth = 1;
            this.fldKod.Content = "";
            this.fldKod.DataBindings.Add(new System.Windows.Forms.Binding("Content", this.sourceRow, "Kod", true));
            this.fldKod.Format = null;
            this.fldKod.Location = new System.Drawing.Point(55, 0);
            this.fldKod.Margin = new System.Windows.Forms.Padding(0);
            this.fldKod.Size = new System.Drawing.Size(93, 19);
            // 
            // DokumentPK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DokumentPK";
            this.Size = new System.Drawing.Size(743, 481);
            this.printHeader.ResumeLayout(false);
            this.tableHeader.ResumeLayout(false);
            this.dataRow.ResumeLayout(false);
            this.tableFooter.ResumeLayout(false);
            this.printFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
            this.ResumeLayout(false);
        }

        private Dorvetec.Print.TextField textField2;
        private Dorvetec.Print.TextField fldFirma;
        private Dorvetec.Print.TextField fldTytul;
        private Dorvetec.Print.TextField textField5;
        private Dorvetec.Print.TextField textField4;
        private Dorvetec.Print.TextField fldDataPK;
        private Dorvetec.Print.TextField fldNumerPK;
        private Dorvetec.Print.TextField textField6;
        private Dorvetec.Print.TextField textField26;
        private Dorvetec.Print.TextField textField24;
        private Dorvetec.Print.TextField textField22;
        private Dorvetec.Print.TextField textField21;
        private Dorvetec.Print.TextField textField18;
        private Dorvetec.Print.TextField textField27;
        private Dorvetec.Print.TextField textField13;
        private Dorvetec.Print.TextField textField16;
        private Dorvetec.Print.TextField textField15;
        private Dorvetec.Print.TextField textField14;
        private Dorvetec.Print.TextField textField9;
        private Dorvetec.Print.TextField textField17;
        private Dorvetec.Print.TextField fldKwota;
        private Dorvetec.Print.TextField fldKontoMA;
        private Dorvetec.Print.TextField fldKontoWN;
        private Dorvetec.Print.TextField fldNazwa;
        private Dorvetec.Print.TextField fldLP;
        private Dorvetec.Print.TextField textField1;
        private Dorvetec.Print.TextField fldRazem;
        private Dorvetec.Print.TextField textField11;
        private Dorvetec.Print.TextField textField10;
        private Dorvetec.Print.TextField textField8;
        private Dorvetec.Print.TextField textField7;
        private Dorvetec.Print.TextField textField12;
        private Dorvetec.Print.TextField fldKod;
    }
}
