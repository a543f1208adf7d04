/*
 * Edits one branch record bound through the inherited source, with boxes for name, location prefix
 * and three numbering prefixes. On load it sets localized label text, locks the name box when
 * editing if UprawnieniaDoFilii is set, and hides the three numbering rows, shrinking the form,
 * when OsobnaNumeracjaDlaFilii is off.
 */
#region using
using System;
using System.Windows.Forms;
using Inwentaryzacja.Localization;
using System.ComponentModel;
using Dorvetec.Core;
using System.Drawing;
using Inwentaryzacja.DB;

#endregion using

namespace Inwentaryzacja.UI
{
	/// <summary>
	/// Edits a branch bound through the base class source.
	/// </summary>
	public class FiliaForm : FiliaFormBase
	{
		private IContainer components = null;

		#region Controls
		protected TextBox txtNazwa;
		protected Label lblNazwa;
		protected Label lblST;
		protected TextBox txtST;
		protected Label lblNC;
		protected TextBox txtNC;
		protected Label lblWNiP;
		protected TextBox txtWNiP;
		protected Label lblLokalizacja;
		protected TextBox txtLok;
		#endregion Controls

		public FiliaForm()
		{
			InitializeComponent();
		}

		#region Overrides

		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				// update labels to language
				txtNazwa.Enabled = InsertMode || !Modules.Current.UprawnieniaDoFilii;
				lblNazwa.Text = Locale.Current.Branch_Name;
				lblST.Text = Locale.Current.Branch_Prefix_Assets;
				lblNC.Text = Locale.Current.Branch_Prefix_LowValue;
				lblWNiP.Text = Locale.Current.Branch_Prefix_Intangible;
				lblLokalizacja.Text = Locale.Current.Branch_Prefix_Location;
				this.Text = Locale.Current.Branch_Name;
			}

			if (!Modules.Current.OsobnaNumeracjaDlaFilii)
			{
				// Shrinks by the vertical span of the three numbering rows, e.g. 110 - 58 + 20 =
				// 72 pixels, so the buttons anchored below close the gap.
				Height = Height -
					(txtWNiP.Location.Y - txtST.Location.Y) -
					txtWNiP.Height;
				lblST.Visible = false;
				lblNC.Visible = false;
				lblWNiP.Visible = false;
				txtST.Visible = false;
				txtNC.Visible = false;
				txtWNiP.Visible = false;
			}

