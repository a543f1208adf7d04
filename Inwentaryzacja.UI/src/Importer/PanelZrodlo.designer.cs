namespace Inwentaryzacja.UI.Importer
{
    partial class PanelZrodlo
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">true, jeżeli zarządzane zasoby powinny zostać zlikwidowane; false w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.rbXLS = new System.Windows.Forms.RadioButton();
            this.rbSQL = new System.Windows.Forms.RadioButton();
            this.rbBackup = new System.Windows.Forms.RadioButton();
            this.rbSGT = new System.Windows.Forms.RadioButton();
            this.rbTerminal = new System.Windows.Forms.RadioButton();

            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(472, 20);
            this.lblTytul.Text = "[Import_Source_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 237);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 237);
            this.pbPostep.Size = new System.Drawing.Size(310, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Enabled = false;
            this.btnPowrot.Location = new System.Drawing.Point(3, 237);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.rbTerminal);
            this.pnlContent.Controls.Add(this.rbSGT);
            this.pnlContent.Controls.Add(this.rbBackup);
            this.pnlContent.Controls.Add(this.rbSQL);
            this.pnlContent.Controls.Add(this.rbXLS);
            this.pnlContent.Controls.Add(this.rbCSV);
            this.pnlContent.Location = new System.Drawing.Point(0, 54);
            this.pnlContent.Size = new System.Drawing.Size(478, 159);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(472, 26);
            this.lblOpis.Text = "Ten proces umożliwia przeniesienie danych z dotychczasowego systemu lub z pliku.\r\nWybierz skąd chcesz zaimportować dane do aplikacji.";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 213);
            this.lblPodsumowanie.Size = new System.Drawing.Size(118, 13);
            this.lblPodsumowanie.Text = "[Import_Source_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(478, 317);
            // 
            // rbCSV
            // 
            this.rbCSV.AutoSize = true;
            this.rbCSV.Checked = true;
            this.rbCSV.Location = new System.Drawing.Point(7, 24);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(127, 17);
            this.rbCSV.TabIndex = 0;
            this.rbCSV.TabStop = true;
            this.rbCSV.Text = "[Import_Source_CSV]";
            this.rbCSV.UseVisualStyleBackColor = true;
            // 
            // rbXLS
            // 
            this.rbXLS.AutoSize = true;
            this.rbXLS.Location = new System.Drawing.Point(7, 47);
            this.rbXLS.Name = "rbXLS";
            this.rbXLS.Size = new System.Drawing.Size(126, 17);
            this.rbXLS.TabIndex = 1;
            this.rbXLS.TabStop = true;
            this.rbXLS.Text = "[Import_Source_XLS]";
            this.rbXLS.UseVisualStyleBackColor = true;
            // 
            // rbSQL
            // 
            this.rbSQL.AutoSize = true;
            this.rbSQL.Enabled = false;
            this.rbSQL.Location = new System.Drawing.Point(7, 70);
            this.rbSQL.Name = "rbSQL";
            this.rbSQL.Size = new System.Drawing.Size(127, 17);
            this.rbSQL.TabIndex = 2;
            this.rbSQL.TabStop = true;
            this.rbSQL.Text = "[Import_Source_SQL]";
            this.rbSQL.UseVisualStyleBackColor = true;
            // 
            // rbBackup
            // 
            this.rbBackup.AutoSize = true;
            this.rbBackup.Location = new System.Drawing.Point(7, 93);
            this.rbBackup.Name = "rbBackup";
            this.rbBackup.Size = new System.Drawing.Size(143, 17);
            this.rbBackup.TabIndex = 3;
            this.rbBackup.TabStop = true;
            this.rbBackup.Text = "[Import_Source_Backup]";
            this.rbBackup.UseVisualStyleBackColor = true;
            // 
            // rbSGT
            // 
            this.rbSGT.AutoSize = true;
            this.rbSGT.Location = new System.Drawing.Point(7, 116);
            this.rbSGT.Name = "rbSGT";
            this.rbSGT.Size = new System.Drawing.Size(128, 17);
            this.rbSGT.TabIndex = 4;
            this.rbSGT.TabStop = true;
            this.rbSGT.Text = "[Import_Source_SGT]";
            this.rbSGT.UseVisualStyleBackColor = true;
            // 
            // rbTerminal
            // 
            this.rbTerminal.AutoSize = true;
            this.rbTerminal.Location = new System.Drawing.Point(7, 139);
            this.rbTerminal.Name = "rbTerminal";
            this.rbTerminal.Size = new System.Drawing.Size(146, 17);
            this.rbTerminal.TabIndex = 5;
            this.rbTerminal.TabStop = true;
            this.rbTerminal.Text = "[Import_Source_Terminal]";
            this.rbTerminal.UseVisualStyleBackColor = true;
            // 
            // PanelZrodlo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelZrodlo";
            this.OpisEkranu = "Ten proces umożliwia przeniesienie danych z dotychczasowego systemu lub z pliku.\r" +
    "\nWybierz skąd chcesz zaimportować dane do aplikacji.";
            this.Size = new System.Drawing.Size(478, 317);
            this.TytulEkranu = "[Import_Source_Title]";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton rbSQL;
        private System.Windows.Forms.RadioButton rbXLS;
        private System.Windows.Forms.RadioButton rbCSV;
        private System.Windows.Forms.RadioButton rbBackup;
        private System.Windows.Forms.RadioButton rbSGT;
        private System.Windows.Forms.RadioButton rbTerminal;
    }
}
