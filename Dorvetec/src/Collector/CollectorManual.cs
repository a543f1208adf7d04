using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Collector
{
	/// <summary>
	/// Codes scanned or typed into a window (shown by Start); closing the window hands the rows
	/// (code, quantity) over. Names come from the application's asset list when it sends one.
	/// </summary>
	public class CollectorManual : CollectorBase
	{
		public override Control ConfigPanel
		{
			get { return null; }
		}

		public override void Start()
		{
			Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			string[][] assets = Pull();
			if (assets != null)
				foreach (string[] row in assets)
					if (row.Length > 1 && row[0] != null)
						names[row[0]] = row[1];
			ManualWindow window = new ManualWindow(names);
			window.FormClosed += delegate { Push(window.Rows); };
			window.Show();
		}
	}

	/// <summary>
	/// The code entry window of CollectorManual.
	/// </summary>
	class ManualWindow : Dorvetec.GUI.BrandedForm
	{
		private System.Windows.Forms.Label lblOpis;
		private System.Windows.Forms.Label lblKod;
		private System.Windows.Forms.TextBox txtKod;
		private System.Windows.Forms.Label lblIlosc;
		private System.Windows.Forms.NumericUpDown numIlosc;
		private System.Windows.Forms.DataGridView dgvKody;
		private System.Windows.Forms.Button btnUsun;
		private System.Windows.Forms.Button btnZakoncz;

		readonly Dictionary<string, string> names;

		public ManualWindow(Dictionary<string, string> names)
		{
			this.names = names;
			InitializeComponent();
			Text = DorvetecLocale.Current.Collector_Manual_Title;
			lblOpis.Text = DorvetecLocale.Current.Collector_Manual_Description;
			lblKod.Text = DorvetecLocale.Current.Collector_Manual_Code;
			lblIlosc.Text = DorvetecLocale.Current.Collector_Manual_Quantity;
			btnUsun.Text = DorvetecLocale.Current.Collector_Manual_Delete;
			btnZakoncz.Text = DorvetecLocale.Current.Collector_Manual_Finish;
			dgvKody.Columns.Add("Kod", DorvetecLocale.Current.Collector_Manual_ColCode);
			dgvKody.Columns.Add("Ilosc", DorvetecLocale.Current.Collector_Manual_ColQuantity);
			dgvKody.Columns.Add("Nazwa", DorvetecLocale.Current.Collector_Manual_ColName);
			dgvKody.Columns.Add("Czas", DorvetecLocale.Current.Collector_Manual_ColTimestamp);
			dgvKody.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}

		/// <summary>
		/// The entered rows: code and quantity.
		/// </summary>
		public string[][] Rows
		{
			get
			{
				List<string[]> rows = new List<string[]>();
				foreach (DataGridViewRow row in dgvKody.Rows)
					rows.Add(new string[] { (string)row.Cells[0].Value, (string)row.Cells[1].Value });
				return rows.ToArray();
			}
		}

		private void txtKod_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;
			e.SuppressKeyPress = true;
			string kod = txtKod.Text.Trim();
			if (kod == "")
				return;
			string nazwa;
			names.TryGetValue(kod, out nazwa);
			int index = dgvKody.Rows.Add(kod, numIlosc.Value.ToString(), nazwa, DateTime.Now.ToString("HH:mm:ss"));
			dgvKody.FirstDisplayedScrollingRowIndex = index;
			txtKod.Text = "";
			numIlosc.Value = 1;
		}

		private void btnUsun_Click(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in dgvKody.SelectedRows)
				dgvKody.Rows.Remove(row);
			txtKod.Focus();
		}

		private void btnZakoncz_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblOpis = new System.Windows.Forms.Label();
			this.lblKod = new System.Windows.Forms.Label();
			this.txtKod = new System.Windows.Forms.TextBox();
			this.lblIlosc = new System.Windows.Forms.Label();
			this.numIlosc = new System.Windows.Forms.NumericUpDown();
			this.dgvKody = new System.Windows.Forms.DataGridView();
			this.btnUsun = new System.Windows.Forms.Button();
			this.btnZakoncz = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numIlosc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvKody)).BeginInit();
			this.SuspendLayout();
			// 
			// lblOpis
			// 
			this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblOpis.Location = new System.Drawing.Point(12, 9);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(560, 32);
			// 
			// lblKod
			// 
			this.lblKod.AutoSize = true;
			this.lblKod.Location = new System.Drawing.Point(12, 51);
			this.lblKod.Name = "lblKod";
			// 
			// txtKod
			// 
			this.txtKod.Location = new System.Drawing.Point(60, 48);
			this.txtKod.Name = "txtKod";
			this.txtKod.Size = new System.Drawing.Size(250, 20);
			this.txtKod.TabIndex = 0;
			this.txtKod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKod_KeyDown);
			// 
			// lblIlosc
			// 
			this.lblIlosc.AutoSize = true;
			this.lblIlosc.Location = new System.Drawing.Point(330, 51);
			this.lblIlosc.Name = "lblIlosc";
			// 
			// numIlosc
			// 
			this.numIlosc.Location = new System.Drawing.Point(380, 48);
			this.numIlosc.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numIlosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numIlosc.Name = "numIlosc";
			this.numIlosc.Size = new System.Drawing.Size(80, 20);
			this.numIlosc.TabIndex = 1;
			this.numIlosc.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// dgvKody
			// 
			this.dgvKody.AllowUserToAddRows = false;
			this.dgvKody.AllowUserToDeleteRows = true;
			this.dgvKody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvKody.Location = new System.Drawing.Point(12, 76);
			this.dgvKody.Name = "dgvKody";
			this.dgvKody.ReadOnly = true;
			this.dgvKody.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvKody.Size = new System.Drawing.Size(560, 300);
			this.dgvKody.TabIndex = 2;
			// 
			// btnUsun
			// 
			this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnUsun.AutoSize = true;
			this.btnUsun.Location = new System.Drawing.Point(12, 386);
			this.btnUsun.Name = "btnUsun";
			this.btnUsun.TabIndex = 3;
			this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
			// 
			// btnZakoncz
			// 
			this.btnZakoncz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnZakoncz.AutoSize = true;
			this.btnZakoncz.Location = new System.Drawing.Point(430, 386);
			this.btnZakoncz.Name = "btnZakoncz";
			this.btnZakoncz.TabIndex = 4;
			this.btnZakoncz.Click += new System.EventHandler(this.btnZakoncz_Click);
			// 
			// ManualWindow
			// 
			this.ClientSize = new System.Drawing.Size(584, 421);
			this.Controls.Add(this.lblOpis);
			this.Controls.Add(this.lblKod);
			this.Controls.Add(this.txtKod);
			this.Controls.Add(this.lblIlosc);
			this.Controls.Add(this.numIlosc);
			this.Controls.Add(this.dgvKody);
			this.Controls.Add(this.btnUsun);
			this.Controls.Add(this.btnZakoncz);
			this.Name = "ManualWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this.numIlosc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvKody)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
