namespace Dorvetec.Print
{
	partial class PreviewPanel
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewPanel));
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.pnlScrolls = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.lblStrona = new System.Windows.Forms.ToolStripLabel();
			this.btnPoprzednia = new System.Windows.Forms.ToolStripButton();
			this.txtStrona = new System.Windows.Forms.ToolStripTextBox();
			this.lblIloscStron = new System.Windows.Forms.ToolStripLabel();
			this.btnNastepna = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.lblSkala = new System.Windows.Forms.ToolStripLabel();
			this.cbSkala = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDrukuj = new System.Windows.Forms.ToolStripButton();
			this.btnPDF = new System.Windows.Forms.ToolStripButton();
			this.btnXLS = new System.Windows.Forms.ToolStripButton();
			this.pnlScrolls.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlPreview
			// 
			this.pnlPreview.BackColor = System.Drawing.Color.White;
			this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPreview.Location = new System.Drawing.Point(10, 10);
			this.pnlPreview.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(829, 1169);
			this.pnlPreview.TabIndex = 0;
			this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
			// 
			// pnlScrolls
			// 
			this.pnlScrolls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlScrolls.AutoScroll = true;
			this.pnlScrolls.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlScrolls.Controls.Add(this.pnlPreview);
			this.pnlScrolls.Location = new System.Drawing.Point(10, 33);
			this.pnlScrolls.Name = "pnlScrolls";
			this.pnlScrolls.Size = new System.Drawing.Size(525, 429);
			this.pnlScrolls.TabIndex = 4;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStrona,
            this.btnPoprzednia,
            this.txtStrona,
            this.lblIloscStron,
            this.btnNastepna,
            this.toolStripSeparator1,
            this.lblSkala,
            this.cbSkala,
            this.toolStripSeparator2,
            this.btnDrukuj,
            this.btnPDF,
            this.btnXLS});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(547, 27);
			this.toolStrip1.TabIndex = 7;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// lblStrona
			// 
			this.lblStrona.Name = "lblStrona";
			this.lblStrona.Size = new System.Drawing.Size(117, 24);
			this.lblStrona.Text = "[Print_Preview_Page]";
			// 
			// btnPoprzednia
			// 
			this.btnPoprzednia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnPoprzednia.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPoprzednia.Name = "btnPoprzednia";
			this.btnPoprzednia.Size = new System.Drawing.Size(23, 24);
			this.btnPoprzednia.Text = "«";
			this.btnPoprzednia.ToolTipText = "Przejdź do poprzedniej strony";
			this.btnPoprzednia.Click += new System.EventHandler(this.btnPoprzednia_Click);
			// 
			// txtStrona
			// 
			this.txtStrona.Name = "txtStrona";
			this.txtStrona.Size = new System.Drawing.Size(50, 27);
			this.txtStrona.Text = "1";
			this.txtStrona.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStrona.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStrona_KeyDown);
			this.txtStrona.TextChanged += new System.EventHandler(this.txtStrona_TextChanged);
			// 
			// lblIloscStron
			// 
			this.lblIloscStron.Name = "lblIloscStron";
			this.lblIloscStron.Size = new System.Drawing.Size(122, 24);
			this.lblIloscStron.Text = "[Print_Preview_Pages]";
			// 
			// btnNastepna
			// 
			this.btnNastepna.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnNastepna.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNastepna.Name = "btnNastepna";
			this.btnNastepna.Size = new System.Drawing.Size(23, 24);
			this.btnNastepna.Text = "»";
			this.btnNastepna.ToolTipText = "Przejdź do następnej strony";
			this.btnNastepna.Click += new System.EventHandler(this.btnNastepna_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
			// 
			// lblSkala
			// 
			this.lblSkala.Name = "lblSkala";
			this.lblSkala.Size = new System.Drawing.Size(118, 24);
			this.lblSkala.Text = "[Print_Preview_Scale]";
			// 
			// cbSkala
			// 
			this.cbSkala.Items.AddRange(new object[] {
            "25%",
            "50%",
            "100%",
            "200%",
            "400%",
            "800%"});
			this.cbSkala.Name = "cbSkala";
			this.cbSkala.Size = new System.Drawing.Size(121, 23);
			this.cbSkala.TextChanged += new System.EventHandler(this.cbSkala_TextChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnDrukuj
			// 
			this.btnDrukuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnDrukuj.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrukuj.Name = "btnDrukuj";
			this.btnDrukuj.Size = new System.Drawing.Size(46, 19);
			this.btnDrukuj.Text = "Drukuj";
			this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
			// 
			// btnPDF
			// 
			this.btnPDF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnPDF.Image = ((System.Drawing.Image)(resources.GetObject("btnPDF.Image")));
			this.btnPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPDF.Name = "btnPDF";
			this.btnPDF.Size = new System.Drawing.Size(68, 19);
			this.btnPDF.Text = "Zapisz PDF";
			this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
			// 
			// btnXLS
			// 
			this.btnXLS.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btnXLS.Image = ((System.Drawing.Image)(resources.GetObject("btnXLS.Image")));
			this.btnXLS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnXLS.Name = "btnXLS";
			this.btnXLS.Size = new System.Drawing.Size(66, 19);
			this.btnXLS.Text = "Zapisz XLS";
			this.btnXLS.Click += new System.EventHandler(this.btnXLS_Click);
			// 
			// PreviewPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.pnlScrolls);
			this.Name = "PreviewPanel";
			this.Size = new System.Drawing.Size(547, 474);
			this.pnlScrolls.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel pnlPreview;
		private System.Windows.Forms.Panel pnlScrolls;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel lblStrona;
		private System.Windows.Forms.ToolStripButton btnPoprzednia;
		private System.Windows.Forms.ToolStripTextBox txtStrona;
		private System.Windows.Forms.ToolStripButton btnNastepna;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel lblSkala;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnDrukuj;
		private System.Windows.Forms.ToolStripLabel lblIloscStron;
		private System.Windows.Forms.ToolStripComboBox cbSkala;
		private System.Windows.Forms.ToolStripButton btnPDF;
		private System.Windows.Forms.ToolStripButton btnXLS;
	}
}
