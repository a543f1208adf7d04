namespace Dorvetec.GUI.Importer
{
    partial class SourcePanel
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbExcel = new System.Windows.Forms.RadioButton();
            this.rbSQL = new System.Windows.Forms.RadioButton();
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.rbClipboard = new System.Windows.Forms.RadioButton();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(437, 20);
            this.lblTytul.Text = "Browser_Import_Source_Title";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 157);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 157);
            this.pbPostep.Size = new System.Drawing.Size(275, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Enabled = false;
            this.btnPowrot.Location = new System.Drawing.Point(3, 157);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.rbClipboard);
            this.pnlContent.Controls.Add(this.rbCSV);
            this.pnlContent.Controls.Add(this.rbSQL);
            this.pnlContent.Controls.Add(this.rbExcel);
            this.pnlContent.Size = new System.Drawing.Size(443, 92);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(437, 13);
            this.lblOpis.Text = "Wybierz źródło danych z którego mają zostać zaimportowane pozycje do spisu.";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 133);
            this.lblPodsumowanie.Size = new System.Drawing.Size(154, 13);
            this.lblPodsumowanie.Text = "[Browser_Import_Source_Next]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(443, 302);
            // 
            // rbExcel
            // 
            this.rbExcel.AutoSize = true;
            this.rbExcel.Checked = true;
            this.rbExcel.Location = new System.Drawing.Point(7, 3);
            this.rbExcel.Name = "rbExcel";
            this.rbExcel.Size = new System.Drawing.Size(176, 17);
            this.rbExcel.TabIndex = 0;
            this.rbExcel.TabStop = true;
            this.rbExcel.Text = "[Browser_Import_Source_Excel]";
            this.rbExcel.UseVisualStyleBackColor = true;
            // 
            // rbSQL
            // 
            this.rbSQL.AutoSize = true;
            this.rbSQL.Enabled = false;
            this.rbSQL.Location = new System.Drawing.Point(7, 26);
            this.rbSQL.Name = "rbSQL";
            this.rbSQL.Size = new System.Drawing.Size(168, 17);
            this.rbSQL.TabIndex = 1;
            this.rbSQL.Text = "[Browser_Import_Source_SQL";
            this.rbSQL.UseVisualStyleBackColor = true;
            // 
            // rbCSV
            // 
            this.rbCSV.AutoSize = true;
            this.rbCSV.Location = new System.Drawing.Point(7, 49);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(171, 17);
            this.rbCSV.TabIndex = 2;
            this.rbCSV.Text = "[Browser_Import_Source_CSV]";
            this.rbCSV.UseVisualStyleBackColor = true;
            // 
            // rbClipboard
            // 
            this.rbClipboard.AutoSize = true;
            this.rbClipboard.Location = new System.Drawing.Point(7, 72);
            this.rbClipboard.Name = "rbClipboard";
            this.rbClipboard.Size = new System.Drawing.Size(194, 17);
            this.rbClipboard.TabIndex = 3;
            this.rbClipboard.Text = "[Browser_Import_Source_Clipboard]";
            this.rbClipboard.UseVisualStyleBackColor = true;
            // 
            // SourcePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SourcePanel";
            this.OpisEkranu = "Wybierz źródło danych z którego mają zostać zaimportowane pozycje do spisu.";
            this.TytulEkranu = "Browser_Import_Source_Title";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.RadioButton rbSQL;
        private System.Windows.Forms.RadioButton rbExcel;
        private System.Windows.Forms.RadioButton rbCSV;
        private System.Windows.Forms.RadioButton rbClipboard;
    }
}
