using Dorvetec.GUI;

namespace Inwentaryzacja.Amortyzacja
{
	/// <summary>
	/// Edits an asset group: its name and account.
	/// </summary>
	public class GrupaForm : GrupaFormBase
	{
		private System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.Label lblNazwa;
		protected System.Windows.Forms.TextBox txtNazwa;
		protected System.Windows.Forms.Label lblKonto;
		protected System.Windows.Forms.TextBox txtKonto;

		public GrupaForm()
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
			this.lblNazwa = new System.Windows.Forms.Label();
			this.txtNazwa = new System.Windows.Forms.TextBox();
			this.lblKonto = new System.Windows.Forms.Label();
			this.txtKonto = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNazwa
			// 
			this.lblNazwa.Location = new System.Drawing.Point(9, 12);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(120, 23);
			this.lblNazwa.TabIndex = 10003;
			this.lblNazwa.Text = "Nazwa";
			this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNazwa
			// 
			this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			this.txtNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Nazwa", true));
			this.txtNazwa.Location = new System.Drawing.Point(135, 9);
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Size = new System.Drawing.Size(225, 20);
			this.txtNazwa.TabIndex = 0;
			// 
			// lblKonto
			// 
			this.lblKonto.Location = new System.Drawing.Point(9, 38);
			this.lblKonto.Name = "lblKonto";
			this.lblKonto.Size = new System.Drawing.Size(120, 23);
			this.lblKonto.TabIndex = 10005;
			this.lblKonto.Text = "Konto";
			this.lblKonto.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtKonto
			// 
			this.txtKonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right));
			this.txtKonto.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Konto", true));
			this.txtKonto.Location = new System.Drawing.Point(135, 35);
			this.txtKonto.Name = "txtKonto";
			this.txtKonto.Size = new System.Drawing.Size(225, 20);
			this.txtKonto.TabIndex = 1;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Location = new System.Drawing.Point(93, 73);
			this.btnAnuluj.TabIndex = 10001;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(12, 73);
			this.btnOk.TabIndex = 10000;
			// 
			// GrupaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 108);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.txtNazwa);
			this.Controls.Add(this.lblKonto);
			this.Controls.Add(this.txtKonto);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GrupaForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Grupa środków trwałych";
			this.Controls.SetChildIndex(this.txtNazwa, 0);
			this.Controls.SetChildIndex(this.lblNazwa, 0);
			this.Controls.SetChildIndex(this.txtKonto, 0);
			this.Controls.SetChildIndex(this.lblKonto, 0);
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
