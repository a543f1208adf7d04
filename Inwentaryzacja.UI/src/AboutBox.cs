using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// "About" dialog: program name, version of the running program and the licence agreement.
	/// </summary>
	public class AboutBox : Form
	{
		private IContainer components = null;
		protected Label lblNazwa;
		protected Label lblWersja;
		protected TextBox txtEULA;
		protected Button btnOk;

		public AboutBox()
		{
			InitializeComponent();

			var assembly = Assembly.GetEntryAssembly() ?? typeof(AboutBox).Assembly;
			Text = Locale.Current.Sidebar_Informations_About;
			lblNazwa.Text = Locale.Current.Common_Name;
			lblWersja.Text = Locale.Current.About_Version.F(assembly.GetName().Version);
			txtEULA.Text = Locale.Current.About_EULA;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblNazwa = new System.Windows.Forms.Label();
			this.lblWersja = new System.Windows.Forms.Label();
			this.txtEULA = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblNazwa
			// 
			this.lblNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblNazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblNazwa.Location = new System.Drawing.Point(12, 9);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(468, 28);
			this.lblNazwa.TabIndex = 0;
			this.lblNazwa.Text = "[Common_Name]";
			// 
			// lblWersja
			// 
			this.lblWersja.Location = new System.Drawing.Point(12, 40);
			this.lblWersja.Name = "lblWersja";
			this.lblWersja.Size = new System.Drawing.Size(468, 20);
			this.lblWersja.TabIndex = 1;
			this.lblWersja.Text = "[About_Version]";
			// 
			// txtEULA
			// 
			this.txtEULA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtEULA.Location = new System.Drawing.Point(12, 66);
			this.txtEULA.Multiline = true;
			this.txtEULA.Name = "txtEULA";
			this.txtEULA.ReadOnly = true;
			this.txtEULA.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtEULA.Size = new System.Drawing.Size(468, 250);
			this.txtEULA.TabIndex = 2;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(405, 325);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// AboutBox
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(492, 360);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.lblWersja);
			this.Controls.Add(this.txtEULA);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AboutBox";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
