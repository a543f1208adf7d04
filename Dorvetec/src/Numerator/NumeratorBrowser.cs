/*
 * Shows every stored counter record in a grid with key, value and ID columns, bound through the
 * inherited binding source, with editing turned on. LoadData fills the table it is given with all
 * counter rows read through persistence tied to the current transaction.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
namespace Dorvetec.Numerator
{
    public class NumeratorBrowser : NumeratorBrowserBase
    {
        /// <summary>
        /// AutoGenerateColumns is off, so only the Key, Value and ID columns set up in
        /// InitializeComponent are shown.
        /// </summary>
        protected Dorvetec.GUI.DoubleBufferedDataGridView dgvBrowser;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
    private System.ComponentModel.IContainer components = null;

    public NumeratorBrowser()
    {
      InitializeComponent();
      base.Editable = true;
    }

    protected override void LoadData(RecordDataTable<NumeratorDB> table)
    {
      // The persistence object is taken for this control's transaction and disposed as soon as the
      // table is filled, so it is not held between loads.
      using (IPersistence p=Services.Get<IPersistence>(Transaction))
        p.FillAll<NumeratorDB>(table);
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

    #region Kod generowany przez Projektanta składników

    /// <summary> 
    /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
    /// jej zawartości w edytorze kodu.
    /// </summary>
    private void InitializeComponent()
    {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
            this.keyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.source.DataSource = typeof(Dorvetec.Numerator.NumeratorDB);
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
            this.keyDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn,
            this.iDDataGridViewTextBoxColumn});
            this.dgvBrowser.DataSource = this.source;
            this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
            this.dgvBrowser.Name = "dgvBrowser";
            this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
            this.dgvBrowser.TabIndex = 5;
            // 
            // keyDataGridViewTextBoxColumn
            // 
            this.keyDataGridViewTextBoxColumn.DataPropertyName = "Key";
            this.keyDataGridViewTextBoxColumn.HeaderText = "Klucz";
            this.keyDataGridViewTextBoxColumn.Name = "keyDataGridViewTextBoxColumn";
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.valueDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.valueDataGridViewTextBoxColumn.HeaderText = "Wartość";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.iDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.Width = 75;
            // 
            // NumeratorBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NumeratorBrowser";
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

    #endregion
  }
}
