using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// User administration: the accounts and groups browser (edited in UserForm), the groups
    /// with their roles, and logging out.
    /// </summary>
    public class AdminPanel : UserControl
    {
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpUzytkownicy;
        private System.Windows.Forms.TabPage tpGrupy;
        private System.Windows.Forms.ListView lvGrupy;
        private System.Windows.Forms.ColumnHeader chNazwa;
        private System.Windows.Forms.ColumnHeader chRole;
        private System.Windows.Forms.Button btnWyloguj;

        public AdminPanel()
        {
            InitializeComponent();
            if (DorvetecEnv.Design) return;
            tpUzytkownicy.Text = DorvetecLocale.Current.Authentication_Users;
            tpGrupy.Text = DorvetecLocale.Current.Authentication_Groups;
            chNazwa.Text = DorvetecLocale.Current.Authentication_Group;
            btnWyloguj.Text = DorvetecLocale.Current.Authentication_Logout;
            UsersBrowser browser = ServicesHelper.Create<UsersBrowser>();
            browser.Dock = DockStyle.Fill;
            tpUzytkownicy.Controls.Add(browser);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab != tpGrupy) return;
            lvGrupy.Items.Clear();
            using (IAuthentication auth = Services.Get<IAuthentication>())
                foreach (IUser group in auth.GetGroups())
                {
                    List<string> roles = new List<string>();
                    foreach (IRole role in group.Roles)
                        roles.Add(role.Name);
                    lvGrupy.Items.Add(new ListViewItem(new string[] { group.Name, string.Join(", ", roles.ToArray()) }));
                }
        }

        private void btnWyloguj_Click(object sender, EventArgs e)
        {
            IAuthentication auth = Services.Get<IAuthentication>();
            auth.Logout();
            if (!auth.Login())
                Application.Exit();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpUzytkownicy = new System.Windows.Forms.TabPage();
            this.tpGrupy = new System.Windows.Forms.TabPage();
            this.lvGrupy = new System.Windows.Forms.ListView();
            this.chNazwa = new System.Windows.Forms.ColumnHeader();
            this.chRole = new System.Windows.Forms.ColumnHeader();
            this.btnWyloguj = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tpGrupy.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpUzytkownicy);
            this.tabControl.Controls.Add(this.tpGrupy);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpUzytkownicy
            // 
            this.tpUzytkownicy.Name = "tpUzytkownicy";
            this.tpUzytkownicy.Text = "Użytkownicy";
            // 
            // tpGrupy
            // 
            this.tpGrupy.Controls.Add(this.lvGrupy);
            this.tpGrupy.Name = "tpGrupy";
            this.tpGrupy.Text = "Grupy";
            // 
            // lvGrupy
            // 
            this.lvGrupy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chNazwa, this.chRole });
            this.lvGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGrupy.FullRowSelect = true;
            this.lvGrupy.Name = "lvGrupy";
            this.lvGrupy.View = System.Windows.Forms.View.Details;
            // 
            // chNazwa
            // 
            this.chNazwa.Text = "Nazwa";
            this.chNazwa.Width = 200;
            // 
            // chRole
            // 
            this.chRole.Text = "Uprawnienia";
            this.chRole.Width = 500;
            // 
            // btnWyloguj
            // 
            this.btnWyloguj.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnWyloguj.Name = "btnWyloguj";
            this.btnWyloguj.Size = new System.Drawing.Size(100, 25);
            this.btnWyloguj.TabIndex = 1;
            this.btnWyloguj.Text = "Wyloguj";
            this.btnWyloguj.Click += new System.EventHandler(this.btnWyloguj_Click);
            // 
            // AdminPanel
            // 
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnWyloguj);
            this.Name = "AdminPanel";
            this.Size = new System.Drawing.Size(700, 450);
            this.tabControl.ResumeLayout(false);
            this.tpGrupy.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
