/*
 * Edits a User record in a form with role checkboxes, group and account-type pickers, and two
 * password fields. UserForm_Load fills the role list from the authentication service.
 * OnModelChanged rebuilds the tabs, binds the group list and sets the account type, and both of
 * those raise the combo handlers that repaint inherited marks and lock the password fields.
 * internalChange is shared between cbGrupa_SelectedIndexChanged and clbRoles_ItemCheck so that
 * only code can move an item out of Indeterminate. btnOk_Click writes the group, the Checked
 * roles, the password mode and the password back to Record.
 */
using System;
using System.Collections.Generic;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// Edits one User account: its account type, password, group and roles. Roles inherited from
    /// the selected group are shown as Indeterminate, and only Checked roles are saved as the
    /// account's own.
    /// </summary>
    public class UserForm : UserFormBase
    {
        /// <summary>
        /// Set while code rewrites check states, so that clbRoles_ItemCheck lets Indeterminate
        /// items change.
        /// </summary>
        private bool internalChange;

        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.TextBox txtNazwa;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.TextBox txtHaslo1;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.TextBox txtHaslo2;
        protected System.Windows.Forms.CheckedListBox clbRoles;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tpGrupy;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label label5;
        /// <summary>
        /// Its items come from aut.GetGroups() and are cast to User, so a group is itself a User
        /// whose Roles are inherited.
        /// </summary>
        private ComboBox cbGrupa;
        /// <summary>
        /// The selected index, not the text, carries the account type that btnOk_Click and
        /// cbRodzaj_SelectedIndexChanged read.
        /// </summary>
        private ComboBox cbRodzaj;

        private IContainer components = null;

        public UserForm()
        {
            // Wires the Load, ItemCheck, Validating, Click and SelectedIndexChanged handlers
            // below, so they are live before any record is set.
            InitializeComponent();
        }

        /// <summary>
        /// Clears the previous group's inherited marks, then marks the roles of the new group. An
        /// item the old group had inherited goes to Unchecked, not back to its own earlier Checked
        /// state.
        /// </summary>
        private void cbGrupa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Must be set before any SetItemCheckState call: for an Indeterminate item at index 2,
            // clbRoles_ItemCheck would otherwise force NewValue back to Indeterminate and the old
            // group's mark would stay.
            internalChange = true;
            User grupa = (User)cbGrupa.SelectedItem;
            CheckedListBox.ObjectCollection items = clbRoles.Items;

            for (int i = 0; i < items.Count; i++)
            {
                if (clbRoles.GetItemCheckState(i) == CheckState.Indeterminate)
                {
                    clbRoles.SetItemCheckState(i, CheckState.Unchecked);
                }
                // A null group, when nothing is selected, leaves every former Indeterminate item
                // Unchecked.
                if (grupa != null && grupa.Roles.Contains((IRole)items[i])) clbRoles.SetItemCheckState(i, CheckState.Indeterminate);
            }
            // Cleared so that user clicks on inherited roles are locked again.
            internalChange = false;
        }

        protected override void OnModelChanged(User previousRecord)
        {
            // Without the service only base.OnModelChanged runs, and the tabs, group list and
            // account type keep their previous state.
            IAuthentication aut = Services.Get<IAuthentication>();
            if (aut != null)
            {
                // Tabs are rebuilt on every record change, so panels created for a previous record
                // do not pile up.
                tabControl1.TabPages.Clear();
                tabControl1.TabPages.Add(tpGrupy);

                // The extra pages go after tpGrupy, so the permissions tab stays first.
                TabPage[] pages = aut.AdditionalPanels.CreatePanels(Record);
                tabControl1.TabPages.AddRange(pages);

                // Setting DataSource raises SelectedIndexChanged, so the role marks follow the
                // record's group.
                cbGrupa.DataSource = aut.GetGroups();

                // Index -1 clears the selection, which cbGrupa_SelectedIndexChanged sees as a null
                // group.
                if (Record.Group == null)
                    cbGrupa.SelectedIndex = -1;
                else
                    cbGrupa.SelectedItem = Record.Group;

                // The indexes follow the order of the cbRodzaj items: 0 program user, 1 domain
                // user, 2 group.
                if (Record.PasswordMode == PasswordMode.Domain)
                {
                    // Setting the index raises cbRodzaj_SelectedIndexChanged, which empties and
                    // locks the password fields for types 1 and 2.
                    cbRodzaj.SelectedIndex = 1;
                }
                else if (Record.PasswordMode == PasswordMode.Group)
                {
                    cbRodzaj.SelectedIndex = 2;
                }
                else
                {
                    cbRodzaj.SelectedIndex = 0;
                }
            }
            base.OnModelChanged(previousRecord);
        }




        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtHaslo1.Text != txtHaslo2.Text)
            {
                errorProvider.SetError(txtHaslo2, "W oba pola należy wpisać takie samo hasło");
                // Returning before any assignment leaves Record untouched, and DialogResult None
                // keeps the dialog open.
                this.DialogResult = DialogResult.None;
                return;
            }
            // A group account never keeps a group: it is reset to null below when type 2 is kept.
            Record.Group = (User)cbGrupa.SelectedItem;
            // With role A Checked, B Indeterminate and C Unchecked, retr ends as [A].
            List<IRole> retr = new List<IRole>();
            CheckedListBox.ObjectCollection items = clbRoles.Items;
            for (int i = 0; i < items.Count; i++)
            {
                // Indeterminate roles come from the group, so they are left out of the account's
                // own roles.
                if (clbRoles.GetItemCheckState(i) == CheckState.Checked)
                    retr.Add((IRole)items[i]);
            }
            // An empty password with type 0 leaves both the mode and the stored password as they
            // were.
            if (txtHaslo1.Text == "")
            {
                // nie zmienialiśmy hasła
                if (cbRodzaj.SelectedIndex == 1)
                {
                    // # Domenowe
                    Record.PasswordMode = PasswordMode.Domain;
                    // Domain accounts keep no local password.
                    Record.Password = "";
                }
                else if (cbRodzaj.SelectedIndex == 2)
                {
                    // # Grupa
                    Record.PasswordMode = PasswordMode.Group;
                    Record.Password = "";
                    Record.Group = null;
                }                
            }
            else
            {
                // Typing a password turns a domain or group account back into a program user.
                if (Record.PasswordMode == PasswordMode.Domain || Record.PasswordMode == PasswordMode.Group)
                    Record.PasswordMode = User.GetDefaultMode();
                Record.Password = txtHaslo1.Text;
            }
            // Replaces the whole role set, even when the password branch changed nothing.
            Record.Roles = retr.ToArray();
        }

        private void txtHaslo2_Validating(object sender, CancelEventArgs e)
        {
            if (txtHaslo1.Text != txtHaslo2.Text)
            {
                // Cancelling keeps the form open when it is closed with OK.
                errorProvider.SetError(txtHaslo2, "W oba pola należy wpisać takie samo hasło");
                e.Cancel = true;
            }
            else
            {
                // Equal fields, including two empty ones, clear the message.
                errorProvider.SetError(txtHaslo2, "");
            }
        }

        private void UserForm_Load(object sender, EventArgs e)
        {
            // In the designer there is no authentication service or record to read.
            if (DorvetecEnv.Design) return;

            using (IAuthentication aut = Services.Get<IAuthentication>())
            {
                IRole[] allroles = aut.GetRoles();
                foreach (IRole item in allroles)
                {
                    CheckState state = CheckState.Unchecked;
                    // Reads Record directly, so a record must be assigned before the form loads.
                    if (Record.IsInRole(item)) state = CheckState.Checked;
                    // A role granted by the group shows as Indeterminate even if the account also
                    // holds it directly.
                    if (Record.Group != null && Record.Group.IsInRole(item))
                        state = CheckState.Indeterminate;
                    // A role that is both held directly and inherited is added as Indeterminate,
                    // so saving without changes drops it from the account's own roles.
                    clbRoles.Items.Add(item, state);
                }
            }
        }

        /// <summary>
        /// Domain users and groups take no password here. Clearing the fields makes btnOk see an
        /// empty password.
        /// </summary>
        private void cbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1, with no type chosen, leaves both fields editable because -1 is not greater
            // than 0.
            txtHaslo1.ReadOnly = cbRodzaj.SelectedIndex > 0;
            txtHaslo2.ReadOnly = cbRodzaj.SelectedIndex > 0;
            if (cbRodzaj.SelectedIndex > 0)
            {
                txtHaslo1.Text = "";
                txtHaslo2.Text = "";
            }
        }

        /// <summary>
        /// With CheckOnClick, a click would toggle an inherited role. Locking it keeps group roles
        /// out of the saved set.
        /// </summary>
        private void clbRoles_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Checked and Unchecked items toggle normally, and only Indeterminate ones are held
            // unless code sets internalChange.
            if (e.CurrentValue == CheckState.Indeterminate && !internalChange)
            {
                e.NewValue = CheckState.Indeterminate;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true; the base class is
            // disposed in either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Only txtNazwa is data-bound, to the Name member of source. The passwords, group, type
        /// and roles are copied by hand in the handlers above. cbRodzaj uses DropDownList, so only
        /// its three items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHaslo1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHaslo2 = new System.Windows.Forms.TextBox();
            this.clbRoles = new System.Windows.Forms.CheckedListBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGrupy = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbGrupa = new System.Windows.Forms.ComboBox();
            this.cbRodzaj = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpGrupy.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(93, 341);
            this.btnAnuluj.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 341);
            this.btnOk.TabIndex = 6;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 10002;
            this.label1.Text = "Nazwa użytkownika";
            // 
            // txtNazwa
            // 
            this.txtNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Name", true));
            this.txtNazwa.Location = new System.Drawing.Point(134, 6);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(213, 20);
            this.txtNazwa.TabIndex = 0;

            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 10003;
            this.label2.Text = "Nowe hasło";
            // 
            // txtHaslo1
            // 
            this.txtHaslo1.Location = new System.Drawing.Point(134, 86);
            this.txtHaslo1.Name = "txtHaslo1";
            this.txtHaslo1.Size = new System.Drawing.Size(213, 20);
            this.txtHaslo1.TabIndex = 3;
            this.txtHaslo1.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 13);
            this.label3.TabIndex = 10005;
            this.label3.Text = "Potwierdź hasło";
            // 
            // txtHaslo2
            // 
            this.txtHaslo2.Location = new System.Drawing.Point(134, 112);
            this.txtHaslo2.Name = "txtHaslo2";
            this.txtHaslo2.Size = new System.Drawing.Size(213, 20);
            this.txtHaslo2.TabIndex = 4;
            this.txtHaslo2.UseSystemPasswordChar = true;
            this.txtHaslo2.Validating += new System.ComponentModel.CancelEventHandler(this.txtHaslo2_Validating);
            // 
            // clbRoles
            // 
            this.clbRoles.CheckOnClick = true;
            this.clbRoles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbRoles.FormattingEnabled = true;
            this.clbRoles.Location = new System.Drawing.Point(3, 3);
            this.clbRoles.Name = "clbRoles";
            this.clbRoles.Size = new System.Drawing.Size(321, 165);
            this.clbRoles.TabIndex = 0;
            this.clbRoles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbRoles_ItemCheck);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpGrupy);
            this.tabControl1.Location = new System.Drawing.Point(12, 138);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(335, 197);
            this.tabControl1.TabIndex = 5;
            // 
            // tpGrupy
            // 
            this.tpGrupy.Controls.Add(this.clbRoles);
            this.tpGrupy.Location = new System.Drawing.Point(4, 22);
            this.tpGrupy.Name = "tpGrupy";
            this.tpGrupy.Padding = new System.Windows.Forms.Padding(3);
            this.tpGrupy.Size = new System.Drawing.Size(327, 171);
            this.tpGrupy.TabIndex = 0;
            this.tpGrupy.Text = "Uprawnienia";
            this.tpGrupy.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 10003;
            this.label4.Text = "Rodzaj konta";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 10002;
            this.label5.Text = "Grupa";
            // 
            // cbGrupa
            // 
            this.cbGrupa.FormattingEnabled = true;
            
            this.cbGrupa.Location = new System.Drawing.Point(134, 59);
            this.cbGrupa.Name = "cbGrupa";
            this.cbGrupa.Size = new System.Drawing.Size(213, 21);
            this.cbGrupa.TabIndex = 2;
            this.cbGrupa.SelectedIndexChanged += new System.EventHandler(this.cbGrupa_SelectedIndexChanged);
            // 
            // cbRodzaj
            // 
            this.cbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRodzaj.FormattingEnabled = true;
            this.cbRodzaj.Items.AddRange(new object[] {
            "Użytkownik programu",
            "Użytkownik domenowy",
            "Grupa"});
            
            this.cbRodzaj.Location = new System.Drawing.Point(134, 32);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new System.Drawing.Size(213, 21);
            this.cbRodzaj.TabIndex = 1;
            this.cbRodzaj.SelectedIndexChanged += new System.EventHandler(this.cbRodzaj_SelectedIndexChanged);
            // 
            // UserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 376);
            this.Controls.Add(this.cbRodzaj);
            this.Controls.Add(this.cbGrupa);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txtHaslo2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtHaslo1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNazwa);
            this.Name = "UserForm";
            this.Text = "Konto użytkownika";
            this.Load += new System.EventHandler(this.UserForm_Load);
            this.Controls.SetChildIndex(this.txtNazwa, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnAnuluj, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtHaslo1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtHaslo2, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.cbGrupa, 0);
            this.Controls.SetChildIndex(this.cbRodzaj, 0);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpGrupy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }

}
