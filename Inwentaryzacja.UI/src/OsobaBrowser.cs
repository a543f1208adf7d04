using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// Persons who borrow assets: insert/edit/delete through OsobaForm and person labels.
	/// </summary>
	public class OsobaBrowser : BrowserBase<Osoba>
	{
		private System.ComponentModel.IContainer components;
		protected DoubleBufferedDataGridView dgvBrowser;
		private DataGridViewTextBoxColumn colKod;
		private DataGridViewTextBoxColumn colImie;
		private DataGridViewTextBoxColumn colNazwisko;
		private DataGridViewTextBoxColumn colDzial;
		private DataGridViewCheckBoxColumn colDostepne;
		private DataGridViewTextBoxColumn colID;

		public OsobaBrowser()
		{
			InitializeComponent();

			if (DorvetecEnv.Design) return;

			btnPrint.Text = Locale.Current.Assets_Print_Labels;
			btnPrint.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Wydruk etykiet i raportów");
		}

		protected override void LoadData(RecordDataTable<Osoba> table)
		{
			using (var p = Services.Get<IPersistence>(Transaction))
			{
				p.FillAll<Osoba>(table);
			}
		}

		private void OsobaBrowser_Insert(BrowserBase browser)
		{
			RunInsert<OsobaForm>();
		}

		private void OsobaBrowser_Modify(BrowserBase browser)
		{
			RunModify<OsobaForm>();
		}

		private void OsobaBrowser_View(BrowserBase browser)
		{
			RunView<OsobaForm>();
		}

		private void OsobaBrowser_Delete(BrowserBase browser)
		{
			RunDelete();
		}

		private void OsobaBrowser_Print(BrowserBase browser)
		{
			var rows = new List<IRow>();
			using (var gui = Services.Get<IGUI>())
			{
				int zakres = gui.SelectBox(Locale.Current.Assets_Print_Range, new[] { Locale.Current.Assets_Print_Selected_Once, Locale.Current.Assets_Print_All });
				if (zakres < 0) return;
				foreach (var o in zakres == 0 ? SelectedRecords : Records)
				{
					rows.Add(o);
				}
			}
			LokalizacjaBrowser.DrukujEtykiety(LabelDesigner.DESIGN_PERSON_PATH, rows, Locale.Current.Assets_Print_Label_NoData);
		}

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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
			this.colKod = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colImie = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNazwisko = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDzial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDostepne = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
			this.pnlContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// tsActions
			// 
			this.tsActions.Size = new System.Drawing.Size(572, 39);
			// 
			// source
			// 
			this.source.DataSource = typeof(Inwentaryzacja.DB.Osoba);
			// 
			// pnlContent
			// 
			this.pnlContent.Controls.Add(this.dgvBrowser);
			this.pnlContent.Size = new System.Drawing.Size(572, 245);
			this.pnlContent.Controls.SetChildIndex(this.dgvBrowser, 0);
			// 
			// lblStatus
			// 
			this.lblStatus.Size = new System.Drawing.Size(122, 13);
			this.lblStatus.Text = "Trwa ładowanie danych";
			// 
			// dgvBrowser
			// 
			this.dgvBrowser.AutoGenerateColumns = false;
			this.dgvBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBrowser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colKod,
            this.colImie,
            this.colNazwisko,
            this.colDzial,
            this.colDostepne,
            this.colID});
			this.dgvBrowser.DataSource = this.source;
			this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
			this.dgvBrowser.Name = "dgvBrowser";
			this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
			this.dgvBrowser.TabIndex = 5;
			// 
			// colKod
			// 
			this.colKod.DataPropertyName = "Kod";
			this.colKod.HeaderText = "Kod";
			this.colKod.Name = "colKod";
			// 
			// colImie
			// 
			this.colImie.DataPropertyName = "Imie";
			this.colImie.HeaderText = "Imię";
			this.colImie.Name = "colImie";
			this.colImie.Width = 120;
			// 
			// colNazwisko
			// 
			this.colNazwisko.DataPropertyName = "Nazwisko";
			this.colNazwisko.HeaderText = "Nazwisko";
			this.colNazwisko.Name = "colNazwisko";
			this.colNazwisko.Width = 150;
			// 
			// colDzial
			// 
			this.colDzial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDzial.DataPropertyName = "Dzial";
			this.colDzial.HeaderText = "Dział";
			this.colDzial.Name = "colDzial";
			// 
			// colDostepne
			// 
			this.colDostepne.DataPropertyName = "CzyDostepneWypozyczenia";
			this.colDostepne.HeaderText = "Wypożyczenia";
			this.colDostepne.Name = "colDostepne";
			this.colDostepne.Width = 80;
			// 
			// colID
			// 
			this.colID.DataPropertyName = "ID";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colID.DefaultCellStyle = dataGridViewCellStyle1;
			this.colID.HeaderText = "ID";
			this.colID.Name = "colID";
			this.colID.Width = 75;
			// 
			// OsobaBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "OsobaBrowser";
			this.Size = new System.Drawing.Size(572, 312);
			this.Insert += new Dorvetec.GUI.BrowserActionEvent(this.OsobaBrowser_Insert);
			this.Modify += new Dorvetec.GUI.BrowserActionEvent(this.OsobaBrowser_Modify);
			this.View += new Dorvetec.GUI.BrowserActionEvent(this.OsobaBrowser_View);
			this.Delete += new Dorvetec.GUI.BrowserActionEvent(this.OsobaBrowser_Delete);
			this.Print += new Dorvetec.GUI.BrowserActionEvent(this.OsobaBrowser_Print);
			this.Controls.SetChildIndex(this.lnkLimit, 0);
			this.Controls.SetChildIndex(this.tsActions, 0);
			this.Controls.SetChildIndex(this.lblStatus, 0);
			this.Controls.SetChildIndex(this.pbLoading, 0);
			this.Controls.SetChildIndex(this.pnlContent, 0);
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
