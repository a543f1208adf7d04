using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Dorvetec.Core.Resources;
using Dorvetec.Designer;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Inwentaryzacja.UI.Poczatek;

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// Locations list: insert/edit/delete through LokalizacjaForm, assets of the selected
	/// locations, room card, series wizard, stocktake of the selected locations and labels.
	/// </summary>
	public class LokalizacjaBrowser : BrowserBase<Lokalizacja>
	{
		private System.ComponentModel.IContainer components;
		protected DoubleBufferedDataGridView dgvBrowser;
		private DataGridViewTextBoxColumn colSymbol;
		private DataGridViewTextBoxColumn colNazwa;
		private DataGridViewTextBoxColumn colFilia;
		private DataGridViewTextBoxColumn colID;
		protected ToolStripButton btnSeria;
		protected ToolStripButton btnInwentaryzuj;

		public LokalizacjaBrowser()
		{
			InitializeComponent();

			if (DorvetecEnv.Design) return;

			colSymbol.HeaderText = Locale.Current.Location_Code;
			colNazwa.HeaderText = Locale.Current.Location_Name;
			colFilia.HeaderText = Locale.Current.Branch;
			colFilia.Visible = Modules.Current.Filie;
			btnPrint.Text = Locale.Current.Location_Print_Labels;
			btnPrint.ToolTipText = Locale.Current.Location_Print_Hint;
			btnPrint.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Wydruk etykiet i raportów");
			btnSeria.Image = Icons.insert;
			btnSeria.Text = Locale.Current.Location_AddSeries;
			btnSeria.ToolTipText = Locale.Current.Location_AddSeries_ToolTip;
			btnInwentaryzuj.Image = Icons.view;
			btnInwentaryzuj.Text = Locale.Current.Location_Census;
			btnInwentaryzuj.ToolTipText = Locale.Current.Location_Census_ToolTip;
			btnInwentaryzuj.Enabled = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Przeprowadzanie inwentaryzacji");

			bool zarzadzanie = DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Zarządzanie lokalizacjami");
			btnInsert.Enabled = zarzadzanie;
			btnModify.Enabled = zarzadzanie;
			btnDelete.Enabled = zarzadzanie;
			btnSeria.Enabled = zarzadzanie;

			tsActions.Items.AddRange(new ToolStripItem[] { btnSeria, btnInwentaryzuj });
			AddAction<PokazSrodkiLokalizacjiAction>();
			AddAction<KartaPomieszczeniaAction>();
		}

		protected override void LoadData(RecordDataTable<Lokalizacja> table)
		{
			using (var p = Services.Get<IPersistence>(Transaction))
			{
				var lokalizacje = new List<Lokalizacja>();
				// Without the all-branches role only the current branch and shared locations show.
				bool wszystkie = Consts.Filia == null || DorvetecEnv.IUser == null || DorvetecEnv.IUser.IsInRole("Kartoteka wszystkich filii");
				foreach (var l in p.GetAll<Lokalizacja>())
				{
					if (wszystkie || l.Filia == null || l.Filia == Consts.Filia)
						lokalizacje.Add(l);
				}
				p.Fill(table, lokalizacje);
			}
		}

		protected override void CopyFromParent(IRecord parent, Lokalizacja child)
		{
			base.CopyFromParent(parent, child);
			// New locations belong to the branch the user works in.
			child.Filia = Consts.Filia;
		}

		protected override void SetCellStyleForPainting(Lokalizacja record, int column, DataGridViewCellStyle style)
		{
			base.SetCellStyleForPainting(record, column, style);
			if (!record.CzySaUprawnienia)
			{
				style.ForeColor = System.Drawing.Color.Gray;
			}
		}

		private void LokalizacjaBrowser_Insert(BrowserBase browser)
		{
			RunInsert<LokalizacjaForm>();
		}

		private void LokalizacjaBrowser_Modify(BrowserBase browser)
		{
			RunModify<LokalizacjaForm>();
		}

		private void LokalizacjaBrowser_View(BrowserBase browser)
		{
			RunView<LokalizacjaForm>();
		}

		private void LokalizacjaBrowser_Delete(BrowserBase browser)
		{
			RunDelete();
		}

		private void btnSeria_Click(object sender, EventArgs e)
		{
			Services.Get<IGUI>().Content = ServicesHelper.Create<SeriaLokalizacji.PanelDane>();
		}

		private void btnInwentaryzuj_Click(object sender, EventArgs e)
		{
			// The stocktake start screen preselects exactly the chosen locations.
			var panel = ServicesHelper.Create<PanelPoczatek>();
			foreach (var l in SelectedRecords)
			{
				panel.SelectedMap[l.ID] = true;
			}
			Services.Get<IGUI>().Content = panel;
		}

		private void LokalizacjaBrowser_Print(BrowserBase browser)
		{
			var rows = new List<IRow>();
			using (var gui = Services.Get<IGUI>())
			{
				int zakres = gui.SelectBox(Locale.Current.Assets_Print_Range, new[] { Locale.Current.Assets_Print_Selected_Once, Locale.Current.Assets_Print_All });
				if (zakres < 0) return;
				foreach (var l in zakres == 0 ? SelectedRecords : Records)
				{
					rows.Add(l);
				}
			}
			DrukujEtykiety(LabelDesigner.DESIGN_LOCATION_PATH, rows, Locale.Current.Location_Print_Label_NoData);
		}

		/// <summary>
		/// Prints one label per row with the label design stored at path.
		/// </summary>
		internal static void DrukujEtykiety(string path, List<IRow> rows, string brakDanych)
		{
			Design design = null;
			if (File.Exists(path))
			{
				using (var fs = new FileStream(path, FileMode.Open))
				{
					design = Design.Load(fs);
				}
			}
			if (design == null)
			{
				MessageBox.Show(Locale.Current.Assets_Print_NoDefault, Locale.Current.Location_Print_Labels, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (rows.Count == 0)
			{
				MessageBox.Show(brakDanych, Locale.Current.Location_Print_Labels, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			design.Print(rows);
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
			this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFilia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnSeria = new System.Windows.Forms.ToolStripButton();
			this.btnInwentaryzuj = new System.Windows.Forms.ToolStripButton();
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
			this.source.DataSource = typeof(Inwentaryzacja.DB.Lokalizacja);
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
            this.colSymbol,
            this.colNazwa,
            this.colFilia,
            this.colID});
			this.dgvBrowser.DataSource = this.source;
			this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
			this.dgvBrowser.Name = "dgvBrowser";
			this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
			this.dgvBrowser.TabIndex = 5;
			// 
			// colSymbol
			// 
			this.colSymbol.DataPropertyName = "Symbol";
			this.colSymbol.HeaderText = "Oznaczenie";
			this.colSymbol.Name = "colSymbol";
			this.colSymbol.Width = 120;
			// 
			// colNazwa
			// 
			this.colNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colNazwa.DataPropertyName = "Nazwa";
			this.colNazwa.HeaderText = "Nazwa";
			this.colNazwa.Name = "colNazwa";
			// 
			// colFilia
			// 
			this.colFilia.DataPropertyName = "Filia";
			this.colFilia.HeaderText = "Filia";
			this.colFilia.Name = "colFilia";
			this.colFilia.ReadOnly = true;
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
			// btnSeria
			// 
			this.btnSeria.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSeria.Name = "btnSeria";
			this.btnSeria.Size = new System.Drawing.Size(100, 36);
			this.btnSeria.Text = "[Location_AddSeries]";
			this.btnSeria.Click += new System.EventHandler(this.btnSeria_Click);
			// 
			// btnInwentaryzuj
			// 
			this.btnInwentaryzuj.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnInwentaryzuj.Name = "btnInwentaryzuj";
			this.btnInwentaryzuj.Size = new System.Drawing.Size(100, 36);
			this.btnInwentaryzuj.Text = "[Location_Census]";
			this.btnInwentaryzuj.Click += new System.EventHandler(this.btnInwentaryzuj_Click);
			// 
			// LokalizacjaBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "LokalizacjaBrowser";
			this.Size = new System.Drawing.Size(572, 312);
			this.Insert += new Dorvetec.GUI.BrowserActionEvent(this.LokalizacjaBrowser_Insert);
			this.Modify += new Dorvetec.GUI.BrowserActionEvent(this.LokalizacjaBrowser_Modify);
			this.View += new Dorvetec.GUI.BrowserActionEvent(this.LokalizacjaBrowser_View);
			this.Delete += new Dorvetec.GUI.BrowserActionEvent(this.LokalizacjaBrowser_Delete);
			this.Print += new Dorvetec.GUI.BrowserActionEvent(this.LokalizacjaBrowser_Print);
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
