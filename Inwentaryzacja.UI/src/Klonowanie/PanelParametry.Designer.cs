using System;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using Dorvetec.Terminal;

namespace Inwentaryzacja.UI.Klonowanie
{
    partial class PanelParametry
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Czyści wszystkie używane zasoby.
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

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtIlosc = new System.Windows.Forms.NumericUpDown();
            this.lblIlosc = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(437, 20);
            this.lblTytul.Text = "[Clone_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 97);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 97);
            this.pbPostep.Size = new System.Drawing.Size(275, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Location = new System.Drawing.Point(3, 97);
            this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.flowLayoutPanel1);
            this.pnlContent.Size = new System.Drawing.Size(443, 32);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(437, 13);
            this.lblOpis.Text = "[Clone_Description]";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 73);
            this.lblPodsumowanie.Size = new System.Drawing.Size(76, 13);
            this.lblPodsumowanie.Text = "[Clone_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(443, 302);
            // 
            // txtIlosc
            // 
            this.txtIlosc.Location = new System.Drawing.Point(83, 3);
            this.txtIlosc.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtIlosc.Name = "txtIlosc";
            this.txtIlosc.Size = new System.Drawing.Size(120, 20);
            this.txtIlosc.TabIndex = 0;
            // 
            // lblIlosc
            // 
            this.lblIlosc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIlosc.AutoSize = true;
            this.lblIlosc.Location = new System.Drawing.Point(3, 0);
            this.lblIlosc.Name = "lblIlosc";
            this.lblIlosc.Size = new System.Drawing.Size(74, 26);
            this.lblIlosc.TabIndex = 1;
            this.lblIlosc.Text = "[Clone_Count]";
            this.lblIlosc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblIlosc);
            this.flowLayoutPanel1.Controls.Add(this.txtIlosc);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(206, 26);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // PanelParametry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelParametry";
            this.OpisEkranu = "[Clone_Description]";
            this.TytulEkranu = "[Clone_Title]";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIlosc)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblIlosc;
        private System.Windows.Forms.NumericUpDown txtIlosc;
        private FlowLayoutPanel flowLayoutPanel1;
    }
}
