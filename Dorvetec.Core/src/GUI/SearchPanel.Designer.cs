namespace Dorvetec.GUI
{
    partial class SearchPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCloseSearch = new System.Windows.Forms.Button();
            this.txtZawartosc = new HintTextBox();
            this.cbPole = new System.Windows.Forms.ComboBox();
            this.lblWyszukiwanie = new System.Windows.Forms.Label();
            this.bgSearcher = new System.ComponentModel.BackgroundWorker();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCloseSearch
            // 
            this.btnCloseSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseSearch.Location = new System.Drawing.Point(671, 3);
            this.btnCloseSearch.Name = "btnCloseSearch";
            this.btnCloseSearch.Size = new System.Drawing.Size(28, 23);
            this.btnCloseSearch.TabIndex = 7;
            this.btnCloseSearch.Text = "X";
            this.btnCloseSearch.UseVisualStyleBackColor = true;
            this.btnCloseSearch.Click += new System.EventHandler(this.btnCloseSearch_Click);
            // 
            // txtZawartosc
            // 
            this.txtZawartosc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZawartosc.HintText = "";
            this.txtZawartosc.Location = new System.Drawing.Point(278, 3);
            this.txtZawartosc.Name = "txtZawartosc";
            this.txtZawartosc.Size = new System.Drawing.Size(244, 20);
            this.txtZawartosc.TabIndex = 6;
            this.txtZawartosc.TextChanged += new System.EventHandler(this.txtZawartosc_TextChanged);
            this.txtZawartosc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtZawartosc_KeyDown);
            this.txtZawartosc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZawartosc_KeyPress);
            // 
            // cbPole
            // 
            this.cbPole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPole.FormattingEnabled = true;
            this.cbPole.Location = new System.Drawing.Point(154, 3);
            this.cbPole.Name = "cbPole";
            this.cbPole.Size = new System.Drawing.Size(118, 21);
            this.cbPole.TabIndex = 5;
            this.cbPole.SelectedIndexChanged += new System.EventHandler(this.cbPole_SelectedIndexChanged);
            this.cbPole.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPole_KeyDown);
            // 
            // lblWyszukiwanie
            // 
            this.lblWyszukiwanie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWyszukiwanie.AutoSize = true;
            this.lblWyszukiwanie.Location = new System.Drawing.Point(3, 0);
            this.lblWyszukiwanie.Name = "lblWyszukiwanie";
            this.lblWyszukiwanie.Size = new System.Drawing.Size(145, 29);
            this.lblWyszukiwanie.TabIndex = 4;
            this.lblWyszukiwanie.Text = "[Browser_Search_Searching]";
            this.lblWyszukiwanie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bgSearcher
            // 
            this.bgSearcher.WorkerSupportsCancellation = true;
            this.bgSearcher.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgSearcher_DoWork);
            this.bgSearcher.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgSearcher_RunWorkerCompleted);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblWyszukiwanie);
            this.flowLayoutPanel1.Controls.Add(this.cbPole);
            this.flowLayoutPanel1.Controls.Add(this.txtZawartosc);
            this.flowLayoutPanel1.Controls.Add(this.btnSelect);
            this.flowLayoutPanel1.Controls.Add(this.btnCloseSearch);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(702, 29);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.AutoSize = true;
            this.btnSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSelect.Location = new System.Drawing.Point(528, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(137, 23);
            this.btnSelect.TabIndex = 7;
            this.btnSelect.Text = "[Browser_Search_Select]";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // SearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SearchPanel";
            this.Size = new System.Drawing.Size(702, 29);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Button btnCloseSearch;
        protected HintTextBox txtZawartosc;
        protected System.Windows.Forms.ComboBox cbPole;
        protected System.Windows.Forms.Label lblWyszukiwanie;
        private System.ComponentModel.BackgroundWorker bgSearcher;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        protected System.Windows.Forms.Button btnSelect;
    }
}
