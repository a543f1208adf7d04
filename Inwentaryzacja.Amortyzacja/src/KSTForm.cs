using Dorvetec.GUI;

namespace Inwentaryzacja.Amortyzacja
{
    /// <summary>
    /// Edits one entry of the fixed-asset classification (KŚT): code, name and yearly rate.
    /// </summary>
    public class KSTForm : RecEdit<KST>
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lblKod;
        protected System.Windows.Forms.TextBox txtKod;
        protected System.Windows.Forms.Label lblNazwa;
        protected System.Windows.Forms.TextBox txtNazwa;
        protected System.Windows.Forms.Label lblStawka;
        protected System.Windows.Forms.TextBox txtStawka;

        public KSTForm()
        {
            InitializeComponent();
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
            this.lblKod = new System.Windows.Forms.Label();
            this.txtKod = new System.Windows.Forms.TextBox();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblStawka = new System.Windows.Forms.Label();
            this.txtStawka = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKod
            // 
            this.lblKod.Location = new System.Drawing.Point(9, 12);
            this.lblKod.Name = "lblKod";
            this.lblKod.Size = new System.Drawing.Size(120, 23);
            this.lblKod.TabIndex = 10003;
            this.lblKod.Text = "Kod KŚT";
            this.lblKod.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtKod
            // 
            this.txtKod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
            this.txtKod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Kod", true));
            this.txtKod.Location = new System.Drawing.Point(135, 9);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(225, 20);
            this.txtKod.TabIndex = 0;
            // 
            // lblNazwa
            // 
            this.lblNazwa.Location = new System.Drawing.Point(9, 38);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(120, 23);
            this.lblNazwa.TabIndex = 10005;
            this.lblNazwa.Text = "Nazwa";
            this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNazwa
            // 
            this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
            this.txtNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Nazwa", true));
            this.txtNazwa.Location = new System.Drawing.Point(135, 35);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(225, 20);
            this.txtNazwa.TabIndex = 1;
            // 
            // lblStawka
            // 
            this.lblStawka.Location = new System.Drawing.Point(9, 64);
            this.lblStawka.Name = "lblStawka";
            this.lblStawka.Size = new System.Drawing.Size(120, 23);
            this.lblStawka.TabIndex = 10007;
            this.lblStawka.Text = "Stawka roczna (%)";
            this.lblStawka.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtStawka
            // 
            this.txtStawka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
            this.txtStawka.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Stawka", true));
            this.txtStawka.Location = new System.Drawing.Point(135, 61);
            this.txtStawka.Name = "txtStawka";
            this.txtStawka.Size = new System.Drawing.Size(225, 20);
            this.txtStawka.TabIndex = 2;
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
            // KSTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 134);
            this.Controls.Add(this.lblKod);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.lblStawka);
            this.Controls.Add(this.txtStawka);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KSTForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Klasyfikacja środków trwałych";
            this.Controls.SetChildIndex(this.txtKod, 0);
            this.Controls.SetChildIndex(this.lblKod, 0);
            this.Controls.SetChildIndex(this.txtNazwa, 0);
            this.Controls.SetChildIndex(this.lblNazwa, 0);
            this.Controls.SetChildIndex(this.txtStawka, 0);
            this.Controls.SetChildIndex(this.lblStawka, 0);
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
