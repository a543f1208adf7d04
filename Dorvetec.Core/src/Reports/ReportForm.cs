using System;
using System.Windows.Forms;
using Dorvetec.GUI;

namespace Dorvetec.Reports
{
	/// <summary>
	/// Edycja ustawień raportu listy w miejscu: tytuł, marginesy, orientacja, numeracja stron i wierszy
	/// oraz dla każdej kolumny nagłówek, szerokość, widoczność, wyrównanie, czcionka, format i grupowanie.
	/// OK = zapisz, No = usuń raport, Cancel = porzuć.
	/// </summary>
	internal class ReportForm : BrandedForm
	{
		private ReportParams rep;

		public ReportForm()
		{
			InitializeComponent();
			cbLayout.DataSource = Enum.GetValues(typeof(ReportLayout));
		}

		public void Init(ReportParams rep)
		{
			this.rep = rep;
			txtTitle.Text = rep.Title;
			numMargin.Value = Math.Max(numMargin.Minimum, Math.Min(numMargin.Maximum, rep.Margin));
			numHeader.Value = Math.Max(numHeader.Minimum, Math.Min(numHeader.Maximum, rep.HeaderHeight));
			cbLayout.SelectedItem = rep.Layout;
			chkPageNumbers.Checked = rep.PageNumbers;
			chkRowNumbers.Checked = rep.RowNumbers;
			lstColumns.Items.Clear();
			if (rep.Columns != null)
				foreach (ColumnInfo column in rep.Columns)
					lstColumns.Items.Add(column);
			if (lstColumns.Items.Count > 0)
				lstColumns.SelectedIndex = 0;
			btnDelete.Enabled = !string.IsNullOrEmpty(rep.ReportFile);
		}

		private void lstColumns_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Column settings are edited directly on the ColumnInfo objects of the report.
			pgColumn.SelectedObject = lstColumns.SelectedItem;
		}

