/*
 * Grid browser for Grupa records with name, account and ID columns bound through the inherited
 * binding source. Rows are loaded by filling the table with all Grupa records through persistence
 * obtained for the browser's transaction, and the standard actions use GrupaForm.
 */
namespace Inwentaryzacja.Amortyzacja
{
	using Dorvetec.GUI;

	public class GrupaBrowser : GrupaBrowserBase
	{
		private System.ComponentModel.IContainer components;
		protected DoubleBufferedDataGridView dgvBrowser;
		private System.Windows.Forms.DataGridViewTextBoxColumn nazwaDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Konto;
		private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;

		public GrupaBrowser()
		{
			InitializeComponent();
			this.AddStandardActions<GrupaForm>();
		}

		protected override void LoadData(Dorvetec.ServiceProvider.RecordDataTable<Grupa> table)
		{
			// The persistence object is disposed once the table is filled.
			using (Dorvetec.ServiceProvider.IPersistence p = Dorvetec.ServiceProvider.Services.Get<Dorvetec.ServiceProvider.IPersistence>(this.Transaction))
			{
				p.FillAll(table);
			}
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
			this.dgvBrowser = new DoubleBufferedDataGridView();
			this.nazwaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Konto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
			this.source.DataSource = typeof(Grupa);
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
				this.nazwaDataGridViewTextBoxColumn,
				this.Konto,
				this.iDDataGridViewTextBoxColumn});
			this.dgvBrowser.DataSource = this.source;
			this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
			this.dgvBrowser.Name = "dgvBrowser";
			this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
			this.dgvBrowser.TabIndex = 5;
			//
			// nazwaDataGridViewTextBoxColumn
			//
			this.nazwaDataGridViewTextBoxColumn.DataPropertyName = "Nazwa";
			this.nazwaDataGridViewTextBoxColumn.HeaderText = "Nazwa";
			this.nazwaDataGridViewTextBoxColumn.Name = "nazwaDataGridViewTextBoxColumn";
			//
			// Konto
			//
			this.Konto.DataPropertyName = "Konto";
			this.Konto.HeaderText = "Konto";
			this.Konto.Name = "Konto";
			//
			// iDDataGridViewTextBoxColumn
			//
			this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
			this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
			this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
			//
			// GrupaBrowser
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "GrupaBrowser";
			this.Size = new System.Drawing.Size(572, 312);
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

	/// <summary>
	/// Closes the generic browser over Grupa as a named class for GrupaBrowser to derive from.
	/// </summary>
	public class GrupaBrowserBase : BrowserBase<Grupa>
	{  }
}
