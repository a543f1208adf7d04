using System;
using System.Diagnostics;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.License
{
	/// <summary>
	/// Shows a licence (company, NIP, kind, expiry, validity) and takes a new key. When the key
	/// comes from the configuration (readOnly) no key can be entered here.
	/// </summary>
	public class LicenseWindow : UserControl
	{
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label lblCompany;
		private System.Windows.Forms.TextBox txtCompany;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Label lblNIP;
		private System.Windows.Forms.Label lblKind;
		private System.Windows.Forms.Label lblKindValue;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Button btnEnter;
		private System.Windows.Forms.LinkLabel lnkNewKey;

		readonly CryptoLic cl;

		public LicenseWindow(CryptoLic cl)
			: this(cl, false)
		{
		}

		public LicenseWindow(CryptoLic cl, bool readOnly)
		{
			this.cl = cl;
			InitializeComponent();
			lblCompany.Text = DorvetecLocale.Current.License_Company;
			lblID.Text = DorvetecLocale.Current.License_ID;
			lblKind.Text = DorvetecLocale.Current.License_Kind;
			lblKey.Text = DorvetecLocale.Current.License_Key;
			btnEnter.Text = DorvetecLocale.Current.License_Key_Enter;
			lnkNewKey.Text = DorvetecLocale.Current.License_NewKey;
			txtKey.ReadOnly = readOnly;
			btnEnter.Visible = !readOnly;
			lnkNewKey.Visible = !readOnly;
			txtCompany.Text = cl.Company;
			txtKey.Text = cl.Key;
			ShowState();
		}

		void ShowState()
		{
			lblNIP.Text = cl.NIP;
			bool valid;
			try { valid = cl.Validate(); }
			catch (Exception) { valid = false; }
			if (!valid)
				lblKindValue.Text = DorvetecLocale.Current.License_Invalid;
			else
				lblKindValue.Text = (cl.Demo ? DorvetecLocale.Current.License_Demo : DorvetecLocale.Current.License_Full) + ", " +
					(cl.Expire == DateTime.MaxValue ? DorvetecLocale.Current.License_Lifetime : string.Format(DorvetecLocale.Current.License_Timed, cl.Expire));
		}

		private void txtCompany_Validated(object sender, EventArgs e)
		{
			if (cl.Company != txtCompany.Text)
				cl.Company = txtCompany.Text;
		}

		private void btnEnter_Click(object sender, EventArgs e)
		{
			try
			{
				cl.Key = txtKey.Text.Trim();
			}
			catch (Exception exc)
			{
				DorvetecTrace.App.TraceWarning("License: key not accepted: " + exc.Message);
			}
			ShowState();
		}

		private void lnkNewKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(string.Format(Services.Get<ILicense>().KeyURL, Services.Get<ICallHome>().InstallID));
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblCompany = new System.Windows.Forms.Label();
			this.txtCompany = new System.Windows.Forms.TextBox();
			this.lblID = new System.Windows.Forms.Label();
			this.lblNIP = new System.Windows.Forms.Label();
			this.lblKind = new System.Windows.Forms.Label();
			this.lblKindValue = new System.Windows.Forms.Label();
			this.lblKey = new System.Windows.Forms.Label();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.btnEnter = new System.Windows.Forms.Button();
			this.lnkNewKey = new System.Windows.Forms.LinkLabel();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.ColumnCount = 3;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.lblCompany, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.txtCompany, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.lblID, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.lblNIP, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.lblKind, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.lblKindValue, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.lblKey, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.txtKey, 1, 3);
			this.tableLayoutPanel.Controls.Add(this.btnEnter, 2, 3);
			this.tableLayoutPanel.Controls.Add(this.lnkNewKey, 1, 4);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 5;
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// lblCompany
			// 
			this.lblCompany.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCompany.AutoSize = true;
			this.lblCompany.Name = "lblCompany";
			// 
			// txtCompany
			// 
			this.txtCompany.Name = "txtCompany";
			this.txtCompany.Size = new System.Drawing.Size(260, 20);
			this.txtCompany.TabIndex = 0;
			this.txtCompany.Validated += new System.EventHandler(this.txtCompany_Validated);
			// 
			// lblID
			// 
			this.lblID.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblID.AutoSize = true;
			this.lblID.Name = "lblID";
			// 
			// lblNIP
			// 
			this.lblNIP.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblNIP.AutoSize = true;
			this.lblNIP.Name = "lblNIP";
			// 
			// lblKind
			// 
			this.lblKind.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblKind.AutoSize = true;
			this.lblKind.Name = "lblKind";
			// 
			// lblKindValue
			// 
			this.lblKindValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblKindValue.AutoSize = true;
			this.lblKindValue.Name = "lblKindValue";
			// 
			// lblKey
			// 
			this.lblKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblKey.AutoSize = true;
			this.lblKey.Name = "lblKey";
			// 
			// txtKey
			// 
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new System.Drawing.Size(260, 20);
			this.txtKey.TabIndex = 1;
			// 
			// btnEnter
			// 
			this.btnEnter.AutoSize = true;
			this.btnEnter.Name = "btnEnter";
			this.btnEnter.TabIndex = 2;
			this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
			// 
			// lnkNewKey
			// 
			this.lnkNewKey.AutoSize = true;
			this.tableLayoutPanel.SetColumnSpan(this.lnkNewKey, 2);
			this.lnkNewKey.Name = "lnkNewKey";
			this.lnkNewKey.TabIndex = 3;
			this.lnkNewKey.TabStop = true;
			this.lnkNewKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewKey_LinkClicked);
			// 
			// LicenseWindow
			// 
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "LicenseWindow";
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
