using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja.Kontrolki
{
    /// <summary>
    /// Asks for the year of the depreciation table and whether only the assets selected in the
    /// register are printed.
    /// </summary>
    public class TabelaAmortyzacjiForm : BrandedForm
    {
        private System.ComponentModel.IContainer components = null;
        protected Label lblRok;
        public NumericUpDown Rok;
        public CheckBox Zaznaczone;
        protected Button btnOk;
        protected Button btnAnuluj;

        public TabelaAmortyzacjiForm()
        {
            InitializeComponent();
            btnOk.Text = DorvetecLocale.Current.Common_Ok;
            btnAnuluj.Text = DorvetecLocale.Current.Common_Cancel;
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
            this.lblRok = new System.Windows.Forms.Label();
            this.Rok = new System.Windows.Forms.NumericUpDown();
            this.Zaznaczone = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Rok)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRok
            // 
            this.lblRok.Location = new System.Drawing.Point(12, 12);
            this.lblRok.Name = "lblRok";
            this.lblRok.Size = new System.Drawing.Size(60, 23);
            this.lblRok.TabIndex = 4;
            this.lblRok.Text = "Rok";
            this.lblRok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Rok
            // 
            this.Rok.Location = new System.Drawing.Point(78, 14);
            this.Rok.Maximum = new decimal(new int[] { 2999, 0, 0, 0 });
            this.Rok.Minimum = new decimal(new int[] { 1900, 0, 0, 0 });
            this.Rok.Name = "Rok";
            this.Rok.Size = new System.Drawing.Size(70, 20);
            this.Rok.TabIndex = 0;
            this.Rok.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // Zaznaczone
            // 
            this.Zaznaczone.AutoSize = true;
            this.Zaznaczone.Location = new System.Drawing.Point(78, 42);
            this.Zaznaczone.Name = "Zaznaczone";
            this.Zaznaczone.Size = new System.Drawing.Size(150, 17);
            this.Zaznaczone.TabIndex = 1;
            this.Zaznaczone.Text = "Tylko zaznaczone środki";
            this.Zaznaczone.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(12, 76);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(93, 76);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // TabelaAmortyzacjiForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(244, 111);
            this.Controls.Add(this.lblRok);
            this.Controls.Add(this.Rok);
            this.Controls.Add(this.Zaznaczone);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabelaAmortyzacjiForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tabela amortyzacji";
            ((System.ComponentModel.ISupportInitialize)(this.Rok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
