/*
 * Lists MPK records in a grid and sends the base browser's insert, modify and view actions to
 * MPKForm, and delete to the base RunDelete. The base class calls LoadData with a table, which is
 * filled from a persistence service fetched for each call and disposed afterwards. The grid binds
 * to the inherited source.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
	public class MPKBrowser : MPKBrowserBase
	{
		#region VARIABLES
		
		private IContainer components = null;
		protected DoubleBufferedDataGridView dgvBrowser;
		private System.Windows.Forms.DataGridViewTextBoxColumn kontoDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nazwaDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn KontoWN;
		private System.Windows.Forms.DataGridViewTextBoxColumn KontoMA;
		private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
		
		#endregion VARIABLES
		
		
		#region CONSTRUCTOR
		
		public MPKBrowser()
		{
			InitializeComponent();
		}
		
		#endregion CONSTRUCTOR
		
		
		protected override void LoadData(RecordDataTable<MPK> table)
		{
			// The using block releases the persistence instance whether FillAll returns or throws.
			using (IPersistence persistence = Services.Get<IPersistence>())
			{
				persistence.FillAll(table);
			}
		}
		
		#region CONTROLS EVENT HANDLERS
		
		/// <summary>
		/// These four handlers are attached to the base Insert, Modify, View and Delete events at
		/// the end of InitializeComponent.
		/// </summary>
		private void MPKBrowser_Insert(BrowserBase browser)
		{
			RunInsert<MPKForm>();
		}
		
		private void MPKBrowser_Modify(BrowserBase browser)
		{
			RunModify<MPKForm>();
		}
		
		private void MPKBrowser_View(BrowserBase browser)
		{
			RunView<MPKForm>();
		}
		
		private void MPKBrowser_Delete(BrowserBase browser)
		{
			RunDelete();
		}
		#endregion CONTROLS EVENT HANDLERS
		
		#region COMPONENT DESIGNER GENERATED CODE
		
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
		/// AutoGenerateColumns is off, so only the five declared columns show, each bound by
		/// DataPropertyName to an MPK property name.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
			this.kontoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nazwaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.KontoWN = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.KontoMA = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
			this.source.DataSource = typeof(Inwentaryzacja.Amortyzacja.MPK);
			// 
			// pnlContent
			// 
			this.pnlContent.Controls.Add(this.dgvBrowser);
			this.pnlContent.Controls.SetChildIndex(this.dgvBrowser, 0);
			this.pnlContent.Size = new System.Drawing.Size(572, 245);			
			this.lblStatus.Text = "Trwa ładowanie danych";
			this.lblStatus.Size = new System.Drawing.Size(122, 13);
			// 
			// dgvBrowser
			//
			this.dgvBrowser.AutoGenerateColumns = false;
			this.dgvBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBrowser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
					this.kontoDataGridViewTextBoxColumn,
					this.nazwaDataGridViewTextBoxColumn,
					this.KontoWN,
					this.KontoMA,
					this.iDDataGridViewTextBoxColumn});
			this.dgvBrowser.DataSource = this.source;
			this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
			this.dgvBrowser.Name = "dgvBrowser";
			this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
			this.dgvBrowser.TabIndex = 5;
			// 
			// kontoDataGridViewTextBoxColumn
			// 
			this.kontoDataGridViewTextBoxColumn.DataPropertyName = "Konto";
			this.kontoDataGridViewTextBoxColumn.HeaderText = "Symbol";
			this.kontoDataGridViewTextBoxColumn.MinimumWidth = 100;
			this.kontoDataGridViewTextBoxColumn.Name = "kontoDataGridViewTextBoxColumn";
			// 
			// nazwaDataGridViewTextBoxColumn
			// 
			this.nazwaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.nazwaDataGridViewTextBoxColumn.DataPropertyName = "Nazwa";
			this.nazwaDataGridViewTextBoxColumn.HeaderText = "Nazwa";
			this.nazwaDataGridViewTextBoxColumn.Name = "nazwaDataGridViewTextBoxColumn";
			// 			
			// KontoWN
			// 
			this.KontoWN.DataPropertyName = "KontoWN";
			this.KontoWN.HeaderText = "Konto WN";			
			this.KontoWN.Name = "KontoWN";
			// 
			// KontoMA
			// 
			this.KontoMA.DataPropertyName = "KontoMA";
			this.KontoMA.HeaderText = "Konto MA";
			this.KontoMA.Name = "KontoMA";
			// 								
			// iDDataGridViewTextBoxColumn
			// 
			this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
			this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
			this.iDDataGridViewTextBoxColumn.MinimumWidth = 50;
			this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
			// 
			// MPKBrowser
			// 			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;			
			this.Name = "MPKBrowser";
			this.Size = new System.Drawing.Size(572, 312);
			this.Delete += new Dorvetec.GUI.BrowserActionEvent(this.MPKBrowser_Delete);
			this.View += new Dorvetec.GUI.BrowserActionEvent(this.MPKBrowser_View);
			this.Insert += new Dorvetec.GUI.BrowserActionEvent(this.MPKBrowser_Insert);
			this.Modify += new Dorvetec.GUI.BrowserActionEvent(this.MPKBrowser_Modify);
			this.Controls.SetChildIndex(this.tsActions, 0);
			this.Controls.SetChildIndex(this.lblStatus, 0);
			this.Controls.SetChildIndex(this.pbLoading, 0);
			this.Controls.SetChildIndex(this.pnlContent, 0);
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			this.pnlContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#endregion COMPONENT DESIGNER GENERATED CODE
	}
}
