namespace Inwentaryzacja.UI.Subiekt
{
	partial class Polaczenie
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblPodmiot;
		private System.Windows.Forms.Label lblAutentykacja;
		private System.Windows.Forms.ComboBox cbPodmiot;
		private System.Windows.Forms.ComboBox cbAutentykacja;
		private System.Windows.Forms.Label lblHaslo;
		private System.Windows.Forms.Label lblLogin;
		private System.Windows.Forms.TextBox txtHaslo;
		private System.Windows.Forms.TextBox txtLogin;
		private System.Windows.Forms.TextBox txtSerwer;
		private System.Windows.Forms.Label lblSerwer;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblPodmiot = new System.Windows.Forms.Label();
			this.lblAutentykacja = new System.Windows.Forms.Label();
			this.cbPodmiot = new System.Windows.Forms.ComboBox();
			this.cbAutentykacja = new System.Windows.Forms.ComboBox();
			this.lblHaslo = new System.Windows.Forms.Label();
			this.lblLogin = new System.Windows.Forms.Label();
			this.txtHaslo = new System.Windows.Forms.TextBox();
			this.txtLogin = new System.Windows.Forms.TextBox();
			this.txtSerwer = new System.Windows.Forms.TextBox();
			this.lblSerwer = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPodmiot
			// 
			this.lblPodmiot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblPodmiot.AutoSize = true;
			this.lblPodmiot.Location = new System.Drawing.Point(3, 105);
			this.lblPodmiot.Name = "lblPodmiot";
			this.lblPodmiot.Size = new System.Drawing.Size(45, 27);
			this.lblPodmiot.TabIndex = 19;
			this.lblPodmiot.Text = "Podmiot";
			this.lblPodmiot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAutentykacja
			// 
			this.lblAutentykacja.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblAutentykacja.AutoSize = true;
			this.lblAutentykacja.Location = new System.Drawing.Point(3, 78);
			this.lblAutentykacja.Name = "lblAutentykacja";
			this.lblAutentykacja.Size = new System.Drawing.Size(69, 27);
			this.lblAutentykacja.TabIndex = 18;
			this.lblAutentykacja.Text = "Autentykacja";
			this.lblAutentykacja.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbPodmiot
			// 
			this.cbPodmiot.FormattingEnabled = true;
			this.cbPodmiot.Location = new System.Drawing.Point(78, 108);
			this.cbPodmiot.Name = "cbPodmiot";
			this.cbPodmiot.Size = new System.Drawing.Size(121, 21);
			this.cbPodmiot.TabIndex = 17;
			this.cbPodmiot.DropDown += new System.EventHandler(this.CbPodmiotDropDown);
			this.cbPodmiot.TextChanged += new System.EventHandler(this.CbPodmiotTextChanged);
			// 
			// cbAutentykacja
			// 
			this.cbAutentykacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAutentykacja.FormattingEnabled = true;
			this.cbAutentykacja.Items.AddRange(new object[] {
			"SGT_Authentication_Windows",
			"SGT_Authentication_SQL"});
			this.cbAutentykacja.Location = new System.Drawing.Point(78, 81);
			this.cbAutentykacja.Name = "cbAutentykacja";
			this.cbAutentykacja.Size = new System.Drawing.Size(121, 21);
			this.cbAutentykacja.TabIndex = 16;
			this.cbAutentykacja.SelectedIndexChanged += new System.EventHandler(this.CbAutentykacjaSelectedIndexChanged);
			// 
			// lblHaslo
			// 
			this.lblHaslo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblHaslo.AutoSize = true;
			this.lblHaslo.Location = new System.Drawing.Point(3, 52);
			this.lblHaslo.Name = "lblHaslo";
			this.lblHaslo.Size = new System.Drawing.Size(36, 26);
			this.lblHaslo.TabIndex = 15;
			this.lblHaslo.Text = "Hasło";
			this.lblHaslo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLogin
			// 
			this.lblLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblLogin.AutoSize = true;
			this.lblLogin.Location = new System.Drawing.Point(3, 26);
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.Size = new System.Drawing.Size(33, 26);
			this.lblLogin.TabIndex = 14;
			this.lblLogin.Text = "Login";
			this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtHaslo
			// 
			this.txtHaslo.Location = new System.Drawing.Point(78, 55);
			this.txtHaslo.Name = "txtHaslo";
			this.txtHaslo.Size = new System.Drawing.Size(100, 20);
			this.txtHaslo.TabIndex = 13;
			this.txtHaslo.TextChanged += new System.EventHandler(this.TxtHasloTextChanged);
			// 
			// txtLogin
			// 
			this.txtLogin.Location = new System.Drawing.Point(78, 29);
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = new System.Drawing.Size(100, 20);
			this.txtLogin.TabIndex = 12;
			this.txtLogin.TextChanged += new System.EventHandler(this.TxtLoginTextChanged);
			// 
			// txtSerwer
			// 
			this.txtSerwer.Location = new System.Drawing.Point(78, 3);
			this.txtSerwer.Name = "txtSerwer";
			this.txtSerwer.Size = new System.Drawing.Size(100, 20);
			this.txtSerwer.TabIndex = 11;
			this.txtSerwer.Text = "(local)";
			this.txtSerwer.TextChanged += new System.EventHandler(this.TxtSerwerTextChanged);
			// 
			// lblSerwer
			// 
			this.lblSerwer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.lblSerwer.AutoSize = true;
			this.lblSerwer.Location = new System.Drawing.Point(3, 0);
			this.lblSerwer.Name = "lblSerwer";
			this.lblSerwer.Size = new System.Drawing.Size(40, 26);
			this.lblSerwer.TabIndex = 10;
			this.lblSerwer.Text = "Serwer";
			this.lblSerwer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.lblSerwer, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cbPodmiot, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblPodmiot, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.cbAutentykacja, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblLogin, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.txtHaslo, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblAutentykacja, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.txtLogin, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblHaslo, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.txtSerwer, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(202, 132);
			this.tableLayoutPanel1.TabIndex = 20;
			// 
			// Polaczenie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "Polaczenie";
			this.Size = new System.Drawing.Size(213, 145);
			this.Load += new System.EventHandler(this.PolaczenieLoad);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
