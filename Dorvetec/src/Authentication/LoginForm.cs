using System;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// Asks for the login name and password until IAuthentication.Login accepts them (OK) or
    /// the user cancels.
    /// </summary>
    public class LoginForm : BrandedForm
    {
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label lblHaslo;
        private System.Windows.Forms.TextBox txtHaslo;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;

        public LoginForm()
        {
            InitializeComponent();
            if (DorvetecEnv.Design) return;
            IBrand brand = Services.Get<IBrand>();
            Text = brand.PrimaryName;
            pbLogo.Image = brand.Logo;
            lblHaslo.Text = DorvetecLocale.Current.Authentication_Password;
            btnOk.Text = DorvetecLocale.Current.Common_Ok;
            btnAnuluj.Text = DorvetecLocale.Current.Common_Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Services.Get<IAuthentication>().Login(txtLogin.Text, txtHaslo.Text);
                DialogResult = DialogResult.OK;
            }
            catch (LoginException exc)
            {
                lblError.Text = exc.Message;
                txtHaslo.Text = "";
                txtHaslo.Focus();
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.lblHaslo = new System.Windows.Forms.Label();
            this.txtHaslo = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new System.Drawing.Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(64, 64);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabStop = false;
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Location = new System.Drawing.Point(90, 15);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Text = "Użytkownik";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(180, 12);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(180, 20);
            this.txtLogin.TabIndex = 0;
            // 
            // lblHaslo
            // 
            this.lblHaslo.AutoSize = true;
            this.lblHaslo.Location = new System.Drawing.Point(90, 41);
            this.lblHaslo.Name = "lblHaslo";
            this.lblHaslo.Text = "Hasło";
            // 
            // txtHaslo
            // 
            this.txtHaslo.Location = new System.Drawing.Point(180, 38);
            this.txtHaslo.Name = "txtHaslo";
            this.txtHaslo.Size = new System.Drawing.Size(180, 20);
            this.txtHaslo.TabIndex = 1;
            this.txtHaslo.UseSystemPasswordChar = true;
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.DarkRed;
            this.lblError.Location = new System.Drawing.Point(90, 64);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(270, 18);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(204, 88);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(285, 88);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "Anuluj";
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(372, 123);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblLogin);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.lblHaslo);
            this.Controls.Add(this.txtHaslo);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
