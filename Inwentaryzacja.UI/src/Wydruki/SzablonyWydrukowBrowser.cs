/*
 * Shows stored SzablonWydruku records in a grid with a Nazwa column and an ID column, hosted in
 * the shared browser base, with actions to add, modify, delete and open help. The constructor
 * builds the controls, then registers the actions. LoadData fills the bound table through a
 * persistence service tied to the browser's transaction.
 */
using Inwentaryzacja.DB;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Inwentaryzacja.UI.Wydruki
{
	public class WydrukFormBase : RecEdit<SzablonWydruku>
	{
	}

	public class WydrukiBrowserBase : BrowserBase<SzablonWydruku>
	{
	}

	public class SzablonyWydrukowBrowser : WydrukiBrowserBase
	{
		private IContainer components;

		private DataGridViewTextBoxColumn nazwaDataGridViewTextBoxColumn;

		private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;

		protected DoubleBufferedDataGridView dgvBrowser;

		public SzablonyWydrukowBrowser()
		{
			// InitializeComponent must run before the actions are added, since it builds the
			// toolbar and grid that the browser base uses.
			this.InitializeComponent();
			base.AddAction<DodajSzablonWydrukuAction>();
			base.AddAction<BrowserModify<SzablonWydruku, SzablonWydrukuForm>>();
			base.AddAction<BrowserDelete<SzablonWydruku>>();
			base.AddAction<PomocDoWydrukowAction>();
		}

		/// <summary>
		/// Reads through the browser's own transaction, so the list shows data from that
		/// transaction's view of the database.
		/// </summary>
		protected override void LoadData(RecordDataTable<SzablonWydruku> table)
		{
			using (IPersistence persistence = Services.Get<IPersistence>(base.Transaction))
			{
				persistence.FillAll<SzablonWydruku>(table);
			}
		}

		/// <summary>
		/// Disposes the designer components, then always hands over to the base class so its
		/// controls are released too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer code creates it.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AutoGenerateColumns is off, so only the two added columns show. ID keeps 75 pixels and
		/// Nazwa fills the rest. Layout stays suspended until every setting is applied.
		/// </summary>
		private void InitializeComponent()
		{
			dgvBrowser = new DoubleBufferedDataGridView();
			nazwaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			iDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)source).BeginInit();
			((Control)pnlContent).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvBrowser).BeginInit();
			((Control)this).SuspendLayout();
			((Control)tsActions).Size = new Size(572, 39);
			source.DataSource = typeof(SzablonWydruku);
			((Control)pnlContent).Controls.Add((Control)(object)dgvBrowser);
			((Control)pnlContent).Size = new Size(572, 245);
			((Control)pnlContent).Controls.SetChildIndex((Control)(object)dgvBrowser, 0);
			((Control)lblStatus).Size = new Size(122, 13);
			((Control)lblStatus).Text = "Trwa ładowanie danych";
			((DataGridView)dgvBrowser).AutoGenerateColumns = false;
			((DataGridView)dgvBrowser).ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			((DataGridView)dgvBrowser).Columns.AddRange(nazwaDataGridViewTextBoxColumn, iDDataGridViewTextBoxColumn);
			((DataGridView)dgvBrowser).DataSource = source;
			((Control)dgvBrowser).Location = new Point(0, 0);
			((Control)dgvBrowser).Name = "dgvBrowser";
			((Control)dgvBrowser).Size = new Size(569, 207);
			((Control)dgvBrowser).TabIndex = 5;
			((DataGridViewColumn)nazwaDataGridViewTextBoxColumn).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			((DataGridViewColumn)nazwaDataGridViewTextBoxColumn).DataPropertyName = "Nazwa";
			((DataGridViewColumn)nazwaDataGridViewTextBoxColumn).HeaderText = "Nazwa";
			((DataGridViewColumn)nazwaDataGridViewTextBoxColumn).Name = "nazwaDataGridViewTextBoxColumn";
			((DataGridViewColumn)iDDataGridViewTextBoxColumn).DataPropertyName = "ID";
			((DataGridViewColumn)iDDataGridViewTextBoxColumn).HeaderText = "ID";
			((DataGridViewColumn)iDDataGridViewTextBoxColumn).Name = "iDDataGridViewTextBoxColumn";
			((DataGridViewColumn)iDDataGridViewTextBoxColumn).Width = 75;
			((ContainerControl)this).AutoScaleDimensions = new SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((Control)this).Name = "WydrukiBrowser";
			((Control)this).Size = new Size(572, 312);
			((Control)this).Controls.SetChildIndex((Control)(object)lnkLimit, 0);
			((Control)this).Controls.SetChildIndex((Control)(object)tsActions, 0);
			((Control)this).Controls.SetChildIndex((Control)(object)lblStatus, 0);
			((Control)this).Controls.SetChildIndex((Control)(object)pbLoading, 0);
			((Control)this).Controls.SetChildIndex((Control)(object)pnlContent, 0);
			((System.ComponentModel.ISupportInitialize)source).EndInit();
			((Control)pnlContent).ResumeLayout(false);
			((Control)pnlContent).PerformLayout();
			((System.ComponentModel.ISupportInitialize)dgvBrowser).EndInit();
			((Control)this).ResumeLayout(false);
			((Control)this).PerformLayout();
		}
	}
}
