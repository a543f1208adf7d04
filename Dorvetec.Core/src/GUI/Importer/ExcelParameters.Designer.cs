#pragma warning disable 1591

namespace Dorvetec.GUI.Importer {
	partial class ExcelParameters {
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
			this.fcPlik = new FileChooser();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblArkusz = new System.Windows.Forms.Label();
			this.lblPlik = new System.Windows.Forms.Label();
			this.cbArkusz = new System.Windows.Forms.ComboBox();
			this.lblNaglowek = new System.Windows.Forms.Label();
			this.valNaglowek = new System.Windows.Forms.NumericUpDown();
			this.cbWersja = new System.Windows.Forms.ComboBox();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.valNaglowek)).BeginInit();
			this.SuspendLayout();
			// 
			// fcPlik
			// 
			this.fcPlik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.fcPlik.Directory = "";
			this.fcPlik.FileName = "";
			this.fcPlik.FilterExtension = "";
			this.fcPlik.FilterName = "";
			this.fcPlik.Location = new System.Drawing.Point(186, 3);
			this.fcPlik.Mode = ModeEnum.Open;
			this.fcPlik.Name = "fcPlik";
			this.fcPlik.Size = new System.Drawing.Size(350, 22);
			this.fcPlik.TabIndex = 0;
			this.fcPlik.FileChanged += new System.EventHandler(this.fcPlik_FileChanged);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblArkusz, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.fcPlik, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblPlik, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbArkusz, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblNaglowek, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.valNaglowek, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbWersja, 1, 3);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(539, 108);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 81);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(161, 27);
			this.label1.TabIndex = 6;
			this.label1.Text = "[Browser_Import_Params_Driver]";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblArkusz
			// 
			this.lblArkusz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lblArkusz.AutoSize = true;
			this.lblArkusz.Location = new System.Drawing.Point(3, 28);
			this.lblArkusz.Name = "lblArkusz";
			this.lblArkusz.Size = new System.Drawing.Size(161, 27);
			this.lblArkusz.TabIndex = 2;
			this.lblArkusz.Text = "[Browser_Import_Params_Sheet]";
			this.lblArkusz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPlik
			// 
			this.lblPlik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lblPlik.AutoSize = true;
			this.lblPlik.Location = new System.Drawing.Point(3, 0);
			this.lblPlik.Name = "lblPlik";
			this.lblPlik.Size = new System.Drawing.Size(177, 28);
			this.lblPlik.TabIndex = 1;
			this.lblPlik.Text = "[Browser_Import_Params_FileName]";
			this.lblPlik.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbArkusz
			// 
			this.cbArkusz.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.cbArkusz.FormattingEnabled = true;
			this.cbArkusz.Location = new System.Drawing.Point(186, 31);
			this.cbArkusz.Name = "cbArkusz";
			this.cbArkusz.Size = new System.Drawing.Size(121, 21);
			this.cbArkusz.TabIndex = 3;
			// 
			// lblNaglowek
			// 
			this.lblNaglowek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lblNaglowek.AutoSize = true;
			this.lblNaglowek.Location = new System.Drawing.Point(3, 55);
			this.lblNaglowek.Name = "lblNaglowek";
			this.lblNaglowek.Size = new System.Drawing.Size(168, 26);
			this.lblNaglowek.TabIndex = 4;
			this.lblNaglowek.Text = "[Browser_Import_Params_Header]";
			this.lblNaglowek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// valNaglowek
			// 
			this.valNaglowek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.valNaglowek.Location = new System.Drawing.Point(186, 58);
			this.valNaglowek.Name = "valNaglowek";
			this.valNaglowek.Size = new System.Drawing.Size(120, 20);
			this.valNaglowek.TabIndex = 5;
			this.valNaglowek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.valNaglowek.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// cbWersja
			// 
			this.cbWersja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.cbWersja.FormattingEnabled = true;
			this.cbWersja.Items.AddRange(new object[] {
            "Excel 8.0",
            "Excel 9.0",
            "Excel 12.0"});
			this.cbWersja.Location = new System.Drawing.Point(186, 84);
			this.cbWersja.Name = "cbWersja";
			this.cbWersja.Size = new System.Drawing.Size(121, 21);
			this.cbWersja.TabIndex = 7;
			// 
			// ExcelParameters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ExcelParameters";
			this.Size = new System.Drawing.Size(545, 114);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.valNaglowek)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private FileChooser fcPlik;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblArkusz;
		private System.Windows.Forms.Label lblPlik;
		private System.Windows.Forms.ComboBox cbArkusz;
		private System.Windows.Forms.Label lblNaglowek;
		private System.Windows.Forms.NumericUpDown valNaglowek;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbWersja;
	}
}
