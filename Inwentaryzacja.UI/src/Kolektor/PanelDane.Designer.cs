namespace Inwentaryzacja.UI.Kolektor
{
  partial class PanelDane
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView dgvDane;
    private System.Windows.Forms.BindingSource dataItemBindingSource;
    private System.Windows.Forms.BindingSource lokalizacjaBindingSource;
    private System.Windows.Forms.DataGridViewTextBoxColumn Kod;
    private System.Windows.Forms.DataGridViewTextBoxColumn Nazwa;
    private System.Windows.Forms.DataGridViewComboBoxColumn Lokalizacja;
    private System.Windows.Forms.DataGridViewTextBoxColumn Ilosc;
    private System.Windows.Forms.DataGridViewTextBoxColumn Ilosc_Baza;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
      this.dgvDane = new System.Windows.Forms.DataGridView();
      this.lokalizacjaBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.dataItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.Kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Lokalizacja = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.Ilosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Ilosc_Baza = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pnlContent.SuspendLayout();
      this.tlpMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDane)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lokalizacjaBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataItemBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // lblTytul
      // 
      this.tlpMain.SetColumnSpan(this.lblTytul, 3);
      this.lblTytul.Size = new System.Drawing.Size(437, 20);
      this.lblTytul.Text = "[Collector_Preview_Title]";
      // 
      // btnDalej
      // 
      this.btnDalej.Location = new System.Drawing.Point(84, 276);
      this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
      // 
      // pbPostep
      // 
      this.pbPostep.Location = new System.Drawing.Point(165, 276);
      this.pbPostep.Size = new System.Drawing.Size(275, 23);
      // 
      // btnPowrot
      // 
      this.btnPowrot.Enabled = false;
      this.btnPowrot.Location = new System.Drawing.Point(3, 276);
      // 
      // pnlContent
      // 
      this.tlpMain.SetColumnSpan(this.pnlContent, 3);
      this.pnlContent.Controls.Add(this.dgvDane);
      this.pnlContent.Size = new System.Drawing.Size(443, 211);
      // 
      // lblOpis
      // 
      this.tlpMain.SetColumnSpan(this.lblOpis, 3);
      this.lblOpis.Size = new System.Drawing.Size(437, 13);
      this.lblOpis.Text = "[Collector_Preview_Description]";
      // 
      // lblPodsumowanie
      // 
      this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
      this.lblPodsumowanie.Location = new System.Drawing.Point(3, 252);
      this.lblPodsumowanie.Size = new System.Drawing.Size(134, 13);
      this.lblPodsumowanie.Text = "[Collector_Preview_Footer]";
      // 
      // tlpMain
      // 
      this.tlpMain.Size = new System.Drawing.Size(443, 302);
      // 
      // dgvDane
      // 
      this.dgvDane.AllowUserToAddRows = false;
      this.dgvDane.AllowUserToDeleteRows = false;
      this.dgvDane.AllowUserToOrderColumns = true;
      this.dgvDane.AllowUserToResizeRows = false;
      alternatingStyle.BackColor = System.Drawing.Color.WhiteSmoke;
      this.dgvDane.AlternatingRowsDefaultCellStyle = alternatingStyle;
      this.dgvDane.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvDane.AutoGenerateColumns = false;
      this.dgvDane.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDane.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kod,
            this.Nazwa,
            this.Lokalizacja,
            this.Ilosc,
            this.Ilosc_Baza});
      this.dgvDane.DataSource = this.dataItemBindingSource;
      this.dgvDane.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
      this.dgvDane.GridColor = System.Drawing.SystemColors.ControlText;
      this.dgvDane.Location = new System.Drawing.Point(7, 3);
      this.dgvDane.Name = "dgvDane";
      this.dgvDane.RowHeadersVisible = false;
      this.dgvDane.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.dgvDane.Size = new System.Drawing.Size(433, 205);
      this.dgvDane.TabIndex = 0;
      this.dgvDane.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDane_CellBeginEdit);
      this.dgvDane.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDane_CellEndEdit);
      this.dgvDane.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvDane_CellPainting);
      this.dgvDane.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvDane_KeyUp);
      // 
      // lokalizacjaBindingSource
      // 
      this.lokalizacjaBindingSource.DataSource = typeof(Inwentaryzacja.DB.Lokalizacja);
      // 
      // dataItemBindingSource
      // 
      this.dataItemBindingSource.DataSource = typeof(DataItem);
      // 
      // Kod
      // 
      this.Kod.DataPropertyName = "Kod";
      this.Kod.HeaderText = "Kod";
      this.Kod.MinimumWidth = 120;
      this.Kod.Name = "Kod";
      this.Kod.ReadOnly = true;
      this.Kod.Width = 120;
      // 
      // Nazwa
      // 
      this.Nazwa.DataPropertyName = "Nazwa";
      this.Nazwa.HeaderText = "Nazwa";
      this.Nazwa.MinimumWidth = 200;
      this.Nazwa.Name = "Nazwa";
      this.Nazwa.Width = 200;
      // 
      // Lokalizacja
      // 
      this.Lokalizacja.DataPropertyName = "Lokalizacja";
      this.Lokalizacja.DataSource = this.lokalizacjaBindingSource;
      this.Lokalizacja.DisplayMember = "Nazwa";
      this.Lokalizacja.HeaderText = "Lokalizacja";
      this.Lokalizacja.MinimumWidth = 100;
      this.Lokalizacja.Name = "Lokalizacja";
      this.Lokalizacja.ValueMember = "ID";
      // 
      // Ilosc
      // 
      this.Ilosc.DataPropertyName = "Ilosc";
      this.Ilosc.HeaderText = "Ilość wg spisu";
      this.Ilosc.MinimumWidth = 120;
      this.Ilosc.Name = "Ilosc";
      this.Ilosc.Width = 120;
      // 
      // Ilosc_Baza
      // 
      this.Ilosc_Baza.DataPropertyName = "Ilosc_Baza";
      this.Ilosc_Baza.HeaderText = "Ilość wg kartoteki";
      this.Ilosc_Baza.MinimumWidth = 120;
      this.Ilosc_Baza.Name = "Ilosc_Baza";
      this.Ilosc_Baza.ReadOnly = true;
      this.Ilosc_Baza.Width = 120;
      // 
      // PanelDane
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "PanelDane";
      this.OpisEkranu = "[Collector_Preview_Description]";
      this.TytulEkranu = "[Collector_Preview_Title]";
      this.pnlContent.ResumeLayout(false);
      this.tlpMain.ResumeLayout(false);
      this.tlpMain.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDane)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lokalizacjaBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataItemBindingSource)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
