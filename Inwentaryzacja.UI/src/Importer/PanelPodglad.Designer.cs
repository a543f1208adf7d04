namespace Inwentaryzacja.UI.Importer
{
    partial class PanelPodglad
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpPodglad;
        private System.Windows.Forms.GroupBox grpKolumny;
        private System.Windows.Forms.TableLayoutPanel tlpKolumny;
        private System.Windows.Forms.GroupBox grpOpcje;
        private System.Windows.Forms.FlowLayoutPanel flpOpcje;
        private System.Windows.Forms.RadioButton rbPomin;
        private System.Windows.Forms.RadioButton rbAktualizuj;
        private System.Windows.Forms.RadioButton rbDodaj;
        private System.Windows.Forms.RadioButton rbSumuj;
        private System.Windows.Forms.CheckBox chkPominNieznane;
        private System.Windows.Forms.CheckBox chkUzupelnij;
        private System.Windows.Forms.GroupBox grpPodglad;
        private System.Windows.Forms.DataGridView dgvPodglad;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        private void InitializeComponent()
        {
            this.tlpPodglad = new System.Windows.Forms.TableLayoutPanel();
            this.grpKolumny = new System.Windows.Forms.GroupBox();
            this.tlpKolumny = new System.Windows.Forms.TableLayoutPanel();
            this.grpOpcje = new System.Windows.Forms.GroupBox();
            this.flpOpcje = new System.Windows.Forms.FlowLayoutPanel();
            this.rbPomin = new System.Windows.Forms.RadioButton();
            this.rbAktualizuj = new System.Windows.Forms.RadioButton();
            this.rbDodaj = new System.Windows.Forms.RadioButton();
            this.rbSumuj = new System.Windows.Forms.RadioButton();
            this.chkPominNieznane = new System.Windows.Forms.CheckBox();
            this.chkUzupelnij = new System.Windows.Forms.CheckBox();
            this.grpPodglad = new System.Windows.Forms.GroupBox();
            this.dgvPodglad = new System.Windows.Forms.DataGridView();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.tlpPodglad.SuspendLayout();
            this.grpKolumny.SuspendLayout();
            this.grpOpcje.SuspendLayout();
            this.flpOpcje.SuspendLayout();
            this.grpPodglad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodglad)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(694, 20);
            this.lblTytul.Text = "[Import_Preview_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 520);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 520);
            this.pbPostep.Size = new System.Drawing.Size(532, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Location = new System.Drawing.Point(3, 520);
            this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.tlpPodglad);
            this.pnlContent.Size = new System.Drawing.Size(700, 440);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(694, 13);
            this.lblOpis.Text = "[Import_Preview_Description]";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 496);
            this.lblPodsumowanie.Size = new System.Drawing.Size(130, 13);
            this.lblPodsumowanie.Text = "[Import_Preview_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(700, 546);
            // 
            // tlpPodglad
            // 
            this.tlpPodglad.ColumnCount = 2;
            this.tlpPodglad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPodglad.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPodglad.Controls.Add(this.grpKolumny, 0, 0);
            this.tlpPodglad.Controls.Add(this.grpOpcje, 1, 0);
            this.tlpPodglad.Controls.Add(this.grpPodglad, 0, 1);
            this.tlpPodglad.Location = new System.Drawing.Point(0, 0);
            this.tlpPodglad.Name = "tlpPodglad";
            this.tlpPodglad.RowCount = 2;
            this.tlpPodglad.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPodglad.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPodglad.Size = new System.Drawing.Size(700, 440);
            this.tlpPodglad.TabIndex = 0;
            // 
            // grpKolumny
            // 
            this.grpKolumny.AutoSize = true;
            this.grpKolumny.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpKolumny.Controls.Add(this.tlpKolumny);
            this.grpKolumny.Location = new System.Drawing.Point(3, 3);
            this.grpKolumny.Name = "grpKolumny";
            this.grpKolumny.Size = new System.Drawing.Size(420, 200);
            this.grpKolumny.TabIndex = 0;
            this.grpKolumny.TabStop = false;
            this.grpKolumny.Text = "[Import_Preview_Columns]";
            // 
            // tlpKolumny
            // 
            this.tlpKolumny.AutoSize = true;
            this.tlpKolumny.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpKolumny.ColumnCount = 4;
            this.tlpKolumny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKolumny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKolumny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKolumny.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpKolumny.Location = new System.Drawing.Point(3, 16);
            this.tlpKolumny.Name = "tlpKolumny";
            this.tlpKolumny.Size = new System.Drawing.Size(414, 181);
            this.tlpKolumny.TabIndex = 0;
            // 
            // grpOpcje
            // 
            this.grpOpcje.AutoSize = true;
            this.grpOpcje.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpOpcje.Controls.Add(this.flpOpcje);
            this.grpOpcje.Location = new System.Drawing.Point(429, 3);
            this.grpOpcje.Name = "grpOpcje";
            this.grpOpcje.Size = new System.Drawing.Size(268, 170);
            this.grpOpcje.TabIndex = 1;
            this.grpOpcje.TabStop = false;
            this.grpOpcje.Text = "[Import_Preview_Options]";
            // 
            // flpOpcje
            // 
            this.flpOpcje.AutoSize = true;
            this.flpOpcje.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpOpcje.Controls.Add(this.rbPomin);
            this.flpOpcje.Controls.Add(this.rbAktualizuj);
            this.flpOpcje.Controls.Add(this.rbDodaj);
            this.flpOpcje.Controls.Add(this.rbSumuj);
            this.flpOpcje.Controls.Add(this.chkPominNieznane);
            this.flpOpcje.Controls.Add(this.chkUzupelnij);
            this.flpOpcje.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpOpcje.Location = new System.Drawing.Point(3, 16);
            this.flpOpcje.Name = "flpOpcje";
            this.flpOpcje.Size = new System.Drawing.Size(262, 151);
            this.flpOpcje.TabIndex = 0;
            this.flpOpcje.WrapContents = false;
            // 
            // rbPomin
            // 
            this.rbPomin.AutoSize = true;
            this.rbPomin.Checked = true;
            this.rbPomin.Location = new System.Drawing.Point(3, 3);
            this.rbPomin.Name = "rbPomin";
            this.rbPomin.Size = new System.Drawing.Size(200, 17);
            this.rbPomin.TabIndex = 0;
            this.rbPomin.TabStop = true;
            this.rbPomin.Text = "[Import_Preview_SkipExisting]";
            this.rbPomin.UseVisualStyleBackColor = true;
            // 
            // rbAktualizuj
            // 
            this.rbAktualizuj.AutoSize = true;
            this.rbAktualizuj.Location = new System.Drawing.Point(3, 26);
            this.rbAktualizuj.Name = "rbAktualizuj";
            this.rbAktualizuj.Size = new System.Drawing.Size(200, 17);
            this.rbAktualizuj.TabIndex = 1;
            this.rbAktualizuj.Text = "[Import_Preview_UpdateExisting]";
            this.rbAktualizuj.UseVisualStyleBackColor = true;
            // 
            // rbDodaj
            // 
            this.rbDodaj.AutoSize = true;
            this.rbDodaj.Location = new System.Drawing.Point(3, 49);
            this.rbDodaj.Name = "rbDodaj";
            this.rbDodaj.Size = new System.Drawing.Size(200, 17);
            this.rbDodaj.TabIndex = 2;
            this.rbDodaj.Text = "[Import_Preview_AddExisting]";
            this.rbDodaj.UseVisualStyleBackColor = true;
            // 
            // rbSumuj
            // 
            this.rbSumuj.AutoSize = true;
            this.rbSumuj.Location = new System.Drawing.Point(3, 72);
            this.rbSumuj.Name = "rbSumuj";
            this.rbSumuj.Size = new System.Drawing.Size(200, 17);
            this.rbSumuj.TabIndex = 3;
            this.rbSumuj.Text = "[Import_Preview_Sum]";
            this.rbSumuj.UseVisualStyleBackColor = true;
            // 
            // chkPominNieznane
            // 
            this.chkPominNieznane.AutoSize = true;
            this.chkPominNieznane.Location = new System.Drawing.Point(3, 95);
            this.chkPominNieznane.Name = "chkPominNieznane";
            this.chkPominNieznane.Size = new System.Drawing.Size(200, 17);
            this.chkPominNieznane.TabIndex = 4;
            this.chkPominNieznane.Text = "[Import_Preview_SkipUnknown]";
            this.chkPominNieznane.UseVisualStyleBackColor = true;
            // 
            // chkUzupelnij
            // 
            this.chkUzupelnij.AutoSize = true;
            this.chkUzupelnij.Location = new System.Drawing.Point(3, 118);
            this.chkUzupelnij.Name = "chkUzupelnij";
            this.chkUzupelnij.Size = new System.Drawing.Size(200, 17);
            this.chkUzupelnij.TabIndex = 5;
            this.chkUzupelnij.Text = "[Import_Preview_AddMissing]";
            this.chkUzupelnij.UseVisualStyleBackColor = true;
            // 
            // grpPodglad
            // 
            this.tlpPodglad.SetColumnSpan(this.grpPodglad, 2);
            this.grpPodglad.Controls.Add(this.dgvPodglad);
            this.grpPodglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPodglad.Location = new System.Drawing.Point(3, 209);
            this.grpPodglad.Name = "grpPodglad";
            this.grpPodglad.Size = new System.Drawing.Size(694, 228);
            this.grpPodglad.TabIndex = 2;
            this.grpPodglad.TabStop = false;
            this.grpPodglad.Text = "[Import_Preview]";
            // 
            // dgvPodglad
            // 
            this.dgvPodglad.AllowUserToAddRows = false;
            this.dgvPodglad.AllowUserToResizeRows = false;
            this.dgvPodglad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPodglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPodglad.Location = new System.Drawing.Point(3, 16);
            this.dgvPodglad.Name = "dgvPodglad";
            this.dgvPodglad.RowHeadersVisible = false;
            this.dgvPodglad.Size = new System.Drawing.Size(688, 209);
            this.dgvPodglad.TabIndex = 0;
            // 
            // PanelPodglad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelPodglad";
            this.OpisEkranu = "[Import_Preview_Description]";
            this.Size = new System.Drawing.Size(700, 546);
            this.TytulEkranu = "[Import_Preview_Title]";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpPodglad.ResumeLayout(false);
            this.tlpPodglad.PerformLayout();
            this.grpKolumny.ResumeLayout(false);
            this.grpKolumny.PerformLayout();
            this.grpOpcje.ResumeLayout(false);
            this.grpOpcje.PerformLayout();
            this.flpOpcje.ResumeLayout(false);
            this.flpOpcje.PerformLayout();
            this.grpPodglad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPodglad)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
