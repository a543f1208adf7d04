namespace Inwentaryzacja.UI.Eksporter
{
    partial class PanelTyp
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
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.lblRodzaj = new System.Windows.Forms.Label();
            this.rbBackup = new System.Windows.Forms.RadioButton();
            this.rbSQL = new System.Windows.Forms.RadioButton();
            this.rbSubiektGT = new System.Windows.Forms.RadioButton();
            this.rbTerminal = new System.Windows.Forms.RadioButton();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(437, 20);
            this.lblTytul.Text = "[Export_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 208);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 208);
            this.pbPostep.Size = new System.Drawing.Size(275, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Enabled = false;
            this.btnPowrot.Location = new System.Drawing.Point(3, 208);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.rbTerminal);
            this.pnlContent.Controls.Add(this.rbSubiektGT);
            this.pnlContent.Controls.Add(this.rbSQL);
            this.pnlContent.Controls.Add(this.rbBackup);
            this.pnlContent.Controls.Add(this.lblRodzaj);
            this.pnlContent.Controls.Add(this.rbCSV);
            this.pnlContent.Size = new System.Drawing.Size(443, 143);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(437, 13);
            this.lblOpis.Text = "[Export_Descriptio]";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 184);
            this.lblPodsumowanie.Size = new System.Drawing.Size(79, 13);
            this.lblPodsumowanie.Text = "[Export_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(443, 302);
            // 
            // rbCSV
            // 
            this.rbCSV.AutoSize = true;
            this.rbCSV.Location = new System.Drawing.Point(3, 31);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(88, 17);
            this.rbCSV.TabIndex = 0;
            this.rbCSV.Text = "[Export_CSV]";
            this.rbCSV.UseVisualStyleBackColor = true;
            // 
            // lblRodzaj
            // 
            this.lblRodzaj.AutoSize = true;
            this.lblRodzaj.Location = new System.Drawing.Point(3, 15);
            this.lblRodzaj.Name = "lblRodzaj";
            this.lblRodzaj.Size = new System.Drawing.Size(70, 13);
            this.lblRodzaj.TabIndex = 1;
            this.lblRodzaj.Text = "[Export_Kind]";
            // 
            // rbBackup
            // 
            this.rbBackup.AutoSize = true;
            this.rbBackup.Checked = true;
            this.rbBackup.Location = new System.Drawing.Point(3, 54);
            this.rbBackup.Name = "rbBackup";
            this.rbBackup.Size = new System.Drawing.Size(104, 17);
            this.rbBackup.TabIndex = 2;
            this.rbBackup.TabStop = true;
            this.rbBackup.Text = "[Export_Backup]";
            this.rbBackup.UseVisualStyleBackColor = true;
            // 
            // rbSQL
            // 
            this.rbSQL.AutoSize = true;
            this.rbSQL.Enabled = false;
            this.rbSQL.Location = new System.Drawing.Point(3, 77);
            this.rbSQL.Name = "rbSQL";
            this.rbSQL.Size = new System.Drawing.Size(88, 17);
            this.rbSQL.TabIndex = 3;
            this.rbSQL.Text = "[Export_SQL]";
            this.rbSQL.UseVisualStyleBackColor = true;
            // 
            // rbSubiektGT
            // 
            this.rbSubiektGT.AutoSize = true;
            this.rbSubiektGT.Location = new System.Drawing.Point(3, 100);
            this.rbSubiektGT.Name = "rbSubiektGT";
            this.rbSubiektGT.Size = new System.Drawing.Size(89, 17);
            this.rbSubiektGT.TabIndex = 4;
            this.rbSubiektGT.Text = "[Export_SGT]";
            this.rbSubiektGT.UseVisualStyleBackColor = true;
            // 
            // rbTerminal
            // 
            this.rbTerminal.AutoSize = true;
            this.rbTerminal.Location = new System.Drawing.Point(3, 123);
            this.rbTerminal.Name = "rbTerminal";
            this.rbTerminal.Size = new System.Drawing.Size(107, 17);
            this.rbTerminal.TabIndex = 5;
            this.rbTerminal.Text = "[Export_Terminal]";
            this.rbTerminal.UseVisualStyleBackColor = true;
            // 
            // PanelTyp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelTyp";
            this.OpisEkranu = "[Export_Descriptio]";
            this.TytulEkranu = "[Export_Title]";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton rbSQL;
        private System.Windows.Forms.RadioButton rbBackup;
        private System.Windows.Forms.Label lblRodzaj;
        private System.Windows.Forms.RadioButton rbCSV;
        private System.Windows.Forms.RadioButton rbSubiektGT;
        private System.Windows.Forms.RadioButton rbTerminal;
    }
}
