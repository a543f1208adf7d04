/*
 * A list view of Akceptacja records loaded from persistence, shown as Nazwa and ID columns in a
 * grid bound to the base class's binding source.
 */
namespace Inwentaryzacja.UI.Audyt {
    using System.Drawing;
    using System.Windows.Forms;
    using Inwentaryzacja.Localization;
    using Dorvetec.Core;
    using Dorvetec.ServiceProvider;
    using Dorvetec.GUI;
    using Inwentaryzacja.RPC;
    
    
    public class AkceptacjaBrowser : AkceptacjaBrowserBase {
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwaDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        
        protected Dorvetec.GUI.DoubleBufferedDataGridView dgvBrowser;
        
        public AkceptacjaBrowser() {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the controls the base class uses already exist;
            // AkceptacjaForm is the form type given to the standard actions.
            this.AddStandardActions<AkceptacjaForm>();
        }
        
        /// <summary>
        /// Fills the table with every Akceptacja record, with no filter, and disposes the
        /// persistence service afterwards, even on exception.
        /// </summary>
        protected override void LoadData(Dorvetec.ServiceProvider.RecordDataTable<Inwentaryzacja.DB.Akceptacja> table) {
            using (var p = Services.Get<IPersistence>()) {
                p.FillAll<Inwentaryzacja.DB.Akceptacja>(table);
            }
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// AutoGenerateColumns is off, so a new Akceptacja property appears in the grid only after
        /// a column with that DataPropertyName is added here.
        /// </summary>
        private void InitializeComponent() {
            this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
            this.nazwaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.source.DataSource = typeof(Inwentaryzacja.DB.Akceptacja);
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
                        this.iDDataGridViewTextBoxColumn});
            this.dgvBrowser.DataSource = this.source;
            this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
            this.dgvBrowser.Name = "dgvBrowser";
            this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
            this.dgvBrowser.TabIndex = 5;
            // 
            // nazwaDataGridViewTextBoxColumn
            // 
            this.nazwaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nazwaDataGridViewTextBoxColumn.DataPropertyName = "Nazwa";
            this.nazwaDataGridViewTextBoxColumn.HeaderText = "Nazwa";
            this.nazwaDataGridViewTextBoxColumn.Name = "nazwaDataGridViewTextBoxColumn";
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            // 
            // AkceptacjaBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AkceptacjaBrowser";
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
}
