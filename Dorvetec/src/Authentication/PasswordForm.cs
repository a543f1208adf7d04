using System;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// Changes the current user's password: the old one must match and the new one must be typed
    /// twice; the caller stores Nowe.
    /// </summary>
    public class PasswordForm : BrandedForm
    {
        private System.Windows.Forms.Label lblStare;
        private System.Windows.Forms.TextBox txtStare;
        private System.Windows.Forms.Label lblNowe;
        private System.Windows.Forms.TextBox txtNowe;
        private System.Windows.Forms.Label lblPowtorz;
        private System.Windows.Forms.TextBox txtPowtorz;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;

        public PasswordForm()
        {
            InitializeComponent();
            if (DorvetecEnv.Design) return;
            Text = DorvetecLocale.Current.Authentication_ChangePassword;
            btnOk.Text = DorvetecLocale.Current.Common_Ok;
            btnAnuluj.Text = DorvetecLocale.Current.Common_Cancel;
        }

        /// <summary>
        /// The new password.
        /// </summary>
        public string Nowe
        {
            get { return txtNowe.Text; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!((User)DorvetecEnv.IUser).Match(txtStare.Text))
                lblError.Text = DorvetecLocale.Current.Authentication_InvalidPassword;
            else if (txtNowe.Text != txtPowtorz.Text)
                lblError.Text = "W oba pola należy wpisać takie samo hasło";
            else
                DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblStare = new System.Windows.Forms.Label();
            this.txtStare = new System.Windows.Forms.TextBox();
            this.lblNowe = new System.Windows.Forms.Label();
            this.txtNowe = new System.Windows.Forms.TextBox();
            this.lblPowtorz = new System.Windows.Forms.Label();
            this.txtPowtorz = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStare
            // 
            this.lblStare.AutoSize = true;
            this.lblStare.Location = new System.Drawing.Point(12, 15);
            this.lblStare.Name = "lblStare";
            this.lblStare.Text = "Obecne hasło";
            // 
            // txtStare
            // 
            this.txtStare.Location = new System.Drawing.Point(120, 12);
            this.txtStare.Name = "txtStare";
            this.txtStare.Size = new System.Drawing.Size(180, 20);
            this.txtStare.TabIndex = 0;
            this.txtStare.UseSystemPasswordChar = true;
            // 
            // lblNowe
            // 
            this.lblNowe.AutoSize = true;
            this.lblNowe.Location = new System.Drawing.Point(12, 41);
            this.lblNowe.Name = "lblNowe";
            this.lblNowe.Text = "Nowe hasło";
            // 
            // txtNowe
            // 
            this.txtNowe.Location = new System.Drawing.Point(120, 38);
            this.txtNowe.Name = "txtNowe";
            this.txtNowe.Size = new System.Drawing.Size(180, 20);
            this.txtNowe.TabIndex = 1;
            this.txtNowe.UseSystemPasswordChar = true;
            // 
            // lblPowtorz
            // 
            this.lblPowtorz.AutoSize = true;
            this.lblPowtorz.Location = new System.Drawing.Point(12, 67);
            this.lblPowtorz.Name = "lblPowtorz";
            this.lblPowtorz.Text = "Powtórz hasło";
            // 
            // txtPowtorz
            // 
            this.txtPowtorz.Location = new System.Drawing.Point(120, 64);
            this.txtPowtorz.Name = "txtPowtorz";
            this.txtPowtorz.Size = new System.Drawing.Size(180, 20);
            this.txtPowtorz.TabIndex = 2;
            this.txtPowtorz.UseSystemPasswordChar = true;
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.DarkRed;
            this.lblError.Location = new System.Drawing.Point(12, 90);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(288, 18);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(144, 114);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(225, 114);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(312, 149);
            this.Controls.Add(this.lblStare);
            this.Controls.Add(this.txtStare);
            this.Controls.Add(this.lblNowe);
            this.Controls.Add(this.txtNowe);
            this.Controls.Add(this.lblPowtorz);
            this.Controls.Add(this.txtPowtorz);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
