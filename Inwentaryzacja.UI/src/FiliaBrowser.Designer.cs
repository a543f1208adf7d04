namespace Inwentaryzacja.UI
{
    using Inwentaryzacja.DB;
    
    
    /// <summary>
    ///Represents the browser for the Filia data.
    ///</summary>
    partial class FiliaBrowser
    {
        
        private System.ComponentModel.IContainer components;
        
        protected Dorvetec.GUI.DoubleBufferedDataGridView dgvBrowser;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwaDataGridViewTextBoxColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn PrefiksST;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn PrefiksNC;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn PrefiksWNiP;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn PrefiksLok;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn IloscSrodkow;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn WartoscSrodkow;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;

        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvBrowser = new Dorvetec.GUI.DoubleBufferedDataGridView();
			this.nazwaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PrefiksST = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PrefiksNC = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PrefiksWNiP = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PrefiksLok = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IloscSrodkow = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.WartoscSrodkow = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
			this.source.DataSource = typeof(Filia);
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
            this.PrefiksST,
            this.PrefiksNC,
            this.PrefiksWNiP,
            this.PrefiksLok,
            this.IloscSrodkow,
            this.WartoscSrodkow,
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
			// PrefiksST
			// 
			this.PrefiksST.DataPropertyName = "PrefiksST";
			this.PrefiksST.HeaderText = "Środki trwałe";
			this.PrefiksST.Name = "PrefiksST";
			// 
			// PrefiksNC
			// 
			this.PrefiksNC.DataPropertyName = "PrefiksNC";
			this.PrefiksNC.HeaderText = "Niskocenne";
			this.PrefiksNC.Name = "PrefiksNC";
			this.PrefiksNC.Width = 75;
			// 
			// PrefiksWNiP
			// 
			this.PrefiksWNiP.DataPropertyName = "PrefiksWNiP";
			this.PrefiksWNiP.HeaderText = "WNiP";
			this.PrefiksWNiP.Name = "PrefiksWNiP";
			this.PrefiksWNiP.Width = 75;
			// 
			// PrefiksLok
			// 
			this.PrefiksLok.DataPropertyName = "PrefiksLok";
			this.PrefiksLok.HeaderText = "Lokalizacje";
			this.PrefiksLok.Name = "PrefiksLok";
			this.PrefiksLok.Width = 75;
			// 
			// IloscSrodkow
			// 
			this.IloscSrodkow.DataPropertyName = "IloscSrodkow";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.IloscSrodkow.DefaultCellStyle = dataGridViewCellStyle1;
			this.IloscSrodkow.HeaderText = "Ilość środków";
			this.IloscSrodkow.Name = "IloscSrodkow";
			// 
			// WartoscSrodkow
			// 
			this.WartoscSrodkow.DataPropertyName = "WartoscSrodkow";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "#,##0.00";
			this.WartoscSrodkow.DefaultCellStyle = dataGridViewCellStyle2;
			this.WartoscSrodkow.HeaderText = "Wartość środkow";
			this.WartoscSrodkow.Name = "WartoscSrodkow";
			this.WartoscSrodkow.Width = 120;
			// 
			// iDDataGridViewTextBoxColumn
			// 
			this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.iDDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
			this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
			this.iDDataGridViewTextBoxColumn.Width = 75;
			// 
			// FiliaBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FiliaBrowser";
			this.Size = new System.Drawing.Size(572, 312);
			this.Insert += new Dorvetec.GUI.BrowserActionEvent(this.FiliaBrowser_Insert);
			this.Modify += new Dorvetec.GUI.BrowserActionEvent(this.FiliaBrowser_Modify);
			this.View += new Dorvetec.GUI.BrowserActionEvent(this.FiliaBrowser_View);
			this.Delete += new Dorvetec.GUI.BrowserActionEvent(this.FiliaBrowser_Delete);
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
