/*
 * Shows User records in a grid and lets the user add, edit, view and delete them. LoadData reads
 * every user through the persistence service and fills the browser's table. Painting changes the
 * login column to show each user's password mode and group membership. InitializeComponent
 * connects the Insert, Modify, View and Delete events to handlers that call the base class helpers
 * with UserForm.
 */
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.Windows.Forms;

namespace Dorvetec.Authentication
{
    /// <summary>
    /// Binds the generic BrowserBase to User so UsersBrowser can derive from a non-generic type.
    /// </summary>
    public class UsersBrowserBase : BrowserBase<User>
    {
    }

    public class UsersBrowser : UsersBrowserBase
    {
        protected System.Windows.Forms.DataGridView dgvBrowser;

        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Group_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn PasswordHash;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.ComponentModel.IContainer components = null;


        public UsersBrowser()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates this column and gives it its
            // designer header; this line then replaces that header with the localized one.
            PasswordHash.HeaderText = DorvetecLocale.Current.Authentication_Password;
        }

        /// <summary>
        /// Sets SkipGroupRoles on each user before Fill copies the array into the table, so every
        /// row is built from users that have the flag set.
        /// </summary>
        protected override void LoadData(RecordDataTable<User> table)
        {
            // Fill runs inside the using block, so it completes before the persistence object is
            // disposed.
            using (IPersistence per = Services.Get<IPersistence>())
            {
                User[] fwd = per.GetAll<User>();
                foreach (User user in fwd) user.SkipGroupRoles = true; ;
                per.Fill<User>(table, fwd);
            }
        }

        protected override void SetCellStyleForPainting(User record, int column, DataGridViewCellStyle style)
        {
            base.SetCellStyleForPainting(record, column, style);
            // Column 0 is the login (Name) column, the first one in the AddRange order in
            // InitializeComponent. For example, a Group-mode user who has a Group_Name shows bold
            // and indented 20 pixels; a Domain-mode user with no group shows italic and not
            // indented.
            if (column == 0)
            {
                if (record.PasswordMode == PasswordMode.Group)
                {
                    style.Font = new System.Drawing.Font(style.Font, System.Drawing.FontStyle.Bold);
                }
                if (record.PasswordMode == PasswordMode.Domain)
                {
                    style.Font = new System.Drawing.Font(style.Font, System.Drawing.FontStyle.Italic);
                }
                if (!string.IsNullOrEmpty(record.Group_Name))
                {
                    style.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Each action handler ignores its browser argument and passes UserForm to the matching
        /// base helper.
        /// </summary>
        private void UsersBrowser_Insert(BrowserBase browser)
        {
            RunInsert<UserForm>();
        }

        private void UsersBrowser_Modify(BrowserBase browser)
        {
            RunModify<UserForm>();
        }

        private void UsersBrowser_View(BrowserBase browser)
        {
            RunView<UserForm>();
        }

        private void UsersBrowser_Delete(BrowserBase browser)
        {
            RunDelete();
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.dgvBrowser = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Group_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PasswordHash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // tsActions
            // 
            this.tsActions.Size = new System.Drawing.Size(572, 39);
            this.source.DataSource = typeof(Dorvetec.Authentication.User);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.dgvBrowser);
            this.pnlContent.Size = new System.Drawing.Size(572, 245);
            this.pnlContent.Controls.SetChildIndex(this.dgvBrowser, 0);
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(122, 13);
            this.lblStatus.Text = "Trwa ładowanie danych";
            // 
            // dgvBrowser
            // 
            this.dgvBrowser.AutoGenerateColumns = false;
            this.dgvBrowser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBrowser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.Group_Name,
            PasswordHash,
            this.ID});
            this.dgvBrowser.DataSource = this.source;
            this.dgvBrowser.Location = new System.Drawing.Point(0, 0);
            this.dgvBrowser.Name = "dgvBrowser";
            this.dgvBrowser.Size = new System.Drawing.Size(569, 207);
            this.dgvBrowser.TabIndex = 5;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Login";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.Width = 150;
            // 
            // Group_Name
            // 
            this.Group_Name.DataPropertyName = "Group_Name";
            this.Group_Name.HeaderText = "Grupa";
            this.Group_Name.Name = "Group_Name";
            // 
            // PasswordHash
            // 
            this.PasswordHash.DataPropertyName = "PasswordHash";
            this.PasswordHash.HeaderText = "Hasło";
            this.PasswordHash.Name = "PasswordHash";
            this.PasswordHash.Width = 250;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Width = 50;
            // 
            // UsersBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UsersBrowser";
            this.Size = new System.Drawing.Size(572, 312);
            this.Insert += new Dorvetec.GUI.BrowserActionEvent(this.UsersBrowser_Insert);
            this.Modify += new Dorvetec.GUI.BrowserActionEvent(this.UsersBrowser_Modify);
            this.View += new Dorvetec.GUI.BrowserActionEvent(this.UsersBrowser_View);
            this.Delete += new Dorvetec.GUI.BrowserActionEvent(this.UsersBrowser_Delete);
            this.Controls.SetChildIndex(this.lnkLimit, 0);
            this.Controls.SetChildIndex(this.lblStatus, 0);
            this.Controls.SetChildIndex(this.pbLoading, 0);
            this.Controls.SetChildIndex(this.tsActions, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrowser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion



    }
}
