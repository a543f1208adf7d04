/*
 * Base dialog for editing a record. It owns the BindingSource, an ErrorProvider, the OK and Cancel
 * buttons, and a RecEditHelper that fixes controls and applies read-only mode. Closing with OK,
 * Retry or Ignore on an editable form runs OnValidate, which by default validates all child
 * controls, and cancels the close when validation fails. Read-only forms close without validation.
 * Subclasses extend the virtual Load handler and hooks such as OnParentTransactionChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class RecEditNonGen : BrandedForm
    {
        private bool readOnly = false;
        private bool insertMode;

        private Transaction parentTransaction;
        internal RecEditHelper rhelper;

        protected internal BindingSource source;

        protected Button btnAnuluj;
        protected Button btnOk;
        protected ErrorProvider errorProvider;

        public bool InsertMode
        {
            get { return insertMode; }
            set { insertMode = value; }
        }

        public Transaction ParentTransaction
        {
            get { return parentTransaction; }
            set
            {
                // The previous value is kept so OnParentTransactionChanged overrides can compare
                // the old and new transaction.
                Transaction prev = parentTransaction;
                parentTransaction = value;

                OnParentTransactionChanged(prev);
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set 
            {
                readOnly = value;
                rhelper.SetReadOnly(value);
                // In read-only mode, OK stays enabled and also becomes the CancelButton while
                // Cancel is hidden. Escape then closes with DialogResult.OK, and FormClosing
                // returns early because ReadOnly is set.
                btnOk.Enabled = true;
                btnAnuluj.Visible = !value;
                this.AcceptButton = btnOk;
                this.CancelButton = value ? btnOk : btnAnuluj;
            }
        }

        public RecEditNonGen()
            : base()
        {
            errorProvider = new ErrorProvider(this);
            rhelper = new RecEditHelper(this);
            source = new BindingSource();

            InitializeComponent();

            // The handler is virtual; RecEdit<T> overrides it and calls this base version first.
            Load += new EventHandler(RecEdit_Load);
            FormClosing += new FormClosingEventHandler(RecEdit_FormClosing);
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            
            btnOk.Text = DorvetecLocale.Current.Common_Ok;
            btnAnuluj.Text = DorvetecLocale.Current.Common_Cancel;

            FocusHelper.SetFocusTraversalOnEnter(this);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing == true)
            {
                if (rhelper != null) rhelper.Dispose();
                if (errorProvider != null) errorProvider.Dispose();
                if (source != null) source.Dispose();
            }
        }

        protected virtual void OnParentTransactionChanged(Transaction prev)
        {
        }

        private void RecEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(ReadOnly)
                return;

            if (DialogResult == DialogResult.OK || DialogResult == DialogResult.Retry || DialogResult == DialogResult.Ignore)
            {
                // A false result from OnValidate cancels the close, so the form stays open for
                // corrections.
                e.Cancel = !OnValidate();
            }
        }

        public void Reload()
        {
            // Makes bound controls re-read the current item's values, for example after the record
            // was changed in code.
            source.ResetCurrentItem();
        }
        
        protected virtual void RecEdit_Load(Object sender, EventArgs e)
        {
            // High tab indexes place OK and Cancel after the field controls in the tab order.
            btnOk.TabIndex = 10000;
            btnAnuluj.TabIndex = 10001;

            if (!DorvetecEnv.Design)
            {
                rhelper.FixControls();
            }
        }

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(12, 97);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(93, 97);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // RecEditNonGen
            // 
            this.ClientSize = new System.Drawing.Size(292, 132);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnAnuluj;
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnOk);
        }

        protected virtual bool OnValidate()
        {
            return this.ValidateChildren();
        }    
    }
}
