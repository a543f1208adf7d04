using System;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.Amortyzacja
{
    /// <summary>
    /// Month-end closing: stores in every depreciated asset the write-off of the chosen month
    /// (OstatniOdpis) and the depreciation to the end of that month (UmorzenieBiezace), the figures
    /// the asset register shows.
    /// </summary>
    public class ZamkniecieMiesiacaForm : BrandedForm
    {
        private System.ComponentModel.IContainer components = null;
        protected Label lblOpis;
        protected Label lblOkres;
        protected DateTimePicker dtOkres;
        protected Button btnOk;
        protected Button btnAnuluj;

        public ZamkniecieMiesiacaForm()
        {
            InitializeComponent();
            btnOk.Text = DorvetecLocale.Current.Common_Ok;
            btnAnuluj.Text = DorvetecLocale.Current.Common_Cancel;
            dtOkres.Value = DateTime.Today;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DateTime koniec = new DateTime(dtOkres.Value.Year, dtOkres.Value.Month, 1).AddMonths(1).AddDays(-1);

            using (Services.Get<IGUI>().StartMessage("Trwa zamykanie miesiąca."))
            using (Transaction t = Services.BeginTransaction())
            {
                IPersistence p = t.Get<IPersistence>();
                // The same assets as in the register: all branches, or only the current one.
                SrodekTrwaly[] srodki;
                if (Consts.Filia == null || (DorvetecEnv.IUser != null && DorvetecEnv.IUser.IsInRole("Kartoteka wszystkich filii")))
                    srodki = p.GetAll<SrodekTrwaly>();
                else
                    srodki = p.GetBy<SrodekTrwaly>("Filia", Consts.Filia);

                foreach (SrodekTrwaly st in srodki)
                {
                    if (!st.CzyAmortyzowany)
                        continue;
                    st.OstatniOdpis = st.UstalOdpis(p, koniec);
                    st.UmorzenieBiezace = st.UmorzeniePoczatkowe + st.UstalSumeOdpisowDo(koniec);
                    p.Update(st);
                }
                t.Commit();
            }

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
            this.lblOpis = new System.Windows.Forms.Label();
            this.lblOkres = new System.Windows.Forms.Label();
            this.dtOkres = new System.Windows.Forms.DateTimePicker();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblOpis
            // 
            this.lblOpis.Location = new System.Drawing.Point(12, 9);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(320, 42);
            this.lblOpis.TabIndex = 3;
            this.lblOpis.Text = "Zamknięcie miesiąca zapisuje w środkach amortyzowanych odpis wybranego miesiąca oraz umorzenie na jego koniec.";
            // 
            // lblOkres
            // 
            this.lblOkres.Location = new System.Drawing.Point(12, 60);
            this.lblOkres.Name = "lblOkres";
            this.lblOkres.Size = new System.Drawing.Size(100, 23);
            this.lblOkres.TabIndex = 4;
            this.lblOkres.Text = "Miesiąc";
            this.lblOkres.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtOkres
            // 
            this.dtOkres.CustomFormat = "MM.yyyy";
            this.dtOkres.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtOkres.Location = new System.Drawing.Point(118, 61);
            this.dtOkres.Name = "dtOkres";
            this.dtOkres.ShowUpDown = true;
            this.dtOkres.Size = new System.Drawing.Size(100, 20);
            this.dtOkres.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 98);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(93, 98);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // ZamkniecieMiesiacaForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(344, 133);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.lblOkres);
            this.Controls.Add(this.dtOkres);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZamkniecieMiesiacaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zamknięcie miesiąca";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