		private void pgColumn_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// The list shows the header, so a new header must be redrawn.
			if (lstColumns.SelectedIndex >= 0)
				lstColumns.Items[lstColumns.SelectedIndex] = lstColumns.SelectedItem;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			rep.Title = txtTitle.Text;
			rep.Margin = numMargin.Value;
			rep.HeaderHeight = (int)numHeader.Value;
			rep.Layout = (ReportLayout)cbLayout.SelectedItem;
			rep.PageNumbers = chkPageNumbers.Checked;
			rep.RowNumbers = chkRowNumbers.Checked;
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, "Usunąć raport \"" + rep.Title + "\"?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				DialogResult = DialogResult.None;
		}

		#region Designer

		private Label lblTitle, lblMargin, lblHeader, lblLayout;
		private TextBox txtTitle;
		private NumericUpDown numMargin, numHeader;
		private ComboBox cbLayout;
		private CheckBox chkPageNumbers, chkRowNumbers;
		private GroupBox grpColumns;
		private ListBox lstColumns;
		private PropertyGrid pgColumn;
		private Button btnOK, btnDelete, btnCancel;

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.txtTitle = new TextBox();
			this.lblMargin = new Label();
			this.numMargin = new NumericUpDown();
			this.lblHeader = new Label();
			this.numHeader = new NumericUpDown();
			this.lblLayout = new Label();
			this.cbLayout = new ComboBox();
			this.chkPageNumbers = new CheckBox();
			this.chkRowNumbers = new CheckBox();
			this.grpColumns = new GroupBox();
			this.lstColumns = new ListBox();
			this.pgColumn = new PropertyGrid();
			this.btnOK = new Button();
			this.btnDelete = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeader)).BeginInit();
			this.grpColumns.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(12, 15);
			this.lblTitle.Text = "Tytuł:";
			// 
			// txtTitle
			// 
			this.txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtTitle.Location = new System.Drawing.Point(130, 12);
			this.txtTitle.Size = new System.Drawing.Size(442, 20);
			this.txtTitle.TabIndex = 0;
			// 
			// lblMargin
			// 
			this.lblMargin.AutoSize = true;
			this.lblMargin.Location = new System.Drawing.Point(12, 41);
			this.lblMargin.Text = "Marginesy [cm]:";
			// 
			// numMargin
			// 
			this.numMargin.DecimalPlaces = 1;
			this.numMargin.Increment = 0.1M;
			this.numMargin.Maximum = 10M;
			this.numMargin.Location = new System.Drawing.Point(130, 38);
			this.numMargin.Size = new System.Drawing.Size(70, 20);
			this.numMargin.TabIndex = 1;
			// 
			// lblHeader
			// 
			this.lblHeader.AutoSize = true;
			this.lblHeader.Location = new System.Drawing.Point(220, 41);
			this.lblHeader.Text = "Wysokość nagłówka:";
			// 
			// numHeader
			// 
			this.numHeader.Maximum = 200M;
			this.numHeader.Location = new System.Drawing.Point(340, 38);
			this.numHeader.Size = new System.Drawing.Size(70, 20);
			this.numHeader.TabIndex = 2;
			// 
			// lblLayout
			// 
			this.lblLayout.AutoSize = true;
			this.lblLayout.Location = new System.Drawing.Point(12, 67);
			this.lblLayout.Text = "Orientacja:";
			// 
			// cbLayout
			// 
			this.cbLayout.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbLayout.Location = new System.Drawing.Point(130, 64);
			this.cbLayout.Size = new System.Drawing.Size(120, 21);
			this.cbLayout.TabIndex = 3;
			// 
			// chkPageNumbers
			// 
			this.chkPageNumbers.AutoSize = true;
			this.chkPageNumbers.Location = new System.Drawing.Point(270, 66);
			this.chkPageNumbers.Text = "Numery stron";
			this.chkPageNumbers.TabIndex = 4;
			// 
			// chkRowNumbers
			// 
			this.chkRowNumbers.AutoSize = true;
			this.chkRowNumbers.Location = new System.Drawing.Point(400, 66);
			this.chkRowNumbers.Text = "Numery wierszy";
			this.chkRowNumbers.TabIndex = 5;
			// 
			// grpColumns
			// 
			this.grpColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grpColumns.Controls.Add(this.lstColumns);
			this.grpColumns.Controls.Add(this.pgColumn);
			this.grpColumns.Location = new System.Drawing.Point(12, 95);
			this.grpColumns.Size = new System.Drawing.Size(560, 300);
			this.grpColumns.Text = "Kolumny";
			this.grpColumns.TabIndex = 6;
			// 
			// lstColumns
			// 
			this.lstColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.lstColumns.IntegralHeight = false;
			this.lstColumns.Location = new System.Drawing.Point(8, 20);
			this.lstColumns.Size = new System.Drawing.Size(200, 272);
			this.lstColumns.TabIndex = 0;
			this.lstColumns.SelectedIndexChanged += new EventHandler(this.lstColumns_SelectedIndexChanged);
			// 
			// pgColumn
			// 
			this.pgColumn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pgColumn.Location = new System.Drawing.Point(214, 20);
			this.pgColumn.Size = new System.Drawing.Size(338, 272);
			this.pgColumn.ToolbarVisible = false;
			this.pgColumn.TabIndex = 1;
			this.pgColumn.PropertyValueChanged += new PropertyValueChangedEventHandler(this.pgColumn_PropertyValueChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(335, 405);
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "Zapisz";
			this.btnOK.TabIndex = 7;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnDelete.DialogResult = DialogResult.No;
			this.btnDelete.Location = new System.Drawing.Point(416, 405);
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.Text = "Usuń";
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(497, 405);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Anuluj";
			this.btnCancel.TabIndex = 9;
			// 
			// ReportForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(584, 440);
			this.Controls.AddRange(new Control[] { this.lblTitle, this.txtTitle, this.lblMargin, this.numMargin, this.lblHeader, this.numHeader, this.lblLayout, this.cbLayout, this.chkPageNumbers, this.chkRowNumbers, this.grpColumns, this.btnOK, this.btnDelete, this.btnCancel });
			this.MinimumSize = new System.Drawing.Size(500, 350);
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Parametry raportu";
			((System.ComponentModel.ISupportInitialize)(this.numMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeader)).EndInit();
			this.grpColumns.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
