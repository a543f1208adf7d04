namespace Inwentaryzacja.UI.Eksporter
{
    partial class PanelCSV
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkStatus = new System.Windows.Forms.CheckBox();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.chkPominZgodne = new System.Windows.Forms.CheckBox();
            this.chkPominBraki = new System.Windows.Forms.CheckBox();
            this.chkPominNadmiar = new System.Windows.Forms.CheckBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.lblDestination = new System.Windows.Forms.Label();
            this.txtPlik = new Dorvetec.GUI.FileChooser();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.cbSeparator = new System.Windows.Forms.ComboBox();
            this.lblEncoding = new System.Windows.Forms.Label();
            this.cbKodowanie = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlContent.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.tlpMain.SetColumnSpan(this.lblTytul, 3);
            this.lblTytul.Size = new System.Drawing.Size(437, 20);
            this.lblTytul.Text = "[Export_Title]";
            // 
            // btnDalej
            // 
            this.btnDalej.Location = new System.Drawing.Point(84, 308);
            this.btnDalej.Click += new System.EventHandler(this.btnDalej_Click);
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(165, 308);
            this.pbPostep.Size = new System.Drawing.Size(275, 23);
            // 
            // btnPowrot
            // 
            this.btnPowrot.Enabled = false;
            this.btnPowrot.Location = new System.Drawing.Point(3, 308);
            // 
            // pnlContent
            // 
            this.tlpMain.SetColumnSpan(this.pnlContent, 3);
            this.pnlContent.Controls.Add(this.flowLayoutPanel2);
            this.pnlContent.Size = new System.Drawing.Size(443, 243);
            // 
            // lblOpis
            // 
            this.tlpMain.SetColumnSpan(this.lblOpis, 3);
            this.lblOpis.Size = new System.Drawing.Size(437, 13);
            this.lblOpis.Text = "[Export_CSV_Description]";
            // 
            // lblPodsumowanie
            // 
            this.tlpMain.SetColumnSpan(this.lblPodsumowanie, 3);
            this.lblPodsumowanie.Location = new System.Drawing.Point(3, 284);
            this.lblPodsumowanie.Size = new System.Drawing.Size(106, 13);
            this.lblPodsumowanie.Text = "[Export_CSV_Footer]";
            // 
            // tlpMain
            // 
            this.tlpMain.Size = new System.Drawing.Size(443, 334);
            // 
            // chkStatus
            // 
            this.chkStatus.AutoSize = true;
            this.chkStatus.Location = new System.Drawing.Point(3, 3);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.Size = new System.Drawing.Size(146, 17);
            this.chkStatus.TabIndex = 0;
            this.chkStatus.Text = "[Export_CSV_OnlyStatus]";
            this.chkStatus.UseVisualStyleBackColor = true;
            this.chkStatus.CheckedChanged += new System.EventHandler(this.chkStatus_CheckedChanged);
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Enabled = false;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(155, 3);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(121, 21);
            this.cbStatus.TabIndex = 0;
            // 
            // chkPominZgodne
            // 
            this.chkPominZgodne.AutoSize = true;
            this.chkPominZgodne.Location = new System.Drawing.Point(3, 30);
            this.chkPominZgodne.Name = "chkPominZgodne";
            this.chkPominZgodne.Size = new System.Drawing.Size(160, 17);
            this.chkPominZgodne.TabIndex = 1;
            this.chkPominZgodne.Text = "[Export_CSV_SkipMatching]";
            this.chkPominZgodne.UseVisualStyleBackColor = true;
            // 
            // chkPominBraki
            // 
            this.chkPominBraki.AutoSize = true;
            this.chkPominBraki.Location = new System.Drawing.Point(3, 53);
            this.chkPominBraki.Name = "chkPominBraki";
            this.chkPominBraki.Size = new System.Drawing.Size(151, 17);
            this.chkPominBraki.TabIndex = 2;
            this.chkPominBraki.Text = "[Export_CSV_SkipMissing]";
            this.chkPominBraki.UseVisualStyleBackColor = true;
            // 
            // chkPominNadmiar
            // 
            this.chkPominNadmiar.AutoSize = true;
            this.chkPominNadmiar.Location = new System.Drawing.Point(3, 76);
            this.chkPominNadmiar.Name = "chkPominNadmiar";
            this.chkPominNadmiar.Size = new System.Drawing.Size(134, 17);
            this.chkPominNadmiar.TabIndex = 3;
            this.chkPominNadmiar.Text = "Export_CSV_SkipExtra";
            this.chkPominNadmiar.UseVisualStyleBackColor = true;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new System.Drawing.Point(3, 54);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(129, 34);
            this.lblDestination.TabIndex = 6;
            this.lblDestination.Text = "[Export_CSV_Destination]";
            this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPlik
            // 
            this.txtPlik.FileName = "";
            this.txtPlik.FilterExtension = "*.csv";
            this.txtPlik.FilterName = "Pliki tekstowe";
            this.txtPlik.Location = new System.Drawing.Point(138, 57);
            this.txtPlik.Mode = Dorvetec.GUI.ModeEnum.Save;
            this.txtPlik.Name = "txtPlik";
            this.txtPlik.Size = new System.Drawing.Size(195, 28);
            this.txtPlik.TabIndex = 6;
            // 
            // lblSeparator
            // 
            this.lblSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.Location = new System.Drawing.Point(3, 0);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(122, 27);
            this.lblSeparator.TabIndex = 8;
            this.lblSeparator.Text = "[Export_CSV_Separator]";
            this.lblSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSeparator
            // 
            this.cbSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeparator.FormattingEnabled = true;
            this.cbSeparator.Items.AddRange(new object[] {
            "Średnik",
            "Przecinek",
            "Tabulator",
            "Pionowa kreska"});
            this.cbSeparator.Location = new System.Drawing.Point(138, 3);
            this.cbSeparator.Name = "cbSeparator";
            this.cbSeparator.Size = new System.Drawing.Size(121, 21);
            this.cbSeparator.TabIndex = 4;
            // 
            // lblEncoding
            // 
            this.lblEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.Location = new System.Drawing.Point(3, 27);
            this.lblEncoding.Name = "lblEncoding";
            this.lblEncoding.Size = new System.Drawing.Size(121, 27);
            this.lblEncoding.TabIndex = 9;
            this.lblEncoding.Text = "[Export_CSV_Encoding]";
            this.lblEncoding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbKodowanie
            // 
            this.cbKodowanie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKodowanie.FormattingEnabled = true;
            this.cbKodowanie.Items.AddRange(new object[] {
            "CP 1250",
            "CP 852",
            "UTF8",
            "ASCII"});
            this.cbKodowanie.Location = new System.Drawing.Point(138, 30);
            this.cbKodowanie.Name = "cbKodowanie";
            this.cbKodowanie.Size = new System.Drawing.Size(121, 21);
            this.cbKodowanie.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.chkStatus);
            this.flowLayoutPanel1.Controls.Add(this.cbStatus);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(279, 27);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel2.Controls.Add(this.chkPominZgodne);
            this.flowLayoutPanel2.Controls.Add(this.chkPominBraki);
            this.flowLayoutPanel2.Controls.Add(this.chkPominNadmiar);
            this.flowLayoutPanel2.Controls.Add(this.tableLayoutPanel1);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(437, 237);
            this.flowLayoutPanel2.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblSeparator, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEncoding, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPlik, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbKodowanie, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDestination, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbSeparator, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 96);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(336, 88);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // PanelCSV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelCSV";
            this.OpisEkranu = "[Export_CSV_Description]";
            this.Size = new System.Drawing.Size(443, 337);
            this.TytulEkranu = "[Export_Title]";
            this.pnlContent.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CheckBox chkPominNadmiar;
        private System.Windows.Forms.CheckBox chkPominBraki;
        private System.Windows.Forms.CheckBox chkPominZgodne;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.CheckBox chkStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label lblDestination;
        private Dorvetec.GUI.FileChooser txtPlik;
        private System.Windows.Forms.ComboBox cbSeparator;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.ComboBox cbKodowanie;
        private System.Windows.Forms.Label lblEncoding;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
