using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec;
using Dorvetec.GUI;
using ServiceProvider = Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.SeriaLokalizacji
{
	public class PanelPodglad : WizardScreen
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox lstNazwy;

		/// <summary>
		/// Konstruktory
		/// </summary>
		public PanelPodglad()
		{
			InitializeComponent();

			this.lblTytul.Text = Localization.Locale.Current.Series_Preview_Title;
			this.lblOpis.Text = Localization.Locale.Current.Series_Preview_Description;
			this.lblPodsumowanie.Text = Localization.Locale.Current.Series_Preview_Footer;
		}

		public PanelPodglad(List<DB.Lokalizacja> lokalizacje, Control poprzedni)
			: this()
		{
			this.lokalizacje = lokalizacje;
			this.poprzedni = poprzedni;
			this.lstNazwy.DataSource = lokalizacje;
		}


		List<DB.Lokalizacja> lokalizacje;
		Control poprzedni;


		private void btnPowrot_Click(object sender, EventArgs e)
		{
			ServiceProvider.Services.Get<ServiceProvider.IGUI>().Content = poprzedni;
		}

		private void btnDalej_Click(object sender, EventArgs e)
		{
			using (var transaction = ServiceProvider.Services.BeginTransaction())
			{
				using (var persistence = transaction.Get<ServiceProvider.IPersistence>())
				using (var progres = ServiceProvider.Services.Get<ServiceProvider.IGUI>().StartProgressBar(Localization.Locale.Current.Common_SavingData, this.lokalizacje.Count))
				{
					foreach (var lokalizacja in this.lokalizacje)
					{
						persistence.Insert(lokalizacja);
						progres.Inc();
					}
				}
				transaction.Commit();
				InwentaryzacjaSidebar.PokazLokalizacje(null);
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstNazwy = new System.Windows.Forms.ListBox();
			this.pnlContent.SuspendLayout();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTytul
			// 
			this.tlpMain.SetColumnSpan(this.lblTytul, 3);
			this.lblTytul.Size = new System.Drawing.Size(437, 20);
			this.lblTytul.Text = "[Series_Preview_Title]";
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
			this.btnPowrot.Location = new System.Drawing.Point(3, 276);
			this.btnPowrot.Click += new System.EventHandler(this.btnPowrot_Click);
			// 
			// pnlContent
			// 
			this.tlpMain.SetColumnSpan(this.pnlContent, 3);
			this.pnlContent.Controls.Add(this.lstNazwy);
			this.pnlContent.Size = new System.Drawing.Size(443, 211);
			// 
			// lblOpis
			// 
			this.tlpMain.SetColumnSpan(this.lblOpis, 3);
			this.lblOpis.Size = new System.Drawing.Size(437, 13);
			this.lblOpis.Text = "[Series_Preview_Description]";
			// 
			// lblPodsumowanie
			// 
			this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
			this.lblPodsumowanie.Location = new System.Drawing.Point(3, 252);
			this.lblPodsumowanie.Size = new System.Drawing.Size(336, 13);
			this.lblPodsumowanie.Text = "[Kliknij na przycisk \"Dalej\" aby wprowadzić nowe lokalizacje do bazy.]";
			// 
			// tlpMain
			// 
			this.tlpMain.Size = new System.Drawing.Size(443, 302);
			// 
			// lstNazwy
			// 
			this.lstNazwy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lstNazwy.FormattingEnabled = true;
			this.lstNazwy.Location = new System.Drawing.Point(3, 3);
			this.lstNazwy.Name = "lstNazwy";
			this.lstNazwy.Size = new System.Drawing.Size(314, 199);
			this.lstNazwy.TabIndex = 0;
			// 
			// PanelPodglad
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "PanelPodglad";
			this.OpisEkranu = "";
			this.TytulEkranu = "[Series_Preview_Title]";
			this.pnlContent.ResumeLayout(false);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
