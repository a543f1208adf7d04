namespace Inwentaryzacja.UI.Eksporter
{
    partial class PanelSGT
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

        private void InitializeComponent()
        {
            this.polaczenie1 = new Inwentaryzacja.UI.Subiekt.Polaczenie();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(434, 20);
            this.lblTytul.Text = "[Export_SGT_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 273);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 273);
            this.pbPostep.Size = new System.Drawing.Size(272, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Location = new System.Drawing.Point(3, 273);
            this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.polaczenie1);
            this.pnlContent.Size = new System.Drawing.Size(440, 208);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(434, 13);
            this.lblOpis.Text = "[Export_SGT_Description]";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 249);
            this.lblPodsumowanie.Size = new System.Drawing.Size(107, 13);
            this.lblPodsumowanie.Text = "[Export_SGT_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(440, 299);
            // 
            // polaczenie1
            // 
            this.polaczenie1.Location = new System.Drawing.Point(0, 0);
            this.polaczenie1.Name = "polaczenie1";
            this.polaczenie1.Size = new System.Drawing.Size(212, 140);
            this.polaczenie1.TabIndex = 0;
            // 
            // PanelSGT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelSGT";
            this.OpisEkranu = "[Export_SGT_Description]";
            this.TytulEkranu = "[Export_SGT_Title]";
            this.pnlContent.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Inwentaryzacja.UI.Subiekt.Polaczenie polaczenie1;
    }
}
