using Dorvetec.GUI;

namespace Inwentaryzacja.Amortyzacja
{
	/// <summary>
	/// Edits a cost centre (MPK): its account, name and the debit and credit accounts of its postings.
	/// </summary>
	public class MPKForm : MPKFormBase
	{
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.Label lblKonto;
		protected System.Windows.Forms.TextBox txtKonto;
		protected System.Windows.Forms.Label lblNazwa;
		protected System.Windows.Forms.TextBox txtNazwa;
		protected System.Windows.Forms.Label lblKontoWN;
		protected System.Windows.Forms.TextBox txtKontoWN;
		protected System.Windows.Forms.Label lblKontoMA;
		protected System.Windows.Forms.TextBox txtKontoMA;
		protected System.Windows.Forms.Label lblPozabilansowe;
		protected System.Windows.Forms.CheckBox chkPozabilansowe;

		public MPKForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblKonto = new System.Windows.Forms.Label();
			this.txtKonto = new System.Windows.Forms.TextBox();
			this.lblNazwa = new System.Windows.Forms.Label();
			this.txtNazwa = new System.Windows.Forms.TextBox();
			this.lblKontoWN = new System.Windows.Forms.Label();
			this.txtKontoWN = new System.Windows.Forms.TextBox();
			this.lblKontoMA = new System.Windows.Forms.Label();
			this.txtKontoMA = new System.Windows.Forms.TextBox();
			this.lblPozabilansowe = new System.Windows.Forms.Label();
			this.chkPozabilansowe = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// lblKonto
			// 
			this.lblKonto.Location = new System.Drawing.Point(9, 12);
			this.lblKonto.Name = "lblKonto";
			this.lblKonto.Size = new System.Drawing.Size(120, 23);
			this.lblKonto.TabIndex = 10003;
			this.lblKonto.Text = "Konto";
			this.lblKonto.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtKonto
			// 
			this.txtKonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			this.txtKonto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Konto", true));
			this.txtKonto.Location = new System.Drawing.Point(135, 9);
			this.txtKonto.Name = "txtKonto";
			this.txtKonto.Size = new System.Drawing.Size(225, 20);
			this.txtKonto.TabIndex = 0;
			// 
			// lblNazwa
			// 
			this.lblNazwa.Location = new System.Drawing.Point(9, 38);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(120, 23);
			this.lblNazwa.TabIndex = 10005;
			this.lblNazwa.Text = "Nazwa";
			this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNazwa
			// 
			this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			this.txtNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Nazwa", true));
			this.txtNazwa.Location = new System.Drawing.Point(135, 35);
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Size = new System.Drawing.Size(225, 20);
			this.txtNazwa.TabIndex = 1;
			// 
			// lblKontoWN
			// 
			this.lblKontoWN.Location = new System.Drawing.Point(9, 64);
			this.lblKontoWN.Name = "lblKontoWN";
			this.lblKontoWN.Size = new System.Drawing.Size(120, 23);
			this.lblKontoWN.TabIndex = 10007;
			this.lblKontoWN.Text = "Konto Wn";
			this.lblKontoWN.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtKontoWN
			// 
			this.txtKontoWN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			this.txtKontoWN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "KontoWN", true));
			this.txtKontoWN.Location = new System.Drawing.Point(135, 61);
			this.txtKontoWN.Name = "txtKontoWN";
			this.txtKontoWN.Size = new System.Drawing.Size(225, 20);
			this.txtKontoWN.TabIndex = 2;
			// 
			// lblKontoMA
			// 
			this.lblKontoMA.Location = new System.Drawing.Point(9, 90);
			this.lblKontoMA.Name = "lblKontoMA";
			this.lblKontoMA.Size = new System.Drawing.Size(120, 23);
			this.lblKontoMA.TabIndex = 10009;
			this.lblKontoMA.Text = "Konto Ma";
			this.lblKontoMA.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtKontoMA
			// 
			this.txtKontoMA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			this.txtKontoMA.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "KontoMA", true));
			this.txtKontoMA.Location = new System.Drawing.Point(135, 87);
			this.txtKontoMA.Name = "txtKontoMA";
			this.txtKontoMA.Size = new System.Drawing.Size(225, 20);
			this.txtKontoMA.TabIndex = 3;
			// 
			// lblPozabilansowe
			// 
			this.lblPozabilansowe.Location = new System.Drawing.Point(9, 116);
			this.lblPozabilansowe.Name = "lblPozabilansowe";
			this.lblPozabilansowe.Size = new System.Drawing.Size(120, 23);
			this.lblPozabilansowe.TabIndex = 10011;
			this.lblPozabilansowe.Text = "Pozabilansowe";
			this.lblPozabilansowe.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// chkPozabilansowe
			// 
			this.chkPozabilansowe.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "Pozabilansowe", true));
			this.chkPozabilansowe.Location = new System.Drawing.Point(135, 113);
			this.chkPozabilansowe.Name = "chkPozabilansowe";
			this.chkPozabilansowe.Size = new System.Drawing.Size(225, 20);
			this.chkPozabilansowe.TabIndex = 4;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Location = new System.Drawing.Point(93, 151);
			this.btnAnuluj.TabIndex = 10001;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(12, 151);
			this.btnOk.TabIndex = 10000;
			// 
			// MPKForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 186);
			this.Controls.Add(this.lblKonto);
			this.Controls.Add(this.txtKonto);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.txtNazwa);
			this.Controls.Add(this.lblKontoWN);
			this.Controls.Add(this.txtKontoWN);
			this.Controls.Add(this.lblKontoMA);
			this.Controls.Add(this.txtKontoMA);
			this.Controls.Add(this.lblPozabilansowe);
			this.Controls.Add(this.chkPozabilansowe);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MPKForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Miejsce powstawania kosztów";
			this.Controls.SetChildIndex(this.txtKonto, 0);
			this.Controls.SetChildIndex(this.lblKonto, 0);
			this.Controls.SetChildIndex(this.txtNazwa, 0);
			this.Controls.SetChildIndex(this.lblNazwa, 0);
			this.Controls.SetChildIndex(this.txtKontoWN, 0);
			this.Controls.SetChildIndex(this.lblKontoWN, 0);
			this.Controls.SetChildIndex(this.txtKontoMA, 0);
			this.Controls.SetChildIndex(this.lblKontoMA, 0);
			this.Controls.SetChildIndex(this.chkPozabilansowe, 0);
			this.Controls.SetChildIndex(this.lblPozabilansowe, 0);
			this.Controls.SetChildIndex(this.btnOk, 0);
			this.Controls.SetChildIndex(this.btnAnuluj, 0);
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
