using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Wypozyczenia
{
    /// <summary>
    /// Registers returns: scanned codes are listed with their borrower and due date; accepting
    /// clears the loan and writes the history.
    /// </summary>
    public class Zwrot : UserControl
    {
        private IContainer components = null;
        protected Label lblTytul;
        protected HorizontalEtch horizontalEtch1;
        protected Label lblOpis;
        protected Label lblKod;
        protected TextBox txtKod;
        protected ListView lvPozycje;
        protected ColumnHeader colKod;
        protected ColumnHeader colNazwa;
        protected ColumnHeader colOsoba;
        protected ColumnHeader colTermin;
        protected Button btnUsun;
        protected Button btnZwrot;

        public Zwrot()
        {
            InitializeComponent();
            ActiveControl = txtKod;
        }

        private void txtKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            e.Handled = true;

            var kod = txtKod.Text.Trim();
            txtKod.Text = "";
            if (kod.Length == 0) return;

            var item = new DataItem { Kod = kod };
            using (var p = Services.Get<IPersistence>())
            {
                var srodek = p.GetFirstBy<SrodekTrwaly>("Kod", kod);
                if (srodek != null && (Consts.Filia == null || Consts.Filia == srodek.Filia) && srodek.Osoba != null)
                {
                    // One row per returned unit: a code cannot be listed more times than units lent.
                    int naLiscie = 0;
                    foreach (ListViewItem li in lvPozycje.Items)
                    {
                        if (((DataItem)li.Tag).ID == srodek.ID) naLiscie++;
                    }
                    if (naLiscie >= Math.Max(srodek.IloscWypozyczona, 1))
                    {
                        throw new ApplicationWarning("Wszystkie wypożyczone sztuki tego środka są już na liście.");
                    }
                    item.ID = srodek.ID;
                    item.Nazwa = srodek.Nazwa;
                    item.Osoba = srodek.Osoba;
                    item.Termin = srodek.TerminWypozyczenia;
                }
                else
                {
                    item.CzyNierozpoznane = true;
                    item.Nazwa = srodek == null ? "Kod nie został rozpoznany." : "Środek nie jest wypożyczony.";
                }
            }

            var wiersz = new ListViewItem(new[] { item.Kod, item.Nazwa, Convert.ToString(item.Osoba), item.Termin.HasValue ? item.Termin.Value.ToString("yyyy-MM-dd") : "" });
            wiersz.Tag = item;
            if (item.CzyNierozpoznane) wiersz.ForeColor = System.Drawing.Color.Red;
            else if (item.Termin.HasValue && item.Termin.Value < DateTime.Now) wiersz.ForeColor = System.Drawing.Color.Blue;
            lvPozycje.Items.Insert(0, wiersz);
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in lvPozycje.SelectedItems)
            {
                lvPozycje.Items.Remove(li);
            }
        }

        private void btnZwrot_Click(object sender, EventArgs e)
        {
            var zwroty = new Dictionary<long, int>();
            foreach (ListViewItem li in lvPozycje.Items)
            {
                var item = (DataItem)li.Tag;
                if (item.CzyNierozpoznane) continue;
                zwroty[item.ID] = zwroty.ContainsKey(item.ID) ? zwroty[item.ID] + 1 : 1;
            }
            if (zwroty.Count == 0)
            {
                throw new ApplicationWarning("Należy zeskanować kody zwracanych środków.");
            }

            using (var trans = Services.BeginTransaction())
            using (var progress = Services.Get<IGUI>().StartProgressBar("Zwrot", zwroty.Count))
            {
                var p = trans.Get<IPersistence>();
                foreach (var zwrot in zwroty)
                {
                    var srodek = p.GetById<SrodekTrwaly>(zwrot.Key);
                    srodek.ZapiszZmiane(p, "Zwrot", Expanders.NN(srodek.Osoba).ToString(), "");

                    srodek.IloscWypozyczona = Math.Max(0, srodek.IloscWypozyczona - zwrot.Value);
                    // The loan ends when the last lent unit comes back: the borrower and due date
                    // are cleared and the asset is active again.
                    if (srodek.IloscWypozyczona == 0)
                    {
                        srodek.Osoba = null;
                        srodek.TerminWypozyczenia = null;
                        if (srodek.Stan == STStan.Przekazany) srodek.Stan = STStan.Aktywny;
                    }
                    p.Update(srodek);
                    progress.Inc();
                }
                trans.Commit();
            }

            lvPozycje.Items.Clear();
            InwentaryzacjaSidebar.PokazPrzekazane();
        }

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
            this.lblTytul = new System.Windows.Forms.Label();
            this.horizontalEtch1 = new Dorvetec.GUI.HorizontalEtch();
            this.lblOpis = new System.Windows.Forms.Label();
            this.lblKod = new System.Windows.Forms.Label();
            this.txtKod = new System.Windows.Forms.TextBox();
            this.lvPozycje = new System.Windows.Forms.ListView();
            this.colKod = new System.Windows.Forms.ColumnHeader();
            this.colNazwa = new System.Windows.Forms.ColumnHeader();
            this.colOsoba = new System.Windows.Forms.ColumnHeader();
            this.colTermin = new System.Windows.Forms.ColumnHeader();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnZwrot = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTytul
            // 
            this.lblTytul.AutoSize = true;
            this.lblTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTytul.Location = new System.Drawing.Point(3, 0);
            this.lblTytul.Name = "lblTytul";
            this.lblTytul.TabIndex = 0;
            this.lblTytul.Text = "Rejestrowanie zwrotu";
            // 
            // horizontalEtch1
            // 
            this.horizontalEtch1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalEtch1.Location = new System.Drawing.Point(3, 23);
            this.horizontalEtch1.MaximumSize = new System.Drawing.Size(60000, 2);
            this.horizontalEtch1.Name = "horizontalEtch1";
            this.horizontalEtch1.Size = new System.Drawing.Size(565, 2);
            this.horizontalEtch1.TabIndex = 1;
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpis.Location = new System.Drawing.Point(4, 28);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(564, 44);
            this.lblOpis.TabIndex = 2;
            this.lblOpis.Text = "Zeskanuj kody zwracanych środków (lub wpisz kod i naciśnij Enter). Lista pokazuje osobę wypożyczającą i termin zwrotu. Kliknij \"Zwróć\", aby zarejestrować zwrot.";
            // 
            // lblKod
            // 
            this.lblKod.Location = new System.Drawing.Point(4, 78);
            this.lblKod.Name = "lblKod";
            this.lblKod.Size = new System.Drawing.Size(120, 20);
            this.lblKod.TabIndex = 3;
            this.lblKod.Text = "Skanowanie kodów";
            this.lblKod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKod
            // 
            this.txtKod.Location = new System.Drawing.Point(130, 78);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(200, 20);
            this.txtKod.TabIndex = 4;
            this.txtKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKod_KeyPress);
            // 
            // lvPozycje
            // 
            this.lvPozycje.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPozycje.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colKod,
            this.colNazwa,
            this.colOsoba,
            this.colTermin});
            this.lvPozycje.FullRowSelect = true;
            this.lvPozycje.Location = new System.Drawing.Point(4, 104);
            this.lvPozycje.Name = "lvPozycje";
            this.lvPozycje.Size = new System.Drawing.Size(564, 220);
            this.lvPozycje.TabIndex = 5;
            this.lvPozycje.View = System.Windows.Forms.View.Details;
            // 
            // colKod
            // 
            this.colKod.Text = "Kod";
            this.colKod.Width = 110;
            // 
            // colNazwa
            // 
            this.colNazwa.Text = "Nazwa";
            this.colNazwa.Width = 200;
            // 
            // colOsoba
            // 
            this.colOsoba.Text = "Wypożyczający";
            this.colOsoba.Width = 150;
            // 
            // colTermin
            // 
            this.colTermin.Text = "Termin zwrotu";
            this.colTermin.Width = 90;
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUsun.Location = new System.Drawing.Point(4, 330);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(90, 23);
            this.btnUsun.TabIndex = 6;
            this.btnUsun.Text = "Usuń z listy";
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnZwrot
            // 
            this.btnZwrot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZwrot.Location = new System.Drawing.Point(478, 330);
            this.btnZwrot.Name = "btnZwrot";
            this.btnZwrot.Size = new System.Drawing.Size(90, 23);
            this.btnZwrot.TabIndex = 7;
            this.btnZwrot.Text = "Zwróć";
            this.btnZwrot.Click += new System.EventHandler(this.btnZwrot_Click);
            // 
            // Zwrot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTytul);
            this.Controls.Add(this.horizontalEtch1);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.lblKod);
            this.Controls.Add(this.txtKod);
            this.Controls.Add(this.lvPozycje);
            this.Controls.Add(this.btnUsun);
            this.Controls.Add(this.btnZwrot);
            this.Name = "Zwrot";
            this.Size = new System.Drawing.Size(571, 358);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
