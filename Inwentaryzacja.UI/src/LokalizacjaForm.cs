using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// Edits a location: symbol (numbered from the location sequence), name and branch.
	/// </summary>
	public class LokalizacjaForm : RecEdit<Lokalizacja>
	{
		private IContainer components = null;

		#region Controls
		protected Label lblSymbol;
		protected TextBox txtSymbol;
		protected CheckBox chkAutonumeracja;
		protected Label lblNazwa;
		protected TextBox txtNazwa;
		protected Label lblFilia;
		protected ComboBox cbFilia;
		#endregion Controls

		private bool autonumeracja;

		public LokalizacjaForm()
		{
			InitializeComponent();
		}

		protected override void InstallVocs()
		{
			base.InstallVocs();
			if (Modules.Current.Filie)
				Voc<Filia, FiliaBrowser>.Install(cbFilia, ParentTransaction);
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				Text = Locale.Current.Location_Title;
				lblSymbol.Text = Locale.Current.Location_Code;
				lblNazwa.Text = Locale.Current.Location_Name;
				lblFilia.Text = Locale.Current.Branch;
				lblFilia.Visible = cbFilia.Visible = Modules.Current.Filie;
				// A new location without a symbol gets the next number of its branch sequence.
				chkAutonumeracja.Visible = autonumeracja = InsertMode && Record != null;
				if (autonumeracja)
				{
					if (Record.Transaction == null) Record.Transaction = ParentTransaction;
					chkAutonumeracja.Text = Locale.Current.Common_Autonumber.F(Record.Sekwencja().PeekNextNumber());
					chkAutonumeracja.Checked = String.IsNullOrEmpty(Record.Symbol);
				}
			}
			base.OnLoad(e);
		}

		protected override void OnModelSave()
		{
			if (autonumeracja && chkAutonumeracja.Checked && String.IsNullOrEmpty(Record.Symbol))
			{
				Record.Symbol = Record.Sekwencja().GetNextNumber();
			}
			base.OnModelSave();
		}

		private void chkAutonumeracja_CheckedChanged(object sender, EventArgs e)
		{
			txtSymbol.Enabled = !chkAutonumeracja.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblSymbol = new System.Windows.Forms.Label();
			this.txtSymbol = new System.Windows.Forms.TextBox();
			this.chkAutonumeracja = new System.Windows.Forms.CheckBox();
			this.lblNazwa = new System.Windows.Forms.Label();
			this.txtNazwa = new System.Windows.Forms.TextBox();
			this.lblFilia = new System.Windows.Forms.Label();
			this.cbFilia = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Location = new System.Drawing.Point(93, 121);
			this.btnAnuluj.TabIndex = 10001;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(12, 121);
			this.btnOk.TabIndex = 10000;
			// 
			// lblSymbol
			// 
			this.lblSymbol.Location = new System.Drawing.Point(9, 9);
			this.lblSymbol.Name = "lblSymbol";
			this.lblSymbol.Size = new System.Drawing.Size(120, 23);
			this.lblSymbol.TabIndex = 10003;
			this.lblSymbol.Text = "[Location_Code]";
			this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSymbol
			// 
			this.txtSymbol.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Symbol", true));
			this.txtSymbol.Location = new System.Drawing.Point(135, 6);
			this.txtSymbol.Name = "txtSymbol";
			this.txtSymbol.Size = new System.Drawing.Size(120, 20);
			this.txtSymbol.TabIndex = 0;
			// 
			// chkAutonumeracja
			// 
			this.chkAutonumeracja.AutoSize = true;
			this.chkAutonumeracja.Location = new System.Drawing.Point(135, 32);
			this.chkAutonumeracja.Name = "chkAutonumeracja";
			this.chkAutonumeracja.TabIndex = 1;
			this.chkAutonumeracja.Text = "[Common_Autonumber]";
			this.chkAutonumeracja.Visible = false;
			this.chkAutonumeracja.CheckedChanged += new System.EventHandler(this.chkAutonumeracja_CheckedChanged);
			// 
			// lblNazwa
			// 
			this.lblNazwa.Location = new System.Drawing.Point(9, 61);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(120, 23);
			this.lblNazwa.TabIndex = 10004;
			this.lblNazwa.Text = "[Location_Name]";
			this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNazwa
			// 
			this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Nazwa", true));
			this.txtNazwa.Location = new System.Drawing.Point(135, 58);
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Size = new System.Drawing.Size(265, 20);
			this.txtNazwa.TabIndex = 2;
			// 
			// lblFilia
			// 
			this.lblFilia.Location = new System.Drawing.Point(9, 87);
			this.lblFilia.Name = "lblFilia";
			this.lblFilia.Size = new System.Drawing.Size(120, 23);
			this.lblFilia.TabIndex = 10005;
			this.lblFilia.Text = "[Branch]";
			this.lblFilia.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbFilia
			// 
			this.cbFilia.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "Filia", true));
			this.cbFilia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFilia.FormattingEnabled = true;
			this.cbFilia.Location = new System.Drawing.Point(135, 84);
			this.cbFilia.Name = "cbFilia";
			this.cbFilia.Size = new System.Drawing.Size(265, 21);
			this.cbFilia.TabIndex = 3;
			// 
			// LokalizacjaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(412, 156);
			this.Controls.Add(this.lblSymbol);
			this.Controls.Add(this.txtSymbol);
			this.Controls.Add(this.chkAutonumeracja);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.txtNazwa);
			this.Controls.Add(this.lblFilia);
			this.Controls.Add(this.cbFilia);
			this.Name = "LokalizacjaForm";
			this.Text = "[Location_Title]";
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
