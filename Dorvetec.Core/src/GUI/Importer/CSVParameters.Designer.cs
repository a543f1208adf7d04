using Dorvetec.ServiceProvider;
namespace Dorvetec.GUI.Importer
{
	partial class CSVParameters
	{

		/// <summary> 
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CSVParameters()
		{
			InitializeComponent();
			cbSeparator.SelectedIndex = 0;
			lblPlik.Text = DorvetecLocale.Current.Browser_Import_Params_FileName;
			lblKodowanie.Text = DorvetecLocale.Current.Browser_Import_Params_Encoding;
			lblSeparator.Text = DorvetecLocale.Current.Browser_Import_Params_Separator;
		}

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
		/// Metoda wspierająca Projektanta - nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.lblKodowanie = new System.Windows.Forms.Label();
			this.lblPlik = new System.Windows.Forms.Label();
			this.cbKodowanie = new System.Windows.Forms.ComboBox();
			this.cbSeparator = new System.Windows.Forms.ComboBox();
			this.fcPlik = new FileChooser();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.lblSeparator, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblKodowanie, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.fcPlik, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblPlik, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbKodowanie, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.cbSeparator, 1, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(541, 82);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// lblSeparator
			// 
			this.lblSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lblSeparator.AutoSize = true;
			this.lblSeparator.Location = new System.Drawing.Point(3, 55);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(179, 27);
			this.lblSeparator.TabIndex = 6;
			this.lblSeparator.Text = "[Browser_Import_Params_Separator]";
			this.lblSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKodowanie
			// 
			this.lblKodowanie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lblKodowanie.AutoSize = true;
			this.lblKodowanie.Location = new System.Drawing.Point(3, 28);
			this.lblKodowanie.Name = "lblKodowanie";
			this.lblKodowanie.Size = new System.Drawing.Size(178, 27);
			this.lblKodowanie.TabIndex = 2;
			this.lblKodowanie.Text = "[Browser_Import_Params_Encoding]";
			this.lblKodowanie.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			// cbKodowanie
			// 
			this.cbKodowanie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.cbKodowanie.FormattingEnabled = true;
			this.cbKodowanie.Items.AddRange(new object[] {
            "UTF8",
            "CP1250",
            "CP852",
            "ASCII"});
			this.cbKodowanie.Location = new System.Drawing.Point(188, 31);
			this.cbKodowanie.Name = "cbKodowanie";
			this.cbKodowanie.Size = new System.Drawing.Size(121, 21);
			this.cbKodowanie.TabIndex = 3;
			this.cbKodowanie.Text = "CP1250";
			// 
			// cbSeparator
			// 
			this.cbSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.cbSeparator.FormattingEnabled = true;
			this.cbSeparator.Items.AddRange(new object[] {
            ";",
            ",",
            "|",
            "\\t"});
			this.cbSeparator.Location = new System.Drawing.Point(188, 58);
			this.cbSeparator.Name = "cbSeparator";
			this.cbSeparator.Size = new System.Drawing.Size(121, 21);
			this.cbSeparator.TabIndex = 7;
			// 
			// fcPlik
			// 
			this.fcPlik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.fcPlik.Directory = "";
			this.fcPlik.FileName = "";
			this.fcPlik.FilterExtension = "";
			this.fcPlik.FilterName = "";
			this.fcPlik.Location = new System.Drawing.Point(188, 3);
			this.fcPlik.Mode = ModeEnum.Open;
			this.fcPlik.Name = "fcPlik";
			this.fcPlik.Size = new System.Drawing.Size(350, 22);
			this.fcPlik.TabIndex = 0;
			this.fcPlik.FileChanged += new System.EventHandler(this.fcPlik_FileChanged);
			// 
			// CSVParameters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "CSVParameters";
			this.Size = new System.Drawing.Size(547, 88);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private FileChooser fcPlik;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblKodowanie;
		private System.Windows.Forms.Label lblPlik;
		private System.Windows.Forms.ComboBox cbKodowanie;
		private System.Windows.Forms.Label lblSeparator;
		private System.Windows.Forms.ComboBox cbSeparator;
	}
}
