namespace Inwentaryzacja.Amortyzacja
{
    partial class DokumentPKParametry
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DokumentPKParametry));
            this.rbWydruk = new System.Windows.Forms.RadioButton();
            this.rbPlik = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtOkres = new System.Windows.Forms.DateTimePicker();
            this.lblOkres = new System.Windows.Forms.Label();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(437, 20);
            this.lblTytul.Text = "Polecenie księgowania";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 276);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 276);
            this.pbPostep.Size = new System.Drawing.Size(275, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Enabled = false;
            this.btnPowrot.Location = new System.Drawing.Point(3, 276);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.lblOkres);
            this.pnlContent.Controls.Add(this.dtOkres);
            this.pnlContent.Controls.Add(this.groupBox1);
            this.pnlContent.Location = new System.Drawing.Point(0, 132);
            this.pnlContent.Size = new System.Drawing.Size(443, 120);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(437, 104);
            this.lblOpis.Text = ((string)(resources.GetObject("lblOpis.Text")));
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 252);
            this.lblPodsumowanie.Size = new System.Drawing.Size(324, 13);
            this.lblPodsumowanie.Text = "Kliknij na przycisk \"Dalej\" aby przygotować polecenie księgowania.";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(443, 302);
            // 
            // rbWydruk
            // 
            this.rbWydruk.AutoSize = true;
            this.rbWydruk.Checked = true;
            this.rbWydruk.Location = new System.Drawing.Point(13, 19);
            this.rbWydruk.Name = "rbWydruk";
            this.rbWydruk.Size = new System.Drawing.Size(62, 17);
            this.rbWydruk.TabIndex = 0;
            this.rbWydruk.TabStop = true;
            this.rbWydruk.Text = "Wydruk";
            this.rbWydruk.UseVisualStyleBackColor = true;
            // 
            // rbPlik
            // 
            this.rbPlik.AutoSize = true;
            this.rbPlik.Enabled = false;
            this.rbPlik.Location = new System.Drawing.Point(13, 42);
            this.rbPlik.Name = "rbPlik";
            this.rbPlik.Size = new System.Drawing.Size(42, 17);
            this.rbPlik.TabIndex = 1;
            this.rbPlik.Text = "Plik";
            this.rbPlik.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbWydruk);
            this.groupBox1.Controls.Add(this.rbPlik);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 74);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Format polecenia księgowania";
            // 
            // dtOkres
            // 
            this.dtOkres.CustomFormat = "MMMM yyyy";
            this.dtOkres.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOkres.Location = new System.Drawing.Point(55, 84);
            this.dtOkres.Name = "dtOkres";
            this.dtOkres.Size = new System.Drawing.Size(139, 20);
            this.dtOkres.TabIndex = 3;
            // 
            // lblOkres
            // 
            this.lblOkres.AutoSize = true;
            this.lblOkres.Location = new System.Drawing.Point(14, 88);
            this.lblOkres.Name = "lblOkres";
            this.lblOkres.Size = new System.Drawing.Size(35, 13);
            this.lblOkres.TabIndex = 4;
            this.lblOkres.Text = "Okres";
            // 
            // DokumentPKParametry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DokumentPKParametry";
            this.OpisEkranu = ((string)(resources.GetObject("$this.OpisEkranu")));
            this.TytulEkranu = "Polecenie księgowania";
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.DateTimePicker dtOkres;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbWydruk;
        private System.Windows.Forms.RadioButton rbPlik;
        private System.Windows.Forms.Label lblOkres;
    }
}
