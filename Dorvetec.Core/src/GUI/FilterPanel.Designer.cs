namespace Dorvetec.GUI
{
    partial class FilterPanel
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblFiltr = new System.Windows.Forms.Label();
            cbField = new System.Windows.Forms.ComboBox();
            txtContent = new System.Windows.Forms.TextBox();
            btnClose = new System.Windows.Forms.Button();
            cbOperator = new System.Windows.Forms.ComboBox();
            timerFilter = new System.Windows.Forms.Timer(components);
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblFiltr
            // 
            lblFiltr.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblFiltr.AutoSize = true;
            lblFiltr.Location = new System.Drawing.Point(3, 0);
            lblFiltr.Name = "lblFiltr";
            lblFiltr.Size = new System.Drawing.Size(121, 27);
            lblFiltr.TabIndex = 0;
            lblFiltr.Text = "[Browser_Filter_Filtering]";
            lblFiltr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbField
            // 
            cbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbField.FormattingEnabled = true;
            cbField.Location = new System.Drawing.Point(130, 3);
            cbField.Name = "cbField";
            cbField.Size = new System.Drawing.Size(121, 21);
            cbField.TabIndex = 0;
            cbField.SelectedIndexChanged += cbField_SelectedIndexChanged;
            // 
            // txtContent
            // 
            txtContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtContent.Location = new System.Drawing.Point(368, 3);
            txtContent.Name = "txtContent";
            txtContent.Size = new System.Drawing.Size(151, 20);
            txtContent.TabIndex = 2;
            txtContent.TextChanged += txtContent_TextChanged;
            txtContent.KeyDown += txtContent_KeyDown;
            txtContent.Leave += txtContent_Leave;
            txtContent.Enter += txtContent_Enter;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClose.Location = new System.Drawing.Point(525, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(28, 20);
            btnClose.TabIndex = 3;
            btnClose.Text = "X";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // cbOperator
            // 
            cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbOperator.FormattingEnabled = true;
            cbOperator.Location = new System.Drawing.Point(257, 3);
            cbOperator.Name = "cbOperator";
            cbOperator.Size = new System.Drawing.Size(105, 21);
            cbOperator.TabIndex = 1;
            cbOperator.SelectedIndexChanged += cbOperator_SelectedIndexChanged;
            // 
            // timerFilter
            // 
            timerFilter.Interval = 1000;
            timerFilter.Tick += timerFilter_Tick;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(lblFiltr);
            flowLayoutPanel1.Controls.Add(cbField);
            flowLayoutPanel1.Controls.Add(cbOperator);
            flowLayoutPanel1.Controls.Add(txtContent);
            flowLayoutPanel1.Controls.Add(btnClose);
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(556, 27);
            flowLayoutPanel1.TabIndex = 4;
            // 
            // FilterPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(flowLayoutPanel1);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "FilterPanel";
            Size = new System.Drawing.Size(556, 27);
            Load += FilterPanel_Load;
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFiltr;
        private System.Windows.Forms.ComboBox cbField;
        private System.Windows.Forms.TextBox txtContent;
        protected System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.Timer timerFilter;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }

    internal class ColumnInfo
    {
        public string propname;
        public string dgvcname;
        public string text;

        public ColumnInfo(string propname, string dgvcname, string text)
        {
            this.propname = propname;
            this.dgvcname = dgvcname;
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
