namespace Inwentaryzacja.UI.Importer
{
    partial class PanelZrodloCSV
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
            this.lblKodowanie = new System.Windows.Forms.Label();
            this.cbKodowanie = new System.Windows.Forms.ComboBox();
            this.lblPlik = new System.Windows.Forms.Label();
            this.txtNaglowek = new System.Windows.Forms.TextBox();
            this.lblNaglowek = new System.Windows.Forms.Label();
            this.chkNaglowek = new System.Windows.Forms.CheckBox();
            this.grpSeparator = new System.Windows.Forms.GroupBox();
            this.chkCudzyslow = new System.Windows.Forms.CheckBox();
            this.chkPalka = new System.Windows.Forms.CheckBox();
            this.chkTabulator = new System.Windows.Forms.CheckBox();
            this.chkSrednik = new System.Windows.Forms.CheckBox();
            this.chkPrzecinek = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bgOdczyt = new System.ComponentModel.BackgroundWorker();
            this.fileChooser1 = new Dorvetec.GUI.FileChooser();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.grpSeparator.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(499, 20);
            this.lblTytul.Text = "[Import_CSV_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 327);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 327);
            this.pbPostep.Size = new System.Drawing.Size(337, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Location = new System.Drawing.Point(3, 327);
            this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.fileChooser1);
            this.pnlContent.Controls.Add(this.grpSeparator);
            this.pnlContent.Controls.Add(this.txtNaglowek);
            this.pnlContent.Controls.Add(this.lblNaglowek);
            this.pnlContent.Controls.Add(this.chkNaglowek);
            this.pnlContent.Controls.Add(this.lblPlik);
            this.pnlContent.Controls.Add(this.lblKodowanie);
            this.pnlContent.Controls.Add(this.cbKodowanie);
            this.pnlContent.Size = new System.Drawing.Size(505, 262);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(499, 13);
            this.lblOpis.Text = "[Import_CSV_Description";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 303);
            this.lblPodsumowanie.Size = new System.Drawing.Size(105, 13);
            this.lblPodsumowanie.Text = "[Import_CSV_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(505, 353);
            // 
            // lblKodowanie
            // 
            this.lblKodowanie.AutoSize = true;
            this.lblKodowanie.Location = new System.Drawing.Point(18, 40);
            this.lblKodowanie.Name = "lblKodowanie";
            this.lblKodowanie.Size = new System.Drawing.Size(120, 13);
            this.lblKodowanie.TabIndex = 7;
            this.lblKodowanie.Text = "[Import_CSV_Encoding]";
            // 
            // cbKodowanie
            // 
            this.cbKodowanie.FormattingEnabled = true;
            this.cbKodowanie.Items.AddRange(new object[] {
            "UTF-8",
            "CP1250",
            "ASCII"});
            this.cbKodowanie.Location = new System.Drawing.Point(84, 37);
            this.cbKodowanie.Name = "cbKodowanie";
            this.cbKodowanie.Size = new System.Drawing.Size(102, 21);
            this.cbKodowanie.TabIndex = 6;
            this.cbKodowanie.Text = "CP1250";
            // 
            // lblPlik
            // 
            this.lblPlik.AutoSize = true;
            this.lblPlik.Location = new System.Drawing.Point(4, 14);
            this.lblPlik.Name = "lblPlik";
            this.lblPlik.Size = new System.Drawing.Size(64, 13);
            this.lblPlik.TabIndex = 9;
            this.lblPlik.Text = "[Import_File]";
            // 
            // txtNaglowek
            // 
            this.txtNaglowek.Enabled = false;
            this.txtNaglowek.Location = new System.Drawing.Point(144, 87);
            this.txtNaglowek.Name = "txtNaglowek";
            this.txtNaglowek.Size = new System.Drawing.Size(42, 20);
            this.txtNaglowek.TabIndex = 12;
            this.txtNaglowek.Text = "1";
            // 
            // lblNaglowek
            // 
            this.lblNaglowek.AutoSize = true;
            this.lblNaglowek.Location = new System.Drawing.Point(4, 90);
            this.lblNaglowek.Name = "lblNaglowek";
            this.lblNaglowek.Size = new System.Drawing.Size(108, 13);
            this.lblNaglowek.TabIndex = 13;
            this.lblNaglowek.Text = "[Import_HeaderLines]";
            // 
            // chkNaglowek
            // 
            this.chkNaglowek.AutoSize = true;
            this.chkNaglowek.Location = new System.Drawing.Point(7, 64);
            this.chkNaglowek.Name = "chkNaglowek";
            this.chkNaglowek.Size = new System.Drawing.Size(129, 17);
            this.chkNaglowek.TabIndex = 11;
            this.chkNaglowek.Text = "[Import_CSV_Header]";
            this.chkNaglowek.UseVisualStyleBackColor = true;
            this.chkNaglowek.CheckedChanged += new System.EventHandler(this.chkNaglowek_CheckedChanged);
            // 
            // grpSeparator
            // 
            this.grpSeparator.Controls.Add(this.chkCudzyslow);
            this.grpSeparator.Controls.Add(this.chkPalka);
            this.grpSeparator.Controls.Add(this.chkTabulator);
            this.grpSeparator.Controls.Add(this.chkSrednik);
            this.grpSeparator.Controls.Add(this.chkPrzecinek);
            this.grpSeparator.Location = new System.Drawing.Point(6, 113);
            this.grpSeparator.Name = "grpSeparator";
            this.grpSeparator.Size = new System.Drawing.Size(484, 70);
            this.grpSeparator.TabIndex = 14;
            this.grpSeparator.TabStop = false;
            this.grpSeparator.Text = "[Import_CSV_Separator]";
            // 
            // chkCudzyslow
            // 
            this.chkCudzyslow.AutoSize = true;
            this.chkCudzyslow.Checked = true;
            this.chkCudzyslow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCudzyslow.Location = new System.Drawing.Point(9, 42);
            this.chkCudzyslow.Name = "chkCudzyslow";
            this.chkCudzyslow.Size = new System.Drawing.Size(123, 17);
            this.chkCudzyslow.TabIndex = 4;
            this.chkCudzyslow.Text = "[Import_CSV_Quote]";
            this.chkCudzyslow.UseVisualStyleBackColor = true;
            // 
            // chkPalka
            // 
            this.chkPalka.AutoSize = true;
            this.chkPalka.Location = new System.Drawing.Point(353, 19);
            this.chkPalka.Name = "chkPalka";
            this.chkPalka.Size = new System.Drawing.Size(134, 17);
            this.chkPalka.TabIndex = 3;
            this.chkPalka.Text = "[Import_CSV_SepPipe]";
            this.chkPalka.UseVisualStyleBackColor = true;
            // 
            // chkTabulator
            // 
            this.chkTabulator.AutoSize = true;
            this.chkTabulator.Checked = true;
            this.chkTabulator.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTabulator.Location = new System.Drawing.Point(240, 19);
            this.chkTabulator.Name = "chkTabulator";
            this.chkTabulator.Size = new System.Drawing.Size(132, 17);
            this.chkTabulator.TabIndex = 2;
            this.chkTabulator.Text = "[Import_CSV_SepTab]";
            this.chkTabulator.UseVisualStyleBackColor = true;
            // 
            // chkSrednik
            // 
            this.chkSrednik.AutoSize = true;
            this.chkSrednik.Checked = true;
            this.chkSrednik.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSrednik.Location = new System.Drawing.Point(124, 19);
            this.chkSrednik.Name = "chkSrednik";
            this.chkSrednik.Size = new System.Drawing.Size(162, 17);
            this.chkSrednik.TabIndex = 1;
            this.chkSrednik.Text = "[Import_CSV_SepSemicolon]";
            this.chkSrednik.UseVisualStyleBackColor = true;
            // 
            // chkPrzecinek
            // 
            this.chkPrzecinek.AutoSize = true;
            this.chkPrzecinek.Location = new System.Drawing.Point(10, 19);
            this.chkPrzecinek.Name = "chkPrzecinek";
            this.chkPrzecinek.Size = new System.Drawing.Size(148, 17);
            this.chkPrzecinek.TabIndex = 0;
            this.chkPrzecinek.Text = "[Import_CSV_SepComma]";
            this.chkPrzecinek.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Pliki teksowe|*.csv;*.tsv;*.txt|Wszystkie pliki|*.*";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.Title = "Wybierz plik do zaimportowania";
            // 
            // bgOdczyt
            // 
            this.bgOdczyt.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgOdczyt_DoWork);
            this.bgOdczyt.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgOdczyt_RunWorkerCompleted);
            // 
            // fileChooser1
            // 
            this.fileChooser1.FileName = "";
            this.fileChooser1.FilterExtension = "";
            this.fileChooser1.FilterName = "";
            this.fileChooser1.Location = new System.Drawing.Point(85, 8);
            this.fileChooser1.Mode = Dorvetec.GUI.ModeEnum.Open;
            this.fileChooser1.Name = "fileChooser1";
            this.fileChooser1.Size = new System.Drawing.Size(350, 27);
            this.fileChooser1.TabIndex = 15;
            // 
            // PanelZrodloCSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelZrodloCSV";
            this.OpisEkranu = "[Import_CSV_Description";
            this.Size = new System.Drawing.Size(508, 356);
            this.TytulEkranu = "[Import_CSV_Title]";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.grpSeparator.ResumeLayout(false);
            this.grpSeparator.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblKodowanie;
        private System.Windows.Forms.ComboBox cbKodowanie;
        private System.Windows.Forms.Label lblPlik;
        private System.Windows.Forms.TextBox txtNaglowek;
        private System.Windows.Forms.Label lblNaglowek;
        private System.Windows.Forms.CheckBox chkNaglowek;
        private System.Windows.Forms.GroupBox grpSeparator;
        private System.Windows.Forms.CheckBox chkCudzyslow;
        private System.Windows.Forms.CheckBox chkPalka;
        private System.Windows.Forms.CheckBox chkTabulator;
        private System.Windows.Forms.CheckBox chkSrednik;
        private System.Windows.Forms.CheckBox chkPrzecinek;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.BackgroundWorker bgOdczyt;
        private Dorvetec.GUI.FileChooser fileChooser1;
    }
}
