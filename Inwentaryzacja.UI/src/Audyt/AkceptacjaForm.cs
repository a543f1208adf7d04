using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Inwentaryzacja.UI.Audyt
{
	/// <summary>
	/// Edits the name of an approval type; saving it creates the matching approval role.
	/// </summary>
	public class AkceptacjaForm : AkceptacjaFormBase
	{
		private IContainer components = null;
		protected Label lblNazwa;
		protected TextBox txtNazwa;

		public AkceptacjaForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblNazwa = new System.Windows.Forms.Label();
			this.txtNazwa = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Location = new System.Drawing.Point(93, 45);
			this.btnAnuluj.TabIndex = 10001;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(12, 45);
			this.btnOk.TabIndex = 10000;
			// 
			// lblNazwa
			// 
			this.lblNazwa.Location = new System.Drawing.Point(9, 9);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(80, 23);
			this.lblNazwa.TabIndex = 10003;
			this.lblNazwa.Text = "Nazwa";
			this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNazwa
			// 
			this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Nazwa", true));
			this.txtNazwa.Location = new System.Drawing.Point(95, 6);
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Size = new System.Drawing.Size(265, 20);
			this.txtNazwa.TabIndex = 0;
			// 
			// AkceptacjaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 80);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.txtNazwa);
			this.Name = "AkceptacjaForm";
			this.Text = "Poziom akceptacji";
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
