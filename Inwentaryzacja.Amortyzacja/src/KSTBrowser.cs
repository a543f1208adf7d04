/*
 * Lists KST records in a grid and routes the browser's actions to the base class helpers. LoadData
 * fills the bound table with every record the persistence service returns. The designer setup
 * binds the grid to KST and subscribes the Delete, Insert, Modify and View events, with the last
 * three opening KSTForm.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
    public class KSTBrowser : KSTBrowserBase
    {
        public KSTBrowser()
        {
            // The event subscriptions are made here, so without this call no browser action
            // reaches its handler.
            InitializeComponent();
        }

        protected override void LoadData(RecordDataTable<KST> table)
        {
            // The persistence service is disposed right after the fill, so each load obtains a
            // fresh instance.
            using (IPersistence p = Services.Get<IPersistence>())
            {
                p.FillAll(table);
            }
        }

        private void KSTBrowser_Delete(Dorvetec.GUI.BrowserBase browser)
        {
            RunDelete();
        }

        private void KSTBrowser_Insert(Dorvetec.GUI.BrowserBase browser)
        {
            RunInsert<KSTForm>();
        }

        private void KSTBrowser_Modify(Dorvetec.GUI.BrowserBase browser)
        {
            RunModify<KSTForm>();
        }

        private void KSTBrowser_View(Dorvetec.GUI.BrowserBase browser)
        {
            RunView<KSTForm>();
        }

        #region Designer

        private IContainer components = null;
        private DataGridViewTextBoxColumn kodDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nazwaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stawkaDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        protected DoubleBufferedDataGridView dgvBrowser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Automatic column generation is off, so each column's DataPropertyName must match a KST
        /// property for it to show data.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
            this.kodDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.nazwaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.stawkaDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.iDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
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
            this.source.DataSource = typeof(Inwentaryzacja.Amortyzacja.KST);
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
            this.dgvBrowser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBrowser.Columns.AddRange(new DataGridViewColumn[] {
            this.kodDataGridViewTextBoxColumn,
            this.nazwaDataGridViewTextBoxColumn,
            this.stawkaDataGridViewTextBoxColumn,
            this.iDDataGridViewTextBoxColumn});
            this.dgvBrowser.DataSource = this.source;
            this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
            this.dgvBrowser.Name = "dgvBrowser";
            this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
            this.dgvBrowser.TabIndex = 5;
            // 
            // kodDataGridViewTextBoxColumn
            // 
            this.kodDataGridViewTextBoxColumn.DataPropertyName = "Kod";
            this.kodDataGridViewTextBoxColumn.HeaderText = "Kod";
            this.kodDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.kodDataGridViewTextBoxColumn.Name = "kodDataGridViewTextBoxColumn";
            this.kodDataGridViewTextBoxColumn.Width = 50;
            // 
            // nazwaDataGridViewTextBoxColumn
            // 
            this.nazwaDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nazwaDataGridViewTextBoxColumn.DataPropertyName = "Nazwa";
            this.nazwaDataGridViewTextBoxColumn.HeaderText = "Nazwa";
            this.nazwaDataGridViewTextBoxColumn.Name = "nazwaDataGridViewTextBoxColumn";
            // 
            // stawkaDataGridViewTextBoxColumn
            // 
            this.stawkaDataGridViewTextBoxColumn.DataPropertyName = "Stawka";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.stawkaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.stawkaDataGridViewTextBoxColumn.HeaderText = "Stawka";
            this.stawkaDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.stawkaDataGridViewTextBoxColumn.Name = "stawkaDataGridViewTextBoxColumn";
            this.stawkaDataGridViewTextBoxColumn.Width = 50;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.Width = 50;
            // 
            // KSTBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "KSTBrowser";
            this.Size = new System.Drawing.Size(572, 312);
            this.Controls.SetChildIndex(this.tsActions, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pbLoading, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Delete += new Dorvetec.GUI.BrowserActionEvent(KSTBrowser_Delete);
            this.View += new Dorvetec.GUI.BrowserActionEvent(KSTBrowser_View);
            this.Insert += new Dorvetec.GUI.BrowserActionEvent(KSTBrowser_Insert);
            this.Modify += new Dorvetec.GUI.BrowserActionEvent(KSTBrowser_Modify);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
