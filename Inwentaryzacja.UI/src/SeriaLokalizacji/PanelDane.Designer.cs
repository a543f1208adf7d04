using System;
using System.Collections.Generic;
using Dorvetec;
using Dorvetec.GUI;
using ServiceProvider = Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.SeriaLokalizacji
{
	public class PanelDane : WizardScreen, ISuppressDispose
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblPrefiksNazwy;
		private System.Windows.Forms.TextBox txtPrefiksNazwy;
		private System.Windows.Forms.Label lblOstatni;
		private System.Windows.Forms.Label lblPierwszy;
		private System.Windows.Forms.TextBox txtOstatni;
		private System.Windows.Forms.TextBox txtPierwszy;
		private System.Windows.Forms.TextBox txtSufiksNazwy;
		private System.Windows.Forms.Label lblSufiksNazwy;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TextBox txtSufiksKodu;
		private System.Windows.Forms.TextBox txtPrefiksKodu;
		private System.Windows.Forms.Label lblSufiksKodu;
		private System.Windows.Forms.Label lblPrefiksKodu;

		/// <summary>
		/// Konstruktor ekranu.
		/// </summary>
		public PanelDane()
			: base()
		{
			InitializeComponent();

			this.lblTytul.Text = Localization.Locale.Current.Series_Setup_Title;
			this.lblOpis.Text = Localization.Locale.Current.Series_Setup_Description;
			this.lblPodsumowanie.Text = Localization.Locale.Current.Series_Setup_Footer;
			this.lblPrefiksNazwy.Text = Localization.Locale.Current.Series_Setup_Name_Prefix;
			this.lblSufiksNazwy.Text = Localization.Locale.Current.Series_Setup_Name_Suffix;
			this.lblPrefiksKodu.Text = Localization.Locale.Current.Series_Setup_Code_Prefix;
			this.lblSufiksKodu.Text = Localization.Locale.Current.Series_Setup_Code_Suffix;
			this.lblPierwszy.Text = Localization.Locale.Current.Series_Setup_First;
			this.lblOstatni.Text = Localization.Locale.Current.Series_Setup_Last;
		}


		/// <summary>
		/// Obsługa przycisku "Dalej".
		/// </summary>
		private void btnDalej_Click(object sender, EventArgs e)
		{
			pbPostep.Visible = true;
			try
			{
				int pierwszy, ostatni;
				var prefiks = this.txtPrefiksNazwy.Text;
				var sufiks = this.txtSufiksNazwy.Text;
				var prefiksKodu = this.txtPrefiksKodu.Text;
				var sufiksKodu = this.txtSufiksKodu.Text;

				if (!int.TryParse(this.txtPierwszy.Text, out pierwszy))
				{
					ServiceProvider.Services.Get<ServiceProvider.IGUI>().MessageBox(ServiceProvider.Expanders.F(Localization.Locale.Current.Series_Setup_RequiredInteger, Localization.Locale.Current.Series_Setup_First), System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}

				if (!int.TryParse(this.txtOstatni.Text, out ostatni))
				{
					ServiceProvider.Services.Get<ServiceProvider.IGUI>().MessageBox(ServiceProvider.Expanders.F(Localization.Locale.Current.Series_Setup_RequiredInteger, Localization.Locale.Current.Series_Setup_Last), System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}

				var o = "";
				for (int i = 0; i < this.txtPierwszy.Text.Length; i++)
					o += "0";

				List<DB.Lokalizacja> lokalizacje = new List<DB.Lokalizacja>();
				using (ServiceProvider.IPersistence persistence = ServiceProvider.Services.Get<ServiceProvider.IPersistence>())
				using (ServiceProvider.IProgressBar progres = ServiceProvider.Services.Get<ServiceProvider.IGUI>().StartProgressBar(Localization.Locale.Current.Series_Setup_Progress, ostatni - pierwszy))
				{
					for (int n = pierwszy; n <= ostatni; n++)
					{
						var symbol = prefiksKodu + n.ToString(o) + sufiksKodu;
						var nazwa = prefiks + n.ToString(o) + sufiks;

						if (persistence.GetFirstBy<DB.Lokalizacja>("LOK_Symbol", symbol) == null)
						{
							var lokalizacja = persistence.New<DB.Lokalizacja>();
							lokalizacja.Nazwa = nazwa;
							lokalizacja.Symbol = symbol;
							lokalizacja.Filia = DB.Consts.Filia;
							lokalizacje.Add(lokalizacja);
						}
						progres.Inc();
					}
				}

				ServiceProvider.Services.Get<ServiceProvider.IGUI>().Content = new PanelPodglad(lokalizacje, this);
			}
			finally
			{
				pbPostep.Visible = false;
			}
		}

		private void btnPowrot_Click(object sender, EventArgs e)
		{
			InwentaryzacjaSidebar.PokazLokalizacje(null);
		}


		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtPrefiksNazwy = new System.Windows.Forms.TextBox();
			this.lblPrefiksNazwy = new System.Windows.Forms.Label();
			this.lblSufiksNazwy = new System.Windows.Forms.Label();
			this.txtSufiksNazwy = new System.Windows.Forms.TextBox();
			this.txtPierwszy = new System.Windows.Forms.TextBox();
			this.txtOstatni = new System.Windows.Forms.TextBox();
			this.lblPierwszy = new System.Windows.Forms.Label();
			this.lblOstatni = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.txtSufiksKodu = new System.Windows.Forms.TextBox();
			this.txtPrefiksKodu = new System.Windows.Forms.TextBox();
			this.lblSufiksKodu = new System.Windows.Forms.Label();
			this.lblPrefiksKodu = new System.Windows.Forms.Label();
			this.pnlContent.SuspendLayout();
			this.tlpMain.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTytul
			// 
			this.tlpMain.SetColumnSpan(this.lblTytul, 3);
			this.lblTytul.Size = new System.Drawing.Size(451, 20);
			this.lblTytul.Text = "[Series_Title]";
			// 
			// btnDalej
			// 
			this.btnDalej.Location = new System.Drawing.Point(84, 227);
			this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
			// 
			// pbPostep
			// 
			this.pbPostep.Location = new System.Drawing.Point(165, 227);
			this.pbPostep.Size = new System.Drawing.Size(289, 23);
			// 
			// btnPowrot
			// 
			this.btnPowrot.Location = new System.Drawing.Point(3, 227);
			this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
			// 
			// pnlContent
			// 
			this.tlpMain.SetColumnSpan(this.pnlContent, 3);
			this.pnlContent.Controls.Add(this.tableLayoutPanel1);
			this.pnlContent.Size = new System.Drawing.Size(457, 162);
			// 
			// lblOpis
			// 
			this.tlpMain.SetColumnSpan(this.lblOpis, 3);
			this.lblOpis.Size = new System.Drawing.Size(451, 13);
			this.lblOpis.Text = "[Series_Description]";
			// 
			// lblPodsumowanie
			// 
			this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
			this.lblPodsumowanie.Location = new System.Drawing.Point(3, 203);
			this.lblPodsumowanie.Size = new System.Drawing.Size(78, 13);
			this.lblPodsumowanie.Text = "[Series_Footer]";
			// 
			// tlpMain
			// 
			this.tlpMain.Size = new System.Drawing.Size(457, 296);
			// 
			// txtPrefiksNazwy
			// 
			this.txtPrefiksNazwy.Location = new System.Drawing.Point(117, 3);
			this.txtPrefiksNazwy.Name = "txtPrefiksNazwy";
			this.txtPrefiksNazwy.Size = new System.Drawing.Size(100, 20);
			this.txtPrefiksNazwy.TabIndex = 0;
			// 
			// lblPrefiksNazwy
			// 
			this.lblPrefiksNazwy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lblPrefiksNazwy.AutoSize = true;
			this.lblPrefiksNazwy.Location = new System.Drawing.Point(3, 0);
			this.lblPrefiksNazwy.Name = "lblPrefiksNazwy";
			this.lblPrefiksNazwy.Size = new System.Drawing.Size(108, 26);
			this.lblPrefiksNazwy.TabIndex = 1;
			this.lblPrefiksNazwy.Text = "[Series_Name_Prefix]";
			this.lblPrefiksNazwy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSufiksNazwy
			// 
			this.lblSufiksNazwy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSufiksNazwy.AutoSize = true;
			this.lblSufiksNazwy.Location = new System.Drawing.Point(3, 26);
			this.lblSufiksNazwy.Name = "lblSufiksNazwy";
			this.lblSufiksNazwy.Size = new System.Drawing.Size(108, 26);
			this.lblSufiksNazwy.TabIndex = 2;
			this.lblSufiksNazwy.Text = "[Series_Name_Suffix]";
			this.lblSufiksNazwy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSufiksNazwy
			// 
			this.txtSufiksNazwy.Location = new System.Drawing.Point(117, 29);
			this.txtSufiksNazwy.Name = "txtSufiksNazwy";
			this.txtSufiksNazwy.Size = new System.Drawing.Size(100, 20);
			this.txtSufiksNazwy.TabIndex = 1;
			// 
			// txtPierwszy
			// 
			this.txtPierwszy.Location = new System.Drawing.Point(117, 107);
			this.txtPierwszy.Name = "txtPierwszy";
			this.txtPierwszy.Size = new System.Drawing.Size(100, 20);
			this.txtPierwszy.TabIndex = 4;
			// 
			// txtOstatni
			// 
			this.txtOstatni.Location = new System.Drawing.Point(117, 133);
			this.txtOstatni.Name = "txtOstatni";
			this.txtOstatni.Size = new System.Drawing.Size(100, 20);
			this.txtOstatni.TabIndex = 5;
			// 
			// lblPierwszy
			// 
			this.lblPierwszy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lblPierwszy.AutoSize = true;
			this.lblPierwszy.Location = new System.Drawing.Point(3, 104);
			this.lblPierwszy.Name = "lblPierwszy";
			this.lblPierwszy.Size = new System.Drawing.Size(67, 26);
			this.lblPierwszy.TabIndex = 6;
			this.lblPierwszy.Text = "[Series_First]";
			this.lblPierwszy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblOstatni
			// 
			this.lblOstatni.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lblOstatni.AutoSize = true;
			this.lblOstatni.Location = new System.Drawing.Point(3, 130);
			this.lblOstatni.Name = "lblOstatni";
			this.lblOstatni.Size = new System.Drawing.Size(68, 26);
			this.lblOstatni.TabIndex = 7;
			this.lblOstatni.Text = "[Series_Last]";
			this.lblOstatni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.lblPrefiksNazwy, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblSufiksNazwy, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtSufiksNazwy, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtPrefiksNazwy, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.txtOstatni, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.txtPierwszy, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.txtSufiksKodu, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.txtPrefiksKodu, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblOstatni, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblPierwszy, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblSufiksKodu, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblPrefiksKodu, 0, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(220, 156);
			this.tableLayoutPanel1.TabIndex = 8;
			// 
			// txtSufiksKodu
			// 
			this.txtSufiksKodu.Location = new System.Drawing.Point(117, 81);
			this.txtSufiksKodu.Name = "txtSufiksKodu";
			this.txtSufiksKodu.Size = new System.Drawing.Size(100, 20);
			this.txtSufiksKodu.TabIndex = 3;
			// 
			// txtPrefiksKodu
			// 
			this.txtPrefiksKodu.Location = new System.Drawing.Point(117, 55);
			this.txtPrefiksKodu.Name = "txtPrefiksKodu";
			this.txtPrefiksKodu.Size = new System.Drawing.Size(100, 20);
			this.txtPrefiksKodu.TabIndex = 2;
			// 
			// lblSufiksKodu
			// 
			this.lblSufiksKodu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSufiksKodu.AutoSize = true;
			this.lblSufiksKodu.Location = new System.Drawing.Point(3, 78);
			this.lblSufiksKodu.Name = "lblSufiksKodu";
			this.lblSufiksKodu.Size = new System.Drawing.Size(105, 26);
			this.lblSufiksKodu.TabIndex = 2;
			this.lblSufiksKodu.Text = "[Series_Code_Suffix]";
			this.lblSufiksKodu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrefiksKodu
			// 
			this.lblPrefiksKodu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lblPrefiksKodu.AutoSize = true;
			this.lblPrefiksKodu.Location = new System.Drawing.Point(3, 52);
			this.lblPrefiksKodu.Name = "lblPrefiksKodu";
			this.lblPrefiksKodu.Size = new System.Drawing.Size(105, 26);
			this.lblPrefiksKodu.TabIndex = 1;
			this.lblPrefiksKodu.Text = "[Series_Code_Prefix]";
			this.lblPrefiksKodu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PanelDane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PanelDane";
			this.OpisEkranu = "[Series_Description]";
			this.Size = new System.Drawing.Size(457, 296);
			this.TytulEkranu = "[Series_Title]";
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
