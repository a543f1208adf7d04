namespace Inwentaryzacja.UI.Eksporter
{
	partial class PanelNatywny
	{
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
			this.lblPlik = new System.Windows.Forms.Label();
			this.fileChooser = new Dorvetec.GUI.FileChooser();
			flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlContent.SuspendLayout();
			this.tlpMain.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// lblTytul
			//
			this.tlpMain.SetColumnSpan(this.lblTytul, 3);
			this.lblTytul.Size = new System.Drawing.Size(434, 20);
			this.lblTytul.Text = "[Export_Backup_Title]";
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
			this.pnlContent.Controls.Add(flowLayoutPanel1);
			this.pnlContent.Size = new System.Drawing.Size(440, 208);
			//
			// lblOpis
			//
			this.tlpMain.SetColumnSpan(this.lblOpis, 3);
			this.lblOpis.Size = new System.Drawing.Size(434, 13);
			this.lblOpis.Text = "[Export_Backup_Description]";
			//
			// lblPodsumowanie
			//
			this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
			this.lblPodsumowanie.Location = new System.Drawing.Point(3, 249);
			this.lblPodsumowanie.Size = new System.Drawing.Size(122, 13);
			this.lblPodsumowanie.Text = "[Export_Backup_Footer]";
			//
			// tlpMain
			//
			this.tlpMain.Size = new System.Drawing.Size(440, 299);
			//
			// lblPlik
			//
			this.lblPlik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
			this.lblPlik.AutoSize = true;
			this.lblPlik.Location = new System.Drawing.Point(3, 0);
			this.lblPlik.Name = "lblPlik";
			this.lblPlik.Size = new System.Drawing.Size(102, 33);
			this.lblPlik.TabIndex = 0;
			this.lblPlik.Text = "[Export_Destination]";
			this.lblPlik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// fileChooser
			//
			this.fileChooser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.fileChooser.FileName = "";
			this.fileChooser.FilterExtension = "*.lbak";
			this.fileChooser.FilterName = "Kopia bezpieczeństwa";
			this.fileChooser.Location = new System.Drawing.Point(111, 3);
			this.fileChooser.Mode = Dorvetec.GUI.ModeEnum.Save;
			this.fileChooser.Name = "fileChooser";
			this.fileChooser.Size = new System.Drawing.Size(319, 27);
			this.fileChooser.TabIndex = 1;
			//
			// flowLayoutPanel1
			//
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			flowLayoutPanel1.Controls.Add(this.lblPlik);
			flowLayoutPanel1.Controls.Add(this.fileChooser);
			flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new System.Drawing.Size(433, 33);
			flowLayoutPanel1.TabIndex = 2;
			//
			// PanelNatywny
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PanelNatywny";
			this.OpisEkranu = "[Export_Backup_Description]";
			this.TytulEkranu = "[Export_Backup_Title]";
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
		private System.ComponentModel.IContainer components;
		private Dorvetec.GUI.FileChooser fileChooser;
		private System.Windows.Forms.Label lblPlik;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
	}
}
