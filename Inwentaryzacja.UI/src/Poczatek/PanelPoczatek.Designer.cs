namespace Inwentaryzacja.UI.Poczatek
{
    partial class PanelPoczatek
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

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.clbLokalizacje = new System.Windows.Forms.CheckedListBox();
            this.chkCopyAmounts = new System.Windows.Forms.CheckBox();
            this.lblRodzaj = new System.Windows.Forms.Label();
            this.cbRodzaj = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkWszystkie = new System.Windows.Forms.CheckBox();
            this.clbFilie = new System.Windows.Forms.CheckedListBox();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(617, 20);
            this.lblTytul.Text = "[Starting_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 294);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 294);
            this.pbPostep.Size = new System.Drawing.Size(455, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Enabled = false;
            this.btnPowrot.Location = new System.Drawing.Point(3, 294);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.clbFilie);
            this.pnlContent.Controls.Add(this.chkWszystkie);
            this.pnlContent.Controls.Add(this.flowLayoutPanel1);
            this.pnlContent.Controls.Add(this.chkCopyAmounts);
            this.pnlContent.Controls.Add(this.clbLokalizacje);
            this.pnlContent.Size = new System.Drawing.Size(623, 229);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(617, 13);
            this.lblOpis.Text = "[Starting_Description]";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 270);
            this.lblPodsumowanie.Size = new System.Drawing.Size(85, 13);
            this.lblPodsumowanie.Text = "[Starting_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(623, 336);
            // 
            // clbLokalizacje
            // 
            this.clbLokalizacje.FormattingEnabled = true;
            this.clbLokalizacje.Location = new System.Drawing.Point(7, 87);
            this.clbLokalizacje.Name = "clbLokalizacje";
            this.clbLokalizacje.Size = new System.Drawing.Size(332, 139);
            this.clbLokalizacje.TabIndex = 0;
            // 
            // chkCopyAmounts
            // 
            this.chkCopyAmounts.AutoSize = true;
            this.chkCopyAmounts.Location = new System.Drawing.Point(7, 40);
            this.chkCopyAmounts.Name = "chkCopyAmounts";
            this.chkCopyAmounts.Size = new System.Drawing.Size(139, 17);
            this.chkCopyAmounts.TabIndex = 1;
            this.chkCopyAmounts.Text = "[Starting_CopyAmounts]";
            this.chkCopyAmounts.UseVisualStyleBackColor = true;
            // 
            // lblRodzaj
            // 
            this.lblRodzaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRodzaj.AutoSize = true;
            this.lblRodzaj.Location = new System.Drawing.Point(3, 0);
            this.lblRodzaj.Name = "lblRodzaj";
            this.lblRodzaj.Size = new System.Drawing.Size(66, 27);
            this.lblRodzaj.TabIndex = 2;
            this.lblRodzaj.Text = "[Asset_Kind]";
            this.lblRodzaj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbRodzaj
            // 
            this.cbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRodzaj.FormattingEnabled = true;
            this.cbRodzaj.Location = new System.Drawing.Point(75, 3);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new System.Drawing.Size(209, 21);
            this.cbRodzaj.TabIndex = 3;
            this.cbRodzaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cbRodzaj_KeyUp);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblRodzaj);
            this.flowLayoutPanel1.Controls.Add(this.cbRodzaj);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 10);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(410, 24);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // chkWszystkie
            // 
            this.chkWszystkie.AutoSize = true;
            this.chkWszystkie.Location = new System.Drawing.Point(7, 63);
            this.chkWszystkie.Name = "chkWszystkie";
            this.chkWszystkie.Size = new System.Drawing.Size(85, 17);
            this.chkWszystkie.TabIndex = 5;
            this.chkWszystkie.Text = "[Starting_All]";
            this.chkWszystkie.UseVisualStyleBackColor = true;
            this.chkWszystkie.CheckedChanged += new System.EventHandler(this.chkWszystkie_CheckedChanged);
            // 
            // clbFilie
            // 
            this.clbFilie.CheckOnClick = true;
            this.clbFilie.FormattingEnabled = true;
            this.clbFilie.Location = new System.Drawing.Point(345, 87);
            this.clbFilie.Name = "clbFilie";
            this.clbFilie.Size = new System.Drawing.Size(275, 139);
            this.clbFilie.TabIndex = 6;
            this.clbFilie.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbFilie_ItemCheck);
            // 
            // PanelPoczatek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelPoczatek";
            this.OpisEkranu = "[Starting_Description]";
            this.Size = new System.Drawing.Size(623, 336);
            this.TytulEkranu = "[Starting_Title]";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox clbLokalizacje;
        private System.Windows.Forms.CheckBox chkCopyAmounts;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblRodzaj;
        protected System.Windows.Forms.ComboBox cbRodzaj;
        private System.Windows.Forms.CheckBox chkWszystkie;
        private System.Windows.Forms.CheckedListBox clbFilie;
    }
}
