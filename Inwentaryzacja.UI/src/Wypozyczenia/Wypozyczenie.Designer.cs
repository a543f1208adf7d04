namespace Inwentaryzacja.UI.Wypozyczenia
{
    partial class Wypozyczenie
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wypozyczenie));
            this.label1 = new System.Windows.Forms.Label();
            this.horizontalEtch1 = new Dorvetec.GUI.HorizontalEtch();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDalej = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOsoba = new System.Windows.Forms.Label();
            this.lblDataZwrotu = new System.Windows.Forms.Label();
            this.cbOsoba = new System.Windows.Forms.ComboBox();
            this.ndtpDataZwrotu = new Dorvetec.GUI.NullableDateTimePicker();
            this.lblZrodlo = new System.Windows.Forms.Label();
            this.cbLokalizacja = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnUsun = new System.Windows.Forms.Button();
            this.txtKod = new System.Windows.Forms.TextBox();
            this.lstPozycje = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSrodek = new System.Windows.Forms.Label();
            this.btnPokazSrodek = new System.Windows.Forms.Button();
            this.grpZdjecie = new System.Windows.Forms.GroupBox();
            this.pbZdjecie = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpZdjecie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbZdjecie)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rejestrowanie wypożyczenia";
            // 
            // horizontalEtch1
            // 
            this.horizontalEtch1.Location = new System.Drawing.Point(3, 23);
            this.horizontalEtch1.MaximumSize = new System.Drawing.Size(60000, 2);
            this.horizontalEtch1.Name = "horizontalEtch1";
            this.horizontalEtch1.Size = new System.Drawing.Size(565, 2);
            this.horizontalEtch1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(4, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(564, 83);
            this.label2.TabIndex = 2;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // btnDalej
            // 
            this.btnDalej.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDalej.Location = new System.Drawing.Point(412, 193);
            this.btnDalej.Name = "btnDalej";
            this.btnDalej.Size = new System.Drawing.Size(146, 23);
            this.btnDalej.TabIndex = 3;
            this.btnDalej.Text = "Ok";
            this.btnDalej.UseVisualStyleBackColor = true;
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblOsoba, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDataZwrotu, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbOsoba, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ndtpDataZwrotu, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblZrodlo, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbLokalizacja, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 114);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(330, 80);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblOsoba
            // 
            this.lblOsoba.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOsoba.AutoSize = true;
            this.lblOsoba.Location = new System.Drawing.Point(3, 0);
            this.lblOsoba.Name = "lblOsoba";
            this.lblOsoba.Size = new System.Drawing.Size(113, 27);
            this.lblOsoba.TabIndex = 5;
            this.lblOsoba.Text = "Osoba wypożyczająca";
            this.lblOsoba.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataZwrotu
            // 
            this.lblDataZwrotu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDataZwrotu.AutoSize = true;
            this.lblDataZwrotu.Location = new System.Drawing.Point(3, 27);
            this.lblDataZwrotu.Name = "lblDataZwrotu";
            this.lblDataZwrotu.Size = new System.Drawing.Size(118, 26);
            this.lblDataZwrotu.TabIndex = 0;
            this.lblDataZwrotu.Text = "Planowana data zwrotu";
            this.lblDataZwrotu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbOsoba
            // 
            this.cbOsoba.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOsoba.FormattingEnabled = true;
            this.cbOsoba.Location = new System.Drawing.Point(127, 3);
            this.cbOsoba.Name = "cbOsoba";
            this.cbOsoba.Size = new System.Drawing.Size(130, 21);
            this.cbOsoba.TabIndex = 4;
            this.cbOsoba.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbOsoba_KeyDown);
            // 
            // ndtpDataZwrotu
            // 
            this.ndtpDataZwrotu.Location = new System.Drawing.Point(127, 30);
            this.ndtpDataZwrotu.Name = "ndtpDataZwrotu";
            this.ndtpDataZwrotu.Size = new System.Drawing.Size(200, 20);
            this.ndtpDataZwrotu.TabIndex = 6;
            // 
            // lblZrodlo
            // 
            this.lblZrodlo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblZrodlo.AutoSize = true;
            this.lblZrodlo.Location = new System.Drawing.Point(3, 53);
            this.lblZrodlo.Name = "lblZrodlo";
            this.lblZrodlo.Size = new System.Drawing.Size(109, 27);
            this.lblZrodlo.TabIndex = 5;
            this.lblZrodlo.Text = "Lokalizacja docelowa";
            this.lblZrodlo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLokalizacja
            // 
            this.cbLokalizacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLokalizacja.FormattingEnabled = true;
            this.cbLokalizacja.Location = new System.Drawing.Point(127, 56);
            this.cbLokalizacja.Name = "cbLokalizacja";
            this.cbLokalizacja.Size = new System.Drawing.Size(130, 21);
            this.cbLokalizacja.TabIndex = 4;
            this.cbLokalizacja.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbLokalizacja_KeyDown);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnUsun, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnDalej, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtKod, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lstPozycje, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnPokazSrodek, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.grpZdjecie, 3, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 200);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(561, 219);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Skanowanie kodów";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.btnUsun, 2);
            this.btnUsun.Location = new System.Drawing.Point(3, 193);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(252, 23);
            this.btnUsun.TabIndex = 3;
            this.btnUsun.Text = "Usuń zaznaczone pozycje z listy";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // txtKod
            // 
            this.txtKod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.txtKod, 3);
            this.txtKod.Location = new System.Drawing.Point(110, 3);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(448, 20);
            this.txtKod.TabIndex = 1;
            this.txtKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_KeyPress);
            // 
            // lstPozycje
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.lstPozycje, 2);
            this.lstPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstPozycje.FormattingEnabled = true;
            this.lstPozycje.Location = new System.Drawing.Point(3, 29);
            this.lstPozycje.Name = "lstPozycje";
            this.lstPozycje.Size = new System.Drawing.Size(252, 158);
            this.lstPozycje.TabIndex = 2;
            this.lstPozycje.SelectedIndexChanged += new System.EventHandler(this.lstPozycje_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblSrodek);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(261, 29);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(145, 158);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane środka";
            // 
            // lblSrodek
            // 
            this.lblSrodek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSrodek.Location = new System.Drawing.Point(3, 16);
            this.lblSrodek.Name = "lblSrodek";
            this.lblSrodek.Size = new System.Drawing.Size(139, 139);
            this.lblSrodek.TabIndex = 0;
            this.lblSrodek.Text = "Wybierz pozycję z lewego panelu aby wyświetlić informacje.";
            // 
            // btnPokazSrodek
            // 
            this.btnPokazSrodek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPokazSrodek.Location = new System.Drawing.Point(261, 193);
            this.btnPokazSrodek.Name = "btnPokazSrodek";
            this.btnPokazSrodek.Size = new System.Drawing.Size(145, 23);
            this.btnPokazSrodek.TabIndex = 5;
            this.btnPokazSrodek.Text = "Pokaż szczegóły";
            this.btnPokazSrodek.UseVisualStyleBackColor = true;
            this.btnPokazSrodek.Click += new System.EventHandler(this.btnPokazSrodek_Click);
            // 
            // grpZdjecie
            // 
            this.grpZdjecie.Controls.Add(this.pbZdjecie);
            this.grpZdjecie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpZdjecie.Location = new System.Drawing.Point(412, 29);
            this.grpZdjecie.Name = "grpZdjecie";
            this.grpZdjecie.Size = new System.Drawing.Size(146, 158);
            this.grpZdjecie.TabIndex = 6;
            this.grpZdjecie.TabStop = false;
            this.grpZdjecie.Text = "Zdjęcie";
            // 
            // pbZdjecie
            // 
            this.pbZdjecie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbZdjecie.Location = new System.Drawing.Point(3, 16);
            this.pbZdjecie.Name = "pbZdjecie";
            this.pbZdjecie.Size = new System.Drawing.Size(140, 139);
            this.pbZdjecie.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbZdjecie.TabIndex = 1;
            this.pbZdjecie.TabStop = false;
            // 
            // Wypozyczenie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.horizontalEtch1);
            this.Controls.Add(this.label1);
            this.Name = "Wypozyczenie";
            this.Size = new System.Drawing.Size(571, 422);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.grpZdjecie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbZdjecie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Dorvetec.GUI.HorizontalEtch horizontalEtch1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDalej;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblOsoba;
        private System.Windows.Forms.Label lblDataZwrotu;
        private System.Windows.Forms.ComboBox cbOsoba;
        private Dorvetec.GUI.NullableDateTimePicker ndtpDataZwrotu;
        private System.Windows.Forms.Label lblZrodlo;
        private System.Windows.Forms.ComboBox cbLokalizacja;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.TextBox txtKod;
        private System.Windows.Forms.ListBox lstPozycje;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblSrodek;
        private System.Windows.Forms.Button btnPokazSrodek;
        private System.Windows.Forms.PictureBox pbZdjecie;
        private System.Windows.Forms.GroupBox grpZdjecie;
    }
}
