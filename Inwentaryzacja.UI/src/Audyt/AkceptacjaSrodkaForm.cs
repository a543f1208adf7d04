using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Inwentaryzacja.UI.Audyt
{
	/// <summary>
	/// Enters the remark of an asset approval.
	/// </summary>
	public class AkceptacjaSrodkaForm : AkceptacjaSrodkaFormBase
	{
		private IContainer components = null;
		protected Label lblUwagi;
		protected TextBox txtUwagi;

		public AkceptacjaSrodkaForm()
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
			this.lblUwagi = new System.Windows.Forms.Label();
			this.txtUwagi = new System.Windows.Forms.TextBox();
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
			// lblUwagi
			// 
			this.lblUwagi.Location = new System.Drawing.Point(9, 9);
			this.lblUwagi.Name = "lblUwagi";
			this.lblUwagi.Size = new System.Drawing.Size(80, 23);
			this.lblUwagi.TabIndex = 10003;
			this.lblUwagi.Text = "Uwagi";
			this.lblUwagi.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtUwagi
			// 
			this.txtUwagi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtUwagi.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Uwagi", true));
			this.txtUwagi.Location = new System.Drawing.Point(95, 6);
			this.txtUwagi.Name = "txtUwagi";
			this.txtUwagi.Size = new System.Drawing.Size(265, 20);
			this.txtUwagi.TabIndex = 0;
			// 
			// AkceptacjaSrodkaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 80);
			this.Controls.Add(this.lblUwagi);
			this.Controls.Add(this.txtUwagi);
			this.Name = "AkceptacjaSrodkaForm";
			this.Text = "Akceptacja";
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
