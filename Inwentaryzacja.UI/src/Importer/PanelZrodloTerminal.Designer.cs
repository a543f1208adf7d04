namespace Inwentaryzacja.UI.Importer {
    partial class PanelZrodloTerminal {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblPlik = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txtKatalog = new System.Windows.Forms.TextBox();
            this.btnWybierz = new System.Windows.Forms.Button();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(437, 20);
            this.lblTytul.Text = "Import danych z terminala";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 105);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 105);
            this.pbPostep.Size = new System.Drawing.Size(275, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Location = new System.Drawing.Point(3, 105);
            this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.lblPlik);
            this.pnlContent.Controls.Add(this.btnWybierz);
            this.pnlContent.Controls.Add(this.txtKatalog);
            this.pnlContent.Location = new System.Drawing.Point(0, 54);
            this.pnlContent.Size = new System.Drawing.Size(443, 27);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(437, 26);
            this.lblOpis.Text = "Wybierz katalog, z którego mają zostać pobrane pliki z bazą danych. Pliki należy r" +
                "ęcznie skopiować z katalogu programu na terminalu przenośnym.";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 81);
            this.lblPodsumowanie.Size = new System.Drawing.Size(175, 13);
            this.lblPodsumowanie.Text = "Kliknij \"dalej\" aby rozpocząć import.";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(443, 302);
            // 
            // lblPlik
            // 
            this.lblPlik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPlik.AutoSize = true;
            this.lblPlik.Location = new System.Drawing.Point(4, 7);
            this.lblPlik.Name = "lblPlik";
            this.lblPlik.Size = new System.Drawing.Size(91, 13);
            this.lblPlik.TabIndex = 0;
            this.lblPlik.Text = "Katalog docelowy";
            this.lblPlik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtKatalog
            // 
            this.txtKatalog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKatalog.Location = new System.Drawing.Point(101, 3);
            this.txtKatalog.Name = "txtKatalog";
            this.txtKatalog.Size = new System.Drawing.Size(305, 20);
            this.txtKatalog.TabIndex = 3;
            // 
            // btnWybierz
            // 
            this.btnWybierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWybierz.Location = new System.Drawing.Point(409, 1);
            this.btnWybierz.Name = "btnWybierz";
            this.btnWybierz.Size = new System.Drawing.Size(31, 23);
            this.btnWybierz.TabIndex = 4;
            this.btnWybierz.Text = "...";
            this.btnWybierz.UseVisualStyleBackColor = true;
            this.btnWybierz.Click += new System.EventHandler(this.btnWybierz_Click);
            // 
            // PanelZrodloTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelZrodloTerminal";
            this.OpisEkranu = "Wybierz katalog, z którego mają zostać pobrane pliki z bazą danych. Pliki należy r" +
                "ęcznie skopiować z katalogu programu na terminalu przenośnym.";
            this.TytulEkranu = "Import danych z terminala";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPlik;
        private System.Windows.Forms.Button btnWybierz;
        private System.Windows.Forms.TextBox txtKatalog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
