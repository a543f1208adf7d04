/*
 * A grid control showing the approval records of one parent asset. LoadData fills the record table
 * with that asset's approvals, and the grid shows records through the source binding in four fixed
 * columns. Editing the current row goes through the registered modify action.
 */
namespace Inwentaryzacja.UI.Audyt {
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Dorvetec.Core;
    using Dorvetec.ServiceProvider;
    using Dorvetec.GUI;
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    
    
    /// <summary>
    /// Lists the approvals given to the parent fixed asset; only the modify action is added, so
    /// rows are not created or deleted here.
    /// </summary>
    public class AkceptacjaSrodkaBrowser : AkceptacjaSrodkaBrowserBase {
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn akceptacjaDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn operatorDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn czasDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn uwagiDataGridViewTextBoxColumn;
        
        protected Dorvetec.GUI.DoubleBufferedDataGridView dgvBrowser;
        
        public AkceptacjaSrodkaBrowser() {
            this.InitializeComponent();
            // The generic arguments choose both the record type being edited and the form that
            // opens for it.
            this.AddAction<BrowserModify<AkceptacjaSrodka, AkceptacjaSrodkaForm>>();
        }
        
        protected override void LoadData(Dorvetec.ServiceProvider.RecordDataTable<Inwentaryzacja.DB.AkceptacjaSrodka> table) {
            // Opening persistence on the browser's transaction lets it see asset changes not yet
            // committed by the parent form.
            using (var p = Services.Get<IPersistence>(Transaction)) {
                // Filters on the parent record, so rows belonging to other assets never load.
                p.Fill<Inwentaryzacja.DB.AkceptacjaSrodka>(table, p.GetWhere<Inwentaryzacja.DB.AkceptacjaSrodka>(a => (a.SrodekTrwaly == this.ParentRecord)));
            }
        }
        
        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so this null check keeps Dispose from
            // failing.
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// With AutoGenerateColumns off, only the four listed columns appear, and each is bound
        /// through DataPropertyName. Renaming a record property means updating the matching name
        /// here.
        /// </summary>
        private void InitializeComponent() {
            this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
            this.akceptacjaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.operatorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.czasDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uwagiDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.source.DataSource = typeof(Inwentaryzacja.DB.AkceptacjaSrodka);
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
                        this.akceptacjaDataGridViewTextBoxColumn,
                        this.operatorDataGridViewTextBoxColumn,
                        this.czasDataGridViewTextBoxColumn,
                        this.uwagiDataGridViewTextBoxColumn});
            this.dgvBrowser.DataSource = this.source;
            this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
            this.dgvBrowser.Name = "dgvBrowser";
            this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
            this.dgvBrowser.TabIndex = 5;
            // 
            // akceptacjaDataGridViewTextBoxColumn
            // 
            this.akceptacjaDataGridViewTextBoxColumn.DataPropertyName = "Akceptacja";
            this.akceptacjaDataGridViewTextBoxColumn.HeaderText = "Akceptacja";
            this.akceptacjaDataGridViewTextBoxColumn.Name = "akceptacjaDataGridViewTextBoxColumn";
            this.akceptacjaDataGridViewTextBoxColumn.Width = 140;
            // 
            // operatorDataGridViewTextBoxColumn
            // 
            this.operatorDataGridViewTextBoxColumn.DataPropertyName = "Operator";
            this.operatorDataGridViewTextBoxColumn.HeaderText = "Operator";
            this.operatorDataGridViewTextBoxColumn.Name = "operatorDataGridViewTextBoxColumn";
            // 
            // czasDataGridViewTextBoxColumn
            // 
            this.czasDataGridViewTextBoxColumn.DataPropertyName = "Czas";
            this.czasDataGridViewTextBoxColumn.HeaderText = "Czas";
            this.czasDataGridViewTextBoxColumn.Name = "czasDataGridViewTextBoxColumn";
            this.czasDataGridViewTextBoxColumn.Width = 120;
            // 
            // uwagiDataGridViewTextBoxColumn
            // 
            this.uwagiDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.uwagiDataGridViewTextBoxColumn.DataPropertyName = "Uwagi";
            this.uwagiDataGridViewTextBoxColumn.HeaderText = "Uwagi";
            this.uwagiDataGridViewTextBoxColumn.Name = "uwagiDataGridViewTextBoxColumn";
            // 
            // AkceptacjaSrodkaBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AkceptacjaSrodkaBrowser";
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
