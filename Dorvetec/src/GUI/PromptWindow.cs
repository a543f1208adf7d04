using System;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Asks for one line of text (optionally hidden), with a heading, a message and an image.
	/// </summary>
	public class PromptWindow : BrandedForm
	{
		private System.Windows.Forms.PictureBox pbIcon;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TextBox txtResult;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnuluj;

		public PromptWindow()
		{
			InitializeComponent();
			if (DorvetecEnv.Design) return;
			btnOk.Text = DorvetecLocale.Current.Common_Ok;
			btnAnuluj.Text = DorvetecLocale.Current.Common_Cancel;
		}

		public string Message
		{
			set { lblMessage.Text = value; }
		}

		/// <summary>
		/// The heading above the message (the window caption is Text).
		/// </summary>
		public string Title
		{
			set
			{
				lblTitle.Text = value;
				lblTitle.Visible = !string.IsNullOrEmpty(value);
			}
		}

		/// <summary>
		/// The default text in, the typed text out.
		/// </summary>
		public string Result
		{
			get { return txtResult.Text; }
			set { txtResult.Text = value; }
		}

		public bool IsPassword
		{
			set { txtResult.UseSystemPasswordChar = value; }
		}

		/// <summary>
		/// The image beside the message.
		/// </summary>
		public new Image Icon
		{
			set { pbIcon.Image = value; }
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.pbIcon = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// pbIcon
			// 
			this.pbIcon.Location = new System.Drawing.Point(12, 12);
			this.pbIcon.Name = "pbIcon";
			this.pbIcon.Size = new System.Drawing.Size(32, 32);
			this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbIcon.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font(System.Drawing.SystemFonts.MessageBoxFont, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(56, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(300, 18);
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(56, 32);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(300, 40);
			// 
			// txtResult
			// 
			this.txtResult.Location = new System.Drawing.Point(56, 76);
			this.txtResult.Name = "txtResult";
			this.txtResult.Size = new System.Drawing.Size(300, 20);
			this.txtResult.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(200, 106);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Location = new System.Drawing.Point(281, 106);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 2;
			this.btnAnuluj.Text = "Anuluj";
			// 
			// PromptWindow
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(368, 141);
			this.Controls.Add(this.pbIcon);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtResult);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAnuluj);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PromptWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
