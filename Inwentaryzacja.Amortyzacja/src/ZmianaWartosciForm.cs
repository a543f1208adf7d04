using System;
using Dorvetec.GUI;

namespace Inwentaryzacja.Amortyzacja
{
    /// <summary>
    /// Edits a value change of an asset: its date, signed amount and kind (see RodzajZmiany).
    /// </summary>
    public class ZmianaWartosciForm : RecEdit<ZmianaWartosci>
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lblDataZmiany;
        protected System.Windows.Forms.DateTimePicker dtDataZmiany;
        protected System.Windows.Forms.Label lblZmiana;
        protected System.Windows.Forms.TextBox txtZmiana;
        protected System.Windows.Forms.Label lblRodzajZmiany;
        protected System.Windows.Forms.ComboBox cbRodzajZmiany;

        public ZmianaWartosciForm()
        {
            InitializeComponent();
            this.cbRodzajZmiany.DataSource = Enum.GetValues(typeof(RodzajZmiany));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblDataZmiany = new System.Windows.Forms.Label();
            this.dtDataZmiany = new System.Windows.Forms.DateTimePicker();
            this.lblZmiana = new System.Windows.Forms.Label();
            this.txtZmiana = new System.Windows.Forms.TextBox();
            this.lblRodzajZmiany = new System.Windows.Forms.Label();
            this.cbRodzajZmiany = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataZmiany
            // 
            this.lblDataZmiany.Location = new System.Drawing.Point(9, 12);
            this.lblDataZmiany.Name = "lblDataZmiany";
            this.lblDataZmiany.Size = new System.Drawing.Size(120, 23);
            this.lblDataZmiany.TabIndex = 10003;
            this.lblDataZmiany.Text = "Data zmiany";
            this.lblDataZmiany.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtDataZmiany
            // 
            this.dtDataZmiany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
            this.dtDataZmiany.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.source, "DataZmiany", true));
            this.dtDataZmiany.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataZmiany.Location = new System.Drawing.Point(135, 9);
            this.dtDataZmiany.Name = "dtDataZmiany";
            this.dtDataZmiany.Size = new System.Drawing.Size(225, 20);
            this.dtDataZmiany.TabIndex = 0;
            // 
            // lblZmiana
            // 
            this.lblZmiana.Location = new System.Drawing.Point(9, 38);
            this.lblZmiana.Name = "lblZmiana";
            this.lblZmiana.Size = new System.Drawing.Size(120, 23);
            this.lblZmiana.TabIndex = 10005;
            this.lblZmiana.Text = "Kwota";
            this.lblZmiana.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtZmiana
            // 
            this.txtZmiana.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
            this.txtZmiana.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Zmiana", true));
            this.txtZmiana.Location = new System.Drawing.Point(135, 35);
            this.txtZmiana.Name = "txtZmiana";
            this.txtZmiana.Size = new System.Drawing.Size(225, 20);
            this.txtZmiana.TabIndex = 1;
            // 
            // lblRodzajZmiany
            // 
            this.lblRodzajZmiany.Location = new System.Drawing.Point(9, 64);
            this.lblRodzajZmiany.Name = "lblRodzajZmiany";
            this.lblRodzajZmiany.Size = new System.Drawing.Size(120, 23);
            this.lblRodzajZmiany.TabIndex = 10007;
            this.lblRodzajZmiany.Text = "Rodzaj zmiany";
            this.lblRodzajZmiany.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbRodzajZmiany
            // 
            this.cbRodzajZmiany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
            this.cbRodzajZmiany.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "RodzajZmiany", true));
            this.cbRodzajZmiany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRodzajZmiany.Location = new System.Drawing.Point(135, 61);
            this.cbRodzajZmiany.Name = "cbRodzajZmiany";
            this.cbRodzajZmiany.Size = new System.Drawing.Size(225, 21);
            this.cbRodzajZmiany.TabIndex = 2;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(93, 99);
            this.btnAnuluj.TabIndex = 10001;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 99);
            this.btnOk.TabIndex = 10000;
            // 
            // ZmianaWartosciForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 134);
            this.Controls.Add(this.lblDataZmiany);
            this.Controls.Add(this.dtDataZmiany);
            this.Controls.Add(this.lblZmiana);
            this.Controls.Add(this.txtZmiana);
            this.Controls.Add(this.lblRodzajZmiany);
            this.Controls.Add(this.cbRodzajZmiany);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZmianaWartosciForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zmiana wartości";
            this.Controls.SetChildIndex(this.dtDataZmiany, 0);
            this.Controls.SetChildIndex(this.lblDataZmiany, 0);
            this.Controls.SetChildIndex(this.txtZmiana, 0);
            this.Controls.SetChildIndex(this.lblZmiana, 0);
            this.Controls.SetChildIndex(this.cbRodzajZmiany, 0);
            this.Controls.SetChildIndex(this.lblRodzajZmiany, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnAnuluj, 0);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