			// Layout and label changes run before the base load so it sees the final form size.
			base.OnLoad(e);
		}
		#endregion ovverrides

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each text box binds to a property of the base class source, so BeginInit and EndInit
		/// bracket the setup; labels keep bracketed placeholder text until OnLoad replaces it.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtNazwa = new System.Windows.Forms.TextBox();
			this.lblNazwa = new System.Windows.Forms.Label();
			this.lblST = new System.Windows.Forms.Label();
			this.txtST = new System.Windows.Forms.TextBox();
			this.lblNC = new System.Windows.Forms.Label();
			this.txtNC = new System.Windows.Forms.TextBox();
			this.lblWNiP = new System.Windows.Forms.Label();
			this.txtWNiP = new System.Windows.Forms.TextBox();
			this.lblLokalizacja = new System.Windows.Forms.Label();
			this.txtLok = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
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
			// txtNazwa
			// 
			this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.txtNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Nazwa", true));
			this.txtNazwa.Location = new System.Drawing.Point(208, 6);
			this.txtNazwa.Name = "txtNazwa";
			this.txtNazwa.Size = new System.Drawing.Size(152, 20);
			this.txtNazwa.TabIndex = 0;
			// 
			// lblNazwa
			// 
			this.lblNazwa.Location = new System.Drawing.Point(9, 9);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(193, 23);
			this.lblNazwa.TabIndex = 10003;
			this.lblNazwa.Text = "[Branch_Name]";
			this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblST
			// 
			this.lblST.Location = new System.Drawing.Point(9, 61);
			this.lblST.Name = "lblST";
			this.lblST.Size = new System.Drawing.Size(193, 23);
			this.lblST.TabIndex = 10005;
			this.lblST.Text = "[Branch_Prefix_Asset]";
			this.lblST.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtST
			// 
			this.txtST.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.txtST.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "PrefiksST", true));
			this.txtST.Location = new System.Drawing.Point(208, 58);
			this.txtST.Name = "txtST";
			this.txtST.Size = new System.Drawing.Size(152, 20);
			this.txtST.TabIndex = 1;
			// 
			// lblNC
			// 
			this.lblNC.Location = new System.Drawing.Point(9, 87);
			this.lblNC.Name = "lblNC";
			this.lblNC.Size = new System.Drawing.Size(193, 23);
			this.lblNC.TabIndex = 10007;
			this.lblNC.Text = "[Branch_Prefix_LowValue]";
			this.lblNC.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNC
			// 
			this.txtNC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.txtNC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "PrefiksNC", true));
			this.txtNC.Location = new System.Drawing.Point(208, 84);
			this.txtNC.Name = "txtNC";
			this.txtNC.Size = new System.Drawing.Size(152, 20);
			this.txtNC.TabIndex = 2;
			// 
			// lblWNiP
			// 
			this.lblWNiP.Location = new System.Drawing.Point(9, 113);
			this.lblWNiP.Name = "lblWNiP";
			this.lblWNiP.Size = new System.Drawing.Size(193, 23);
			this.lblWNiP.TabIndex = 10009;
			this.lblWNiP.Text = "[Branch_Prefix_Intangible]";
			this.lblWNiP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtWNiP
			// 
			this.txtWNiP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.txtWNiP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "PrefiksWNiP", true));
			this.txtWNiP.Location = new System.Drawing.Point(208, 110);
			this.txtWNiP.Name = "txtWNiP";
			this.txtWNiP.Size = new System.Drawing.Size(152, 20);
			this.txtWNiP.TabIndex = 3;
			// 
			// lblLokalizacja
			// 
			this.lblLokalizacja.Location = new System.Drawing.Point(9, 35);
			this.lblLokalizacja.Name = "lblLokalizacja";
			this.lblLokalizacja.Size = new System.Drawing.Size(193, 23);
			this.lblLokalizacja.TabIndex = 10011;
			this.lblLokalizacja.Text = "[Branch_Prefix_Location]";
			this.lblLokalizacja.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtLok
			// 
			this.txtLok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.txtLok.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "PrefiksLok", true));
			this.txtLok.Location = new System.Drawing.Point(208, 32);
			this.txtLok.Name = "txtLok";
			this.txtLok.Size = new System.Drawing.Size(152, 20);
			this.txtLok.TabIndex = 4;
			// 
			// FiliaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 186);
			this.Controls.Add(this.lblLokalizacja);
			this.Controls.Add(this.txtLok);
			this.Controls.Add(this.lblWNiP);
			this.Controls.Add(this.txtWNiP);
			this.Controls.Add(this.lblNC);
			this.Controls.Add(this.txtNC);
			this.Controls.Add(this.lblST);
			this.Controls.Add(this.txtST);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.txtNazwa);
			this.Name = "FiliaForm";
			this.Text = "RecEdit";
			this.Controls.SetChildIndex(this.txtNazwa, 0);
			this.Controls.SetChildIndex(this.lblNazwa, 0);
			this.Controls.SetChildIndex(this.btnOk, 0);
			this.Controls.SetChildIndex(this.btnAnuluj, 0);
			this.Controls.SetChildIndex(this.txtST, 0);
			this.Controls.SetChildIndex(this.lblST, 0);
			this.Controls.SetChildIndex(this.txtNC, 0);
			this.Controls.SetChildIndex(this.lblNC, 0);
			this.Controls.SetChildIndex(this.txtWNiP, 0);
			this.Controls.SetChildIndex(this.lblWNiP, 0);
			this.Controls.SetChildIndex(this.txtLok, 0);
			this.Controls.SetChildIndex(this.lblLokalizacja, 0);
			((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
