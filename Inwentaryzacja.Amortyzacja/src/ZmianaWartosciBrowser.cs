/*
 * Shows in a grid the value changes stored for one parent record, and sends the browser's insert,
 * modify and view actions to ZmianaWartosciForm and delete to RunDelete. LoadData reads only the
 * rows whose SrodekTrwaly key equals ParentRecord.ID and fills the bound table. CopyFromParent
 * links each new change to that parent. The constructor must call InitializeComponent, which binds
 * the grid to the inherited source and subscribes the four action events.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
    public class ZmianaWartosciBrowser : ZmianaWartosciBrowserBase
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the three columns below, bound by
        /// DataPropertyName to DataZmiany, Zmiana and ID.
        /// </summary>
        protected Dorvetec.GUI.DoubleBufferedDataGridView dgvBrowser;
        DataGridViewTextBoxColumn dataZmianyDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn zmianaDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;


        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ZmianaWartosciBrowser()
        {
            InitializeComponent();


        }


        protected override void LoadData(RecordDataTable<ZmianaWartosci> table)
        {
            // The persistence object is disposed when the block ends, after Fill has copied the
            // fetched records into the table.
            using (IPersistence p = Transaction.Get<IPersistence>())
            {
                ZmianaWartosci[] list = p.GetBy<ZmianaWartosci>("SrodekTrwaly", ParentRecord.ID);
                p.Fill<ZmianaWartosci>(table, list);
            }
        }

        protected override void CopyFromParent(IRecord parent, ZmianaWartosci child)
        {
            base.CopyFromParent(parent, child);
            // The as cast leaves SrodekTrwaly null when the parent is another record type. It runs
            // after base.CopyFromParent, so it overwrites any value the base set.
            child.SrodekTrwaly = parent as SrodekTrwaly;
            // A new change starts at today: the form's date picker cannot show DateTime.MinValue.
            if (child.DataZmiany == System.DateTime.MinValue)
                child.DataZmiany = System.DateTime.Today;
        }

        private void ZmianaWartosciBrowser_Delete(BrowserBase browser)
        {
            RunDelete();
        }

        private void ZmianaWartosciBrowser_Insert(BrowserBase browser)
        {
            RunInsert<ZmianaWartosciForm>();

        }

        private void ZmianaWartosciBrowser_Modify(BrowserBase browser)
        {
            RunModify<ZmianaWartosciForm>();
        }

        private void ZmianaWartosciBrowser_View(BrowserBase browser)
        {
            RunView<ZmianaWartosciForm>();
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

        #region Kod generowany przez Projektanta komponentów

        /// <summary> 
        /// Metoda wymagana dla obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
            this.dataZmianyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zmianaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.source.DataSource = typeof(Inwentaryzacja.Amortyzacja.ZmianaWartosci);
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
            this.dataZmianyDataGridViewTextBoxColumn,
            this.zmianaDataGridViewTextBoxColumn,
            this.iDDataGridViewTextBoxColumn});
            this.dgvBrowser.DataSource = this.source;
            this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
            this.dgvBrowser.Name = "dgvBrowser";
            this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
            this.dgvBrowser.TabIndex = 5;
            // 
            // dataZmianyDataGridViewTextBoxColumn
            // 
            this.dataZmianyDataGridViewTextBoxColumn.DataPropertyName = "DataZmiany";
            this.dataZmianyDataGridViewTextBoxColumn.HeaderText = "Data zmiany";
            this.dataZmianyDataGridViewTextBoxColumn.Name = "dataZmianyDataGridViewTextBoxColumn";
            // 
            // zmianaDataGridViewTextBoxColumn
            // 
            this.zmianaDataGridViewTextBoxColumn.DataPropertyName = "Zmiana";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.zmianaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.zmianaDataGridViewTextBoxColumn.HeaderText = "Wartość zmiany";
            this.zmianaDataGridViewTextBoxColumn.Name = "zmianaDataGridViewTextBoxColumn";
            this.zmianaDataGridViewTextBoxColumn.Width = 140;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            // 
            // ZmianaWartosciBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZmianaWartosciBrowser";
            this.Size = new System.Drawing.Size(572, 312);
            this.Delete += new Dorvetec.GUI.BrowserActionEvent(this.ZmianaWartosciBrowser_Delete);
            this.View += new Dorvetec.GUI.BrowserActionEvent(this.ZmianaWartosciBrowser_View);
            this.Insert += new Dorvetec.GUI.BrowserActionEvent(this.ZmianaWartosciBrowser_Insert);
            this.Modify += new Dorvetec.GUI.BrowserActionEvent(this.ZmianaWartosciBrowser_Modify);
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

        #endregion

        #endregion
    }
}
