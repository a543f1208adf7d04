using System;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
    /// <summary>
    /// Asks for a date range and shows the asset register valued as of its end: assets accepted by
    /// DoDnia and not liquidated before OdDnia (see SrodekTrwalyBrowser.LoadData).
    /// </summary>
    public class KartotekaWgDatForm : BrandedForm
    {
        private System.ComponentModel.IContainer components = null;
        protected Label lblOdDnia;
        protected Label lblDoDnia;
        protected DateTimePicker dtOdDnia;
        protected DateTimePicker dtDoDnia;
        protected Button btnOk;
        protected Button btnAnuluj;

        public KartotekaWgDatForm()
        {
            InitializeComponent();
            btnOk.Text = DorvetecLocale.Current.Common_Ok;
            btnAnuluj.Text = DorvetecLocale.Current.Common_Cancel;
            dtOdDnia.Value = new DateTime(DateTime.Today.Year, 1, 1);
            dtDoDnia.Value = DateTime.Today;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dtDoDnia.Value.Date < dtOdDnia.Value.Date)
            {
                Services.Get<IGUI>().MessageBox("Data końcowa nie może być wcześniejsza niż początkowa.", MessageBoxIcon.Warning);
                return;
            }

            SrodekTrwalyBrowser browser = ServicesHelper.Create<SrodekTrwalyBrowser>();
            browser.OdDnia = dtOdDnia.Value.Date;
            browser.DoDnia = dtDoDnia.Value.Date;
            Services.Get<IGUI>().Content = browser;
            DialogResult = DialogResult.OK;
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
            this.lblOdDnia = new System.Windows.Forms.Label();
            this.lblDoDnia = new System.Windows.Forms.Label();
            this.dtOdDnia = new System.Windows.Forms.DateTimePicker();
            this.dtDoDnia = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOdDnia
            // 
            this.lblOdDnia.Location = new System.Drawing.Point(12, 12);
            this.lblOdDnia.Name = "lblOdDnia";
            this.lblOdDnia.Size = new System.Drawing.Size(80, 23);
            this.lblOdDnia.TabIndex = 4;
            this.lblOdDnia.Text = "Od dnia";
            this.lblOdDnia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDoDnia
            // 
            this.lblDoDnia.Location = new System.Drawing.Point(12, 38);
            this.lblDoDnia.Name = "lblDoDnia";
            this.lblDoDnia.Size = new System.Drawing.Size(80, 23);
            this.lblDoDnia.TabIndex = 5;
            this.lblDoDnia.Text = "Do dnia";
            this.lblDoDnia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtOdDnia
            // 
            this.dtOdDnia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOdDnia.Location = new System.Drawing.Point(98, 13);
            this.dtOdDnia.Name = "dtOdDnia";
            this.dtOdDnia.Size = new System.Drawing.Size(110, 20);
            this.dtOdDnia.TabIndex = 0;
            // 
            // dtDoDnia
            // 
            this.dtDoDnia.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDoDnia.Location = new System.Drawing.Point(98, 39);
            this.dtDoDnia.Name = "dtDoDnia";
            this.dtDoDnia.Size = new System.Drawing.Size(110, 20);
            this.dtDoDnia.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 76);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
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
            // KartotekaWgDatForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(224, 111);
            this.Controls.Add(this.lblOdDnia);
            this.Controls.Add(this.lblDoDnia);
            this.Controls.Add(this.dtOdDnia);
            this.Controls.Add(this.dtDoDnia);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KartotekaWgDatForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kartoteka wg dat";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
