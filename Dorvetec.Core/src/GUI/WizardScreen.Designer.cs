namespace Dorvetec.GUI
{
	public class WizardScreen : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private HorizontalEtch horizontalEtch1;
		private HorizontalEtch horizontalEtch2;
		protected System.Windows.Forms.Label lblTytul;
		protected System.Windows.Forms.Button btnDalej;
		protected System.Windows.Forms.ProgressBar pbPostep;
		protected System.Windows.Forms.Button btnPowrot;
		protected System.Windows.Forms.Panel pnlContent;
		protected System.Windows.Forms.Label lblOpis;
		protected System.Windows.Forms.Label lblPodsumowanie;
		[System.ComponentModel.Designer("System.Windows.Forms.Design.ControlDesigner")]
		protected class InheritableTableLayoutPanel : System.Windows.Forms.TableLayoutPanel
		{
			public InheritableTableLayoutPanel()
				: base()
			{

			}
		}

		protected System.Windows.Forms.TableLayoutPanel tlpMain;

		public string TytulEkranu
		{
			get { return lblTytul.Text; }
			set { lblTytul.Text = value; }
		}
		public string OpisEkranu
		{
			get { return lblOpis.Text; }
			set { lblOpis.Text = value; }
		}

		public WizardScreen()
		{
			InitializeComponent();
			btnDalej.Text = ServiceProvider.DorvetecLocale.Current.Wizard_Next;
			btnPowrot.Text = ServiceProvider.DorvetecLocale.Current.Wizard_Back;
		}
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
			this.tlpMain = new WizardScreen.InheritableTableLayoutPanel();
			this.horizontalEtch2 = new HorizontalEtch();
			this.lblTytul = new System.Windows.Forms.Label();
			this.horizontalEtch1 = new HorizontalEtch();
			this.lblOpis = new System.Windows.Forms.Label();
			this.pbPostep = new System.Windows.Forms.ProgressBar();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.btnPowrot = new System.Windows.Forms.Button();
			this.btnDalej = new System.Windows.Forms.Button();
			this.lblPodsumowanie = new System.Windows.Forms.Label();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount = 3;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.horizontalEtch2, 0, 5);
			this.tlpMain.Controls.Add(this.lblTytul, 0, 0);
			this.tlpMain.Controls.Add(this.horizontalEtch1, 0, 1);
			this.tlpMain.Controls.Add(this.lblOpis, 0, 2);
			this.tlpMain.Controls.Add(this.pbPostep, 2, 6);
			this.tlpMain.Controls.Add(this.pnlContent, 0, 3);
			this.tlpMain.Controls.Add(this.btnPowrot, 0, 6);
			this.tlpMain.Controls.Add(this.btnDalej, 1, 6);
			this.tlpMain.Controls.Add(this.lblPodsumowanie, 0, 4);
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 8;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(278, 177);
			this.tlpMain.TabIndex = 0;
			this.tlpMain.Dock=System.Windows.Forms.DockStyle.Fill;
			// 
			// horizontalEtch2
			// 
			this.horizontalEtch2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tlpMain.SetColumnSpan(this.horizontalEtch2, 3);
			this.horizontalEtch2.Location = new System.Drawing.Point(3, 143);
			this.horizontalEtch2.MaximumSize = new System.Drawing.Size(60000, 2);
			this.horizontalEtch2.Name = "horizontalEtch2";
			this.horizontalEtch2.Size = new System.Drawing.Size(272, 2);
			this.horizontalEtch2.TabIndex = 23;
			// 
			// lblTytul
			// 
			this.lblTytul.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tlpMain.SetColumnSpan(this.lblTytul, 3);
			this.lblTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTytul.Location = new System.Drawing.Point(3, 0);
			this.lblTytul.Name = "lblTytul";
			this.lblTytul.Size = new System.Drawing.Size(272, 20);
			this.lblTytul.TabIndex = 16;
			this.lblTytul.Text = "[tytuł panelu]";
			// 
			// horizontalEtch1
			// 
			this.horizontalEtch1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tlpMain.SetColumnSpan(this.horizontalEtch1, 3);
			this.horizontalEtch1.Location = new System.Drawing.Point(3, 23);
			this.horizontalEtch1.MaximumSize = new System.Drawing.Size(60000, 2);
			this.horizontalEtch1.Name = "horizontalEtch1";
			this.horizontalEtch1.Size = new System.Drawing.Size(272, 2);
			this.horizontalEtch1.TabIndex = 17;
			// 
			// lblOpis
			// 
			this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblOpis.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.lblOpis, 3);
			this.lblOpis.Location = new System.Drawing.Point(3, 28);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(272, 13);
			this.lblOpis.TabIndex = 18;
			this.lblOpis.Text = "[Opis ekranu]";
			// 
			// pbPostep
			// 
			this.pbPostep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pbPostep.Location = new System.Drawing.Point(165, 151);
			this.pbPostep.Name = "pbPostep";
			this.pbPostep.Size = new System.Drawing.Size(110, 23);
			this.pbPostep.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.pbPostep.TabIndex = 21;
			this.pbPostep.Visible = false;
			// 
			// pnlContent
			// 
			this.tlpMain.SetColumnSpan(this.pnlContent, 3);
			this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContent.Location = new System.Drawing.Point(0, 41);
			this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new System.Drawing.Size(278, 79);
			this.pnlContent.TabIndex = 22;
			this.pnlContent.AutoSize = true;
			this.pnlContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlContent.MinimumSize = new System.Drawing.Size(20, 20);
			// 
			// btnPowrot
			// 
			this.btnPowrot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPowrot.Location = new System.Drawing.Point(3, 151);
			this.btnPowrot.Name = "btnPowrot";
			this.btnPowrot.Size = new System.Drawing.Size(75, 23);
			this.btnPowrot.TabIndex = 20;
			this.btnPowrot.Text = "[Wizard_Back]";
			this.btnPowrot.UseVisualStyleBackColor = true;
			// 
			// btnDalej
			// 
			this.btnDalej.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDalej.Location = new System.Drawing.Point(84, 151);
			this.btnDalej.Name = "btnDalej";
			this.btnDalej.Size = new System.Drawing.Size(75, 23);
			this.btnDalej.TabIndex = 19;
			this.btnDalej.Text = "[Wizard_Next]";
			this.btnDalej.UseVisualStyleBackColor = true;
			// 
			// lblPodsumowanie
			// 
			this.lblPodsumowanie.AutoSize = true;
			this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
			this.lblPodsumowanie.Location = new System.Drawing.Point(3, 120);
			this.lblPodsumowanie.Name = "lblPodsumowanie";
			this.lblPodsumowanie.Size = new System.Drawing.Size(121, 13);
			this.lblPodsumowanie.TabIndex = 24;
			this.lblPodsumowanie.Text = "[Podsumowanie ekranu]";
			// 
			// WizardScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tlpMain);
			this.Name = "WizardScreen";
			this.Size = new System.Drawing.Size(443, 302);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
