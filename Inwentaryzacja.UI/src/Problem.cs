using System;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// Problem report: who reports, how to reach them and the description, sent through the
	/// call-home service.
	/// </summary>
	public class Problem : UserControl
	{
		private IContainer components = null;
		protected Label lblTytul;
		protected HorizontalEtch horizontalEtch1;
		protected Label lblNazwa;
		protected TextBox txtNazwa;
		protected Label lblKontakt;
		protected HintTextBox txtKontakt;
		protected Label lblOpis;
		protected HintTextBox txtOpis;
		protected Button btnWyslij;

		public Problem()
		{
			InitializeComponent();

			lblTytul.Text = Locale.Current.Sidebar_Informations_ReportProblem;
			lblNazwa.Text = Locale.Current.Problem_Name;
			lblKontakt.Text = Locale.Current.Problem_Contact;
			txtKontakt.HintText = Locale.Current.Problem_Contact_Hint;
			lblOpis.Text = Locale.Current.Problem_Description;
			txtOpis.HintText = Locale.Current.Problem_Description_Hint;
			btnWyslij.Text = Locale.Current.Sidebar_Informations_ReportProblem;
			if (DorvetecEnv.IUser != null) txtNazwa.Text = DorvetecEnv.IUser.ToString();
		}

		private void btnWyslij_Click(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(txtOpis.Text.Trim()))
			{
				throw new ApplicationWarning(Locale.Current.Problem_Description_Empty);
			}

			var info = new StringBuilder();
			info.AppendLine(Locale.Current.Problem_Name + ": " + txtNazwa.Text);
			info.AppendLine(Locale.Current.Problem_Contact + ": " + txtKontakt.Text);
			info.AppendLine("Wersja: " + (Assembly.GetEntryAssembly() ?? typeof(Problem).Assembly).GetName().Version);
			info.AppendLine(Locale.Current.Problem_Description + ":");
			info.Append(txtOpis.Text);

			using (var message = Services.Get<IGUI>().StartMessage(Locale.Current.Common_Processing))
			{
				Services.Get<ICallHome>().Send(info.ToString());
			}

			txtOpis.Text = "";
			Services.Get<IGUI>().MessageBox(Locale.Current.Problem_Sent, MessageBoxIcon.Information);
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
			this.lblTytul = new System.Windows.Forms.Label();
			this.horizontalEtch1 = new Dorvetec.GUI.HorizontalEtch();
			this.lblNazwa = new System.Windows.Forms.Label();
			this.txtNazwa = new System.Windows.Forms.TextBox();
			this.lblKontakt = new System.Windows.Forms.Label();
			this.txtKontakt = new Dorvetec.GUI.HintTextBox();
			this.lblOpis = new System.Windows.Forms.Label();
			this.txtOpis = new Dorvetec.GUI.HintTextBox();
			this.btnWyslij = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTytul
			// 
			this.lblTytul.AutoSize = true;
			this.lblTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTytul.Location = new System.Drawing.Point(3, 0);
			this.lblTytul.Name = "lblTytul";
			this.lblTytul.TabIndex = 0;
			this.lblTytul.Text = "[Sidebar_Informations_ReportProblem]";
			// 
			// horizontalEtch1
			// 
			this.horizontalEtch1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.horizontalEtch1.Location = new System.Drawing.Point(3, 23);
			this.horizontalEtch1.MaximumSize = new System.Drawing.Size(60000, 2);
			this.horizontalEtch1.Name = "horizontalEtch1";
			this.horizontalEtch1.Size = new System.Drawing.Size(565, 2);
			this.horizontalEtch1.TabIndex = 1;
			// 
			// lblNazwa
			// 
			this.lblNazwa.Location = new System.Drawing.Point(4, 36);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(130, 20);
			this.lblNazwa.Text = "[Problem_Name]";
			this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNazwa
			// 
			this.txtNazwa.Location = new System.Drawing.Point(140, 36);
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Size = new System.Drawing.Size(250, 20);
			this.txtNazwa.TabIndex = 2;
			// 
			// lblKontakt
			// 
			this.lblKontakt.Location = new System.Drawing.Point(4, 62);
			this.lblKontakt.Name = "lblKontakt";
			this.lblKontakt.Size = new System.Drawing.Size(130, 20);
			this.lblKontakt.Text = "[Problem_Contact]";
			this.lblKontakt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtKontakt
			// 
			this.txtKontakt.Location = new System.Drawing.Point(140, 62);
			this.txtKontakt.Name = "txtKontakt";
			this.txtKontakt.Size = new System.Drawing.Size(250, 20);
			this.txtKontakt.TabIndex = 3;
			// 
			// lblOpis
			// 
			this.lblOpis.Location = new System.Drawing.Point(4, 88);
			this.lblOpis.Name = "lblOpis";
			this.lblOpis.Size = new System.Drawing.Size(130, 20);
			this.lblOpis.Text = "[Problem_Description]";
			this.lblOpis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtOpis
			// 
			this.txtOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtOpis.Location = new System.Drawing.Point(140, 88);
			this.txtOpis.Multiline = true;
			this.txtOpis.Name = "txtOpis";
			this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtOpis.Size = new System.Drawing.Size(428, 230);
			this.txtOpis.TabIndex = 4;
			// 
			// btnWyslij
			// 
			this.btnWyslij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWyslij.Location = new System.Drawing.Point(448, 326);
			this.btnWyslij.Name = "btnWyslij";
			this.btnWyslij.Size = new System.Drawing.Size(120, 23);
			this.btnWyslij.TabIndex = 5;
			this.btnWyslij.Text = "[Sidebar_Informations_ReportProblem]";
			this.btnWyslij.Click += new System.EventHandler(this.btnWyslij_Click);
			// 
			// Problem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblTytul);
			this.Controls.Add(this.horizontalEtch1);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.txtNazwa);
			this.Controls.Add(this.lblKontakt);
			this.Controls.Add(this.txtKontakt);
			this.Controls.Add(this.lblOpis);
			this.Controls.Add(this.txtOpis);
			this.Controls.Add(this.btnWyslij);
			this.Name = "Problem";
			this.Size = new System.Drawing.Size(571, 352);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
