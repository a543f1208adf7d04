using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Inwentaryzacja.UI.Audyt;

namespace Inwentaryzacja.UI
{
    /// <summary>
    /// Asset card: basic data with autonumbering and name hints, custom fields, description,
    /// readings, change history, set members, files and approvals of one SrodekTrwaly.
    /// </summary>
    public class SrodekTrwalyForm : SrodekTrwalyFormBase
    {
        private IContainer components = null;

        #region Controls
        protected TabControl tabControl1;
        protected TabPage tpPodstawowe;
        protected TabPage tpDodatkowe;
        protected TabPage tpOpis;
        protected TabPage tpOdczyty;
        protected TabPage tpHistoria;
        protected TabPage tpZestaw;
        protected TabPage tpPliki;
        protected TabPage tpAkceptacje;
        protected RichTextBox rtbOpis;
        protected SrodekTrwalyZmianaBrowser srodekTrwalyZmianaBrowser1;
        protected AkceptacjaSrodkaBrowser akceptacjaSrodkaBrowser1;
        protected SrodekTrwalyBrowser srodekTrwalyBrowser1;
        protected Label lblKod;
        protected TextBox txtKod;
        protected CheckBox chkAutonumeracja;
        protected Label lblNumerInwentarzowy;
        protected TextBox txtNumerInwentarzowy;
        protected Label lblNazwa;
        protected TextBox txtNazwa;
        protected Label lblRodzaj;
        protected ComboBox cbRodzaj;
        protected Label lblStan;
        protected ComboBox cbStan;
        protected Label lblIlosc;
        protected TextBox txtIlosc;
        protected Label lblWartosc;
        protected TextBox txtWartosc;
        protected Label lblLokalizacja;
        protected ComboBox cbLokalizacja;
        protected Label lblOsoba;
        protected ComboBox cbOsoba;
        protected Label lblPrzeglad;
        protected NullableDateTimePicker ndtpPrzeglad;
        protected CheckBox chkEtykieta;
        protected CheckBox chkBlokada;
        protected TableLayoutPanel tlpWlasne;
        protected Label lblOdczytyOpis;
        protected Label lblIloscFaktyczna;
        protected TextBox txtIloscFaktyczna;
        protected Label lblOdczyt1;
        protected TextBox txtOdczyt1;
        protected Label lblOdczyt2;
        protected TextBox txtOdczyt2;
        protected Label lblOdczyt3;
        protected TextBox txtOdczyt3;
        protected Label lblOdczyt4;
        protected TextBox txtOdczyt4;
        protected Label lblOdczyt5;
        protected TextBox txtOdczyt5;
        protected Label lblZestaw;
        protected Label lblZestawNadrzedny;
        protected ListView lvPliki;
        protected ColumnHeader colPlikNazwa;
        protected ColumnHeader colPlikTyp;
        protected ColumnHeader colPlikRozmiar;
        protected ColumnHeader colPlikData;
        protected Button btnDodajPlik;
        protected Button btnOtworzPlik;
        protected Button btnUsunPlik;
        protected Button btnWydrukOT;
        protected Button btnWydrukLT;
        protected Button btnWydrukPT;
        protected Button btnWydrukWL;
        #endregion Controls

        private bool autonumeracja;

        public SrodekTrwalyForm()
        {
            InitializeComponent();

            if (DorvetecEnv.Design) return;

            Text = Locale.Current.Asset_Title;
            tpPodstawowe.Text = Locale.Current.Asset_Basic;
            tpDodatkowe.Text = Locale.Current.Asset_Custom;
            tpOpis.Text = Locale.Current.Asset_Description;
            tpOdczyty.Text = Locale.Current.Asset_Readings;
            tpHistoria.Text = Locale.Current.Asset_History;
            tpZestaw.Text = Locale.Current.Asset_Set;
            lblKod.Text = Locale.Current.Asset_Code;
            lblNumerInwentarzowy.Text = Locale.Current.Asset_Number;
            lblNazwa.Text = Locale.Current.Asset_Name;
            lblRodzaj.Text = Locale.Current.Asset_Kind;
            lblStan.Text = Locale.Current.Asset_State;
            lblIlosc.Text = Locale.Current.Asset_Quantity;
            lblWartosc.Text = Locale.Current.Asset_Value;
            lblLokalizacja.Text = Locale.Current.Asset_Location;
            chkEtykieta.Text = Locale.Current.Asset_Label_Printed;
            lblIloscFaktyczna.Text = Locale.Current.Asset_RealQuantity;
            lblOdczytyOpis.Text = Locale.Current.Asset_Reading_Hint;
            lblOdczyt1.Text = Locale.Current.Asset_Reading_1;
            lblOdczyt2.Text = Locale.Current.Asset_Reading_2;
            lblOdczyt3.Text = Locale.Current.Asset_Reading_3;
            lblOdczyt4.Text = Locale.Current.Asset_Reading_4;
            lblOdczyt5.Text = Locale.Current.Asset_Reading_5;

            // The stored states are shown with their display names.
            cbStan.DataSource = Enum.GetValues(typeof(STStan));
            cbStan.Format += delegate(object sender, ListControlConvertEventArgs e) { e.Value = SrodekTrwaly.StanConverter((STStan)e.ListItem); };
            if (Modules.Current.WlasneRodzaje)
            {
                cbRodzaj.DataBindings.Add(new Binding("SelectedItem", source, "RodzajWlasny", true));
            }
            else
            {
                cbRodzaj.DataSource = Enum.GetValues(typeof(STRodzaj));
                cbRodzaj.Format += delegate(object sender, ListControlConvertEventArgs e) { e.Value = SrodekTrwaly.RodzajConverter((STRodzaj)e.ListItem); };
                cbRodzaj.DataBindings.Add(new Binding("SelectedItem", source, "Rodzaj", true));
            }

            // Custom fields: labels come from the configuration, 9-16 only with the larger module.
            var param = InwentaryzacjaParams.Get;
            string[] etykiety = { param.Wlasne1, param.Wlasne2, param.Wlasne3, param.Wlasne4, param.Wlasne5, param.Wlasne6, param.Wlasne7, param.Wlasne8,
                param.Wlasne9, param.Wlasne10, param.Wlasne11, param.Wlasne12, param.Wlasne13, param.Wlasne14, param.Wlasne15, param.Wlasne16 };
            int ile = Modules.Current.Dodatkowe16 ? 16 : 8;
            tlpWlasne.RowCount = ile;
            for (int i = 0; i < ile; i++)
            {
                var lbl = new Label { Text = etykiety[i], Name = "lblWlasne" + (i + 1), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight };
                var txt = new TextBox { Name = "txtWlasne" + (i + 1), Dock = DockStyle.Fill };
                tlpWlasne.Controls.Add(lbl, 0, i);
                tlpWlasne.Controls.Add(txt, 1, i);
                // bound after it joins the form: on Mono a binding added before stays inactive
                txt.DataBindings.Add(new Binding("Text", source, "Wlasne" + (i + 1), true));
            }

            if (!Modules.Current.Odczyty5)
            {
                lblOdczyt4.Visible = txtOdczyt4.Visible = false;
                lblOdczyt5.Visible = txtOdczyt5.Visible = false;
            }
            lblOsoba.Visible = cbOsoba.Visible = Modules.Current.Osoby || Modules.Current.Wypozyczenia;
            lblPrzeglad.Visible = ndtpPrzeglad.Visible = Modules.Current.Naprawy;
            chkBlokada.Visible = Modules.Current.Wypozyczenia;
            btnWydrukOT.Visible = btnWydrukLT.Visible = btnWydrukPT.Visible = btnWydrukWL.Visible = Modules.Current.WydrukiRTF;
            lvPliki.Visible = btnDodajPlik.Visible = btnOtworzPlik.Visible = btnUsunPlik.Visible = Modules.Current.Pliki;
        }

        protected override void InstallVocs()
        {
            base.InstallVocs();
            Voc<Lokalizacja, LokalizacjaBrowser>.Install(cbLokalizacja, ParentTransaction);
            if (cbOsoba.Visible) Voc<Osoba, OsobaBrowser>.Install(cbOsoba, ParentTransaction);
            if (Modules.Current.WlasneRodzaje)
            {
                using (var p = Services.Get<IPersistence>(ParentTransaction))
                {
                    cbRodzaj.DataSource = p.GetAll<RodzajWlasny>();
                }
            }

            // Name hints: every distinct name already in the register.
            if (InwentaryzacjaParams.Get.SuflerNazw)
            {
                var nazwy = new AutoCompleteStringCollection();
                using (var p = Services.Get<IPersistence>(ParentTransaction))
                {
                    var znane = new Dictionary<string, bool>();
                    foreach (var st in p.GetAll<SrodekTrwaly>())
                    {
                        if (!String.IsNullOrEmpty(st.Nazwa) && !znane.ContainsKey(st.Nazwa))
                        {
                            znane[st.Nazwa] = true;
                            nazwy.Add(st.Nazwa);
                        }
                    }
                }
                txtNazwa.AutoCompleteCustomSource = nazwy;
                txtNazwa.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtNazwa.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            }
        }

        protected override void OnModelChanged(SrodekTrwaly previousRecord)
        {
            base.OnModelChanged(previousRecord);
            if (Record == null || DorvetecEnv.Design) return;

            if (Record.Transaction == null) Record.Transaction = ParentTransaction;

            srodekTrwalyZmianaBrowser1.Transaction = ParentTransaction;
            srodekTrwalyZmianaBrowser1.ParentRecord = Record;
            if (Modules.Current.AudytAkceptacje)
            {
                akceptacjaSrodkaBrowser1.Transaction = ParentTransaction;
                akceptacjaSrodkaBrowser1.ParentRecord = Record;
            }

            if (Record.CzyElement && Record.Zestaw != null)
            {
                lblZestaw.Text = Locale.Current.Asset_Set_Part;
                lblZestawNadrzedny.Text = Record.Zestaw.ToString();
            }
            else if (Record.CzyZestaw)
            {
                lblZestaw.Text = Locale.Current.Asset_Set_Main;
                if (srodekTrwalyBrowser1 == null && Modules.Current.Zestawy)
                {
                    srodekTrwalyBrowser1 = ServicesHelper.Create<SrodekTrwalyBrowser>();
                    srodekTrwalyBrowser1.Location = new Point(0, 30);
                    srodekTrwalyBrowser1.Size = new Size(tpZestaw.ClientSize.Width, tpZestaw.ClientSize.Height - 30);
                    srodekTrwalyBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    srodekTrwalyBrowser1.Transaction = ParentTransaction;
                    tpZestaw.Controls.Add(srodekTrwalyBrowser1);
                }
                if (srodekTrwalyBrowser1 != null) srodekTrwalyBrowser1.ParentRecord = Record;
            }
            else
            {
                lblZestaw.Text = Locale.Current.Asset_Set_None;
            }

            WczytajPliki();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode && Record != null)
            {
                // Pages of switched-off modules go on load, after subclasses have arranged theirs.
                if (!Modules.Current.Zestawy) tabControl1.TabPages.Remove(tpZestaw);
                if (!Modules.Current.Pliki && !Modules.Current.WydrukiRTF) tabControl1.TabPages.Remove(tpPliki);
                if (!Modules.Current.AudytAkceptacje) tabControl1.TabPages.Remove(tpAkceptacje);

                // Autonumbering is offered for new assets: the code is drawn from the sequence
                // only when the dialog is accepted, the label shows the number it will get.
                chkAutonumeracja.Visible = autonumeracja = InsertMode && InwentaryzacjaParams.Get.Numeracja;
                if (autonumeracja)
                {
                    chkAutonumeracja.Text = Locale.Current.Common_Autonumber.F(Record.SekwencjaWypelniona().PeekNextNumber());
                    chkAutonumeracja.Checked = String.IsNullOrEmpty(Record.Kod);
                }
            }
            base.OnLoad(e);
        }

        protected override void OnModelSave()
        {
            if (autonumeracja && chkAutonumeracja.Checked && String.IsNullOrEmpty(Record.Kod))
            {
                Record.Kod = Record.SekwencjaWypelniona().GetNextNumber();
            }
            base.OnModelSave();
        }

        private void chkAutonumeracja_CheckedChanged(object sender, EventArgs e)
        {
            txtKod.Enabled = !chkAutonumeracja.Checked;
        }

        #region Pliki
        private void WczytajPliki()
        {
            if (!Modules.Current.Pliki) return;
            lvPliki.Items.Clear();
            using (var p = Services.Get<IPersistence>(ParentTransaction))
            {
                foreach (var plik in p.GetBy<Plik>("SrodekTrwaly", Record))
                {
                    var item = new ListViewItem(new[] { plik.Nazwa, plik.Typ, plik.Rozmiar.ToString(), plik.DataUtworzenia.ToString("yyyy-MM-dd HH:mm") });
                    item.Tag = plik;
                    lvPliki.Items.Add(item);
                }
            }
        }

        private void btnDodajPlik_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                foreach (var nazwa in dlg.FileNames)
                {
                    Record.DodajPlik(nazwa, null);
                }
            }
            WczytajPliki();
        }

        private void btnOtworzPlik_Click(object sender, EventArgs e)
        {
            if (lvPliki.SelectedItems.Count == 0) return;
            var plik = (Plik)lvPliki.SelectedItems[0].Tag;
            using (var p = Services.Get<IPersistence>(ParentTransaction))
            {
                var pelny = p.GetById<Plik>(plik.ID);
                string nazwa = Path.Combine(Path.GetTempPath(), pelny.Nazwa + pelny.Typ);
                File.WriteAllBytes(nazwa, p.GetById<Zawartosc>(pelny.Zawartosc.ID).Bajty); // the content comes by ID only
                System.Diagnostics.Process.Start(nazwa);
            }
        }

        private void btnUsunPlik_Click(object sender, EventArgs e)
        {
            if (lvPliki.SelectedItems.Count == 0) return;
            using (var p = Services.Get<IPersistence>(ParentTransaction))
            {
                foreach (ListViewItem item in lvPliki.SelectedItems)
                {
                    p.Delete((Plik)item.Tag);
                }
            }
            WczytajPliki();
        }

        private void btnWydruk_Click(object sender, EventArgs e)
        {
            // Each document kind keeps its own RTF template path in the asset; a missing one is
            // asked for once and stored.
            string pole = (string)((Button)sender).Tag;
            string plik = (string)Record[pole];
            if (String.IsNullOrEmpty(plik) || !File.Exists(plik))
            {
                using (var dlg = new OpenFileDialog())
                {
                    dlg.Filter = "RTF (*.rtf)|*.rtf";
                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    plik = dlg.FileName;
                }
                Record[pole] = plik;
            }
            Record.Wydruk(plik);
        }
        #endregion Pliki

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpPodstawowe = new System.Windows.Forms.TabPage();
            this.tpDodatkowe = new System.Windows.Forms.TabPage();
            this.tpOpis = new System.Windows.Forms.TabPage();
            this.tpOdczyty = new System.Windows.Forms.TabPage();
            this.tpHistoria = new System.Windows.Forms.TabPage();
            this.tpZestaw = new System.Windows.Forms.TabPage();
            this.tpPliki = new System.Windows.Forms.TabPage();
            this.tpAkceptacje = new System.Windows.Forms.TabPage();
            this.rtbOpis = new System.Windows.Forms.RichTextBox();
            this.srodekTrwalyZmianaBrowser1 = new Inwentaryzacja.UI.SrodekTrwalyZmianaBrowser();
            this.akceptacjaSrodkaBrowser1 = new Inwentaryzacja.UI.Audyt.AkceptacjaSrodkaBrowser();
            this.lblKod = new System.Windows.Forms.Label();
            this.txtKod = new System.Windows.Forms.TextBox();
            this.chkAutonumeracja = new System.Windows.Forms.CheckBox();
            this.lblNumerInwentarzowy = new System.Windows.Forms.Label();
            this.txtNumerInwentarzowy = new System.Windows.Forms.TextBox();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblRodzaj = new System.Windows.Forms.Label();
            this.cbRodzaj = new System.Windows.Forms.ComboBox();
            this.lblStan = new System.Windows.Forms.Label();
            this.cbStan = new System.Windows.Forms.ComboBox();
            this.lblIlosc = new System.Windows.Forms.Label();
            this.txtIlosc = new System.Windows.Forms.TextBox();
            this.lblWartosc = new System.Windows.Forms.Label();
            this.txtWartosc = new System.Windows.Forms.TextBox();
            this.lblLokalizacja = new System.Windows.Forms.Label();
            this.cbLokalizacja = new System.Windows.Forms.ComboBox();
            this.lblOsoba = new System.Windows.Forms.Label();
            this.cbOsoba = new System.Windows.Forms.ComboBox();
            this.lblPrzeglad = new System.Windows.Forms.Label();
            this.ndtpPrzeglad = new Dorvetec.GUI.NullableDateTimePicker();
            this.chkEtykieta = new System.Windows.Forms.CheckBox();
            this.chkBlokada = new System.Windows.Forms.CheckBox();
            this.tlpWlasne = new System.Windows.Forms.TableLayoutPanel();
            this.lblOdczytyOpis = new System.Windows.Forms.Label();
            this.lblIloscFaktyczna = new System.Windows.Forms.Label();
            this.txtIloscFaktyczna = new System.Windows.Forms.TextBox();
            this.lblOdczyt1 = new System.Windows.Forms.Label();
            this.txtOdczyt1 = new System.Windows.Forms.TextBox();
            this.lblOdczyt2 = new System.Windows.Forms.Label();
            this.txtOdczyt2 = new System.Windows.Forms.TextBox();
            this.lblOdczyt3 = new System.Windows.Forms.Label();
            this.txtOdczyt3 = new System.Windows.Forms.TextBox();
            this.lblOdczyt4 = new System.Windows.Forms.Label();
            this.txtOdczyt4 = new System.Windows.Forms.TextBox();
            this.lblOdczyt5 = new System.Windows.Forms.Label();
            this.txtOdczyt5 = new System.Windows.Forms.TextBox();
            this.lblZestaw = new System.Windows.Forms.Label();
            this.lblZestawNadrzedny = new System.Windows.Forms.Label();
            this.lvPliki = new System.Windows.Forms.ListView();
            this.colPlikNazwa = new System.Windows.Forms.ColumnHeader();
            this.colPlikTyp = new System.Windows.Forms.ColumnHeader();
            this.colPlikRozmiar = new System.Windows.Forms.ColumnHeader();
            this.colPlikData = new System.Windows.Forms.ColumnHeader();
            this.btnDodajPlik = new System.Windows.Forms.Button();
            this.btnOtworzPlik = new System.Windows.Forms.Button();
            this.btnUsunPlik = new System.Windows.Forms.Button();
            this.btnWydrukOT = new System.Windows.Forms.Button();
            this.btnWydrukLT = new System.Windows.Forms.Button();
            this.btnWydrukPT = new System.Windows.Forms.Button();
            this.btnWydrukWL = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpPodstawowe.SuspendLayout();
            this.tpDodatkowe.SuspendLayout();
            this.tpOpis.SuspendLayout();
            this.tpOdczyty.SuspendLayout();
            this.tpHistoria.SuspendLayout();
            this.tpZestaw.SuspendLayout();
            this.tpPliki.SuspendLayout();
            this.tpAkceptacje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.source)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpPodstawowe);
            this.tabControl1.Controls.Add(this.tpOdczyty);
            this.tabControl1.Controls.Add(this.tpOpis);
            this.tabControl1.Controls.Add(this.tpDodatkowe);
            this.tabControl1.Controls.Add(this.tpHistoria);
            this.tabControl1.Controls.Add(this.tpZestaw);
            this.tabControl1.Controls.Add(this.tpPliki);
            this.tabControl1.Controls.Add(this.tpAkceptacje);
            this.tabControl1.Location = new System.Drawing.Point(12, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(674, 388);
            this.tabControl1.TabIndex = 0;
            // 
            // tpPodstawowe
            // 
            this.tpPodstawowe.Controls.Add(this.lblKod);
            this.tpPodstawowe.Controls.Add(this.txtKod);
            this.tpPodstawowe.Controls.Add(this.chkAutonumeracja);
            this.tpPodstawowe.Controls.Add(this.lblNumerInwentarzowy);
            this.tpPodstawowe.Controls.Add(this.txtNumerInwentarzowy);
            this.tpPodstawowe.Controls.Add(this.lblNazwa);
            this.tpPodstawowe.Controls.Add(this.txtNazwa);
            this.tpPodstawowe.Controls.Add(this.lblRodzaj);
            this.tpPodstawowe.Controls.Add(this.cbRodzaj);
            this.tpPodstawowe.Controls.Add(this.lblStan);
            this.tpPodstawowe.Controls.Add(this.cbStan);
            this.tpPodstawowe.Controls.Add(this.lblIlosc);
            this.tpPodstawowe.Controls.Add(this.txtIlosc);
            this.tpPodstawowe.Controls.Add(this.lblWartosc);
            this.tpPodstawowe.Controls.Add(this.txtWartosc);
            this.tpPodstawowe.Controls.Add(this.lblLokalizacja);
            this.tpPodstawowe.Controls.Add(this.cbLokalizacja);
            this.tpPodstawowe.Controls.Add(this.lblOsoba);
            this.tpPodstawowe.Controls.Add(this.cbOsoba);
            this.tpPodstawowe.Controls.Add(this.lblPrzeglad);
            this.tpPodstawowe.Controls.Add(this.ndtpPrzeglad);
            this.tpPodstawowe.Controls.Add(this.chkEtykieta);
            this.tpPodstawowe.Controls.Add(this.chkBlokada);
            this.tpPodstawowe.Location = new System.Drawing.Point(4, 22);
            this.tpPodstawowe.Name = "tpPodstawowe";
            this.tpPodstawowe.Padding = new System.Windows.Forms.Padding(3);
            this.tpPodstawowe.Size = new System.Drawing.Size(666, 362);
            this.tpPodstawowe.TabIndex = 0;
            this.tpPodstawowe.Text = "[Asset_Basic]";
            this.tpPodstawowe.UseVisualStyleBackColor = true;
            // 
            // lblKod
            // 
            this.lblKod.Location = new System.Drawing.Point(6, 12);
            this.lblKod.Name = "lblKod";
            this.lblKod.Size = new System.Drawing.Size(150, 20);
            this.lblKod.Text = "[Asset_Code]";
            this.lblKod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKod
            // 
            this.txtKod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Kod", true));
            this.txtKod.Location = new System.Drawing.Point(162, 12);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(200, 20);
            this.txtKod.TabIndex = 0;
            // 
            // chkAutonumeracja
            // 
            this.chkAutonumeracja.AutoSize = true;
            this.chkAutonumeracja.Location = new System.Drawing.Point(372, 14);
            this.chkAutonumeracja.Name = "chkAutonumeracja";
            this.chkAutonumeracja.TabIndex = 1;
            this.chkAutonumeracja.Text = "[Common_Autonumber]";
            this.chkAutonumeracja.Visible = false;
            this.chkAutonumeracja.CheckedChanged += new System.EventHandler(this.chkAutonumeracja_CheckedChanged);
            // 
            // lblNumerInwentarzowy
            // 
            this.lblNumerInwentarzowy.Location = new System.Drawing.Point(6, 38);
            this.lblNumerInwentarzowy.Name = "lblNumerInwentarzowy";
            this.lblNumerInwentarzowy.Size = new System.Drawing.Size(150, 20);
            this.lblNumerInwentarzowy.Text = "[Asset_Number]";
            this.lblNumerInwentarzowy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNumerInwentarzowy
            // 
            this.txtNumerInwentarzowy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "NumerInwentarzowy", true));
            this.txtNumerInwentarzowy.Location = new System.Drawing.Point(162, 38);
            this.txtNumerInwentarzowy.Name = "txtNumerInwentarzowy";
            this.txtNumerInwentarzowy.Size = new System.Drawing.Size(200, 20);
            this.txtNumerInwentarzowy.TabIndex = 2;
            // 
            // lblNazwa
            // 
            this.lblNazwa.Location = new System.Drawing.Point(6, 64);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(150, 20);
            this.lblNazwa.Text = "[Asset_Name]";
            this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNazwa
            // 
            this.txtNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNazwa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Nazwa", true));
            this.txtNazwa.Location = new System.Drawing.Point(162, 64);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(490, 20);
            this.txtNazwa.TabIndex = 3;
            // 
            // lblRodzaj
            // 
            this.lblRodzaj.Location = new System.Drawing.Point(6, 90);
            this.lblRodzaj.Name = "lblRodzaj";
            this.lblRodzaj.Size = new System.Drawing.Size(150, 20);
            this.lblRodzaj.Text = "[Asset_Kind]";
            this.lblRodzaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRodzaj
            // 
            this.cbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRodzaj.FormattingEnabled = true;
            this.cbRodzaj.Location = new System.Drawing.Point(162, 90);
            this.cbRodzaj.Name = "cbRodzaj";
            this.cbRodzaj.Size = new System.Drawing.Size(200, 21);
            this.cbRodzaj.TabIndex = 4;
            // 
            // lblStan
            // 
            this.lblStan.Location = new System.Drawing.Point(6, 117);
            this.lblStan.Name = "lblStan";
            this.lblStan.Size = new System.Drawing.Size(150, 20);
            this.lblStan.Text = "[Asset_State]";
            this.lblStan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStan
            // 
            this.cbStan.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "Stan", true));
            this.cbStan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStan.FormattingEnabled = true;
            this.cbStan.Location = new System.Drawing.Point(162, 117);
            this.cbStan.Name = "cbStan";
            this.cbStan.Size = new System.Drawing.Size(200, 21);
            this.cbStan.TabIndex = 5;
            // 
            // lblIlosc
            // 
            this.lblIlosc.Location = new System.Drawing.Point(6, 144);
            this.lblIlosc.Name = "lblIlosc";
            this.lblIlosc.Size = new System.Drawing.Size(150, 20);
            this.lblIlosc.Text = "[Asset_Quantity]";
            this.lblIlosc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIlosc
            // 
            this.txtIlosc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Ilosc", true));
            this.txtIlosc.Location = new System.Drawing.Point(162, 144);
            this.txtIlosc.Name = "txtIlosc";
            this.txtIlosc.Size = new System.Drawing.Size(100, 20);
            this.txtIlosc.TabIndex = 6;
            this.txtIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWartosc
            // 
            this.lblWartosc.Location = new System.Drawing.Point(6, 170);
            this.lblWartosc.Name = "lblWartosc";
            this.lblWartosc.Size = new System.Drawing.Size(150, 20);
            this.lblWartosc.Text = "[Asset_Value]";
            this.lblWartosc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWartosc
            // 
            this.txtWartosc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Wartosc", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            this.txtWartosc.Location = new System.Drawing.Point(162, 170);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.Size = new System.Drawing.Size(100, 20);
            this.txtWartosc.TabIndex = 7;
            this.txtWartosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLokalizacja
            // 
            this.lblLokalizacja.Location = new System.Drawing.Point(6, 196);
            this.lblLokalizacja.Name = "lblLokalizacja";
            this.lblLokalizacja.Size = new System.Drawing.Size(150, 20);
            this.lblLokalizacja.Text = "[Asset_Location]";
            this.lblLokalizacja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLokalizacja
            // 
            this.cbLokalizacja.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "Lokalizacja", true));
            this.cbLokalizacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLokalizacja.FormattingEnabled = true;
            this.cbLokalizacja.Location = new System.Drawing.Point(162, 196);
            this.cbLokalizacja.Name = "cbLokalizacja";
            this.cbLokalizacja.Size = new System.Drawing.Size(300, 21);
            this.cbLokalizacja.TabIndex = 8;
            // 
            // lblOsoba
            // 
            this.lblOsoba.Location = new System.Drawing.Point(6, 223);
            this.lblOsoba.Name = "lblOsoba";
            this.lblOsoba.Size = new System.Drawing.Size(150, 20);
            this.lblOsoba.Text = "Korzystający";
            this.lblOsoba.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbOsoba
            // 
            this.cbOsoba.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.source, "Osoba", true));
            this.cbOsoba.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOsoba.FormattingEnabled = true;
            this.cbOsoba.Location = new System.Drawing.Point(162, 223);
            this.cbOsoba.Name = "cbOsoba";
            this.cbOsoba.Size = new System.Drawing.Size(300, 21);
            this.cbOsoba.TabIndex = 9;
            // 
            // lblPrzeglad
            // 
            this.lblPrzeglad.Location = new System.Drawing.Point(6, 250);
            this.lblPrzeglad.Name = "lblPrzeglad";
            this.lblPrzeglad.Size = new System.Drawing.Size(150, 20);
            this.lblPrzeglad.Text = "Następny przegląd";
            this.lblPrzeglad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ndtpPrzeglad
            // 
            this.ndtpPrzeglad.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", this.source, "NastepnyPrzeglad", true));
            this.ndtpPrzeglad.Location = new System.Drawing.Point(162, 250);
            this.ndtpPrzeglad.Name = "ndtpPrzeglad";
            this.ndtpPrzeglad.Size = new System.Drawing.Size(200, 20);
            this.ndtpPrzeglad.TabIndex = 10;
            // 
            // chkEtykieta
            // 
            this.chkEtykieta.AutoSize = true;
            this.chkEtykieta.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "EtykietaWydrukowana", true));
            this.chkEtykieta.Location = new System.Drawing.Point(162, 278);
            this.chkEtykieta.Name = "chkEtykieta";
            this.chkEtykieta.TabIndex = 11;
            this.chkEtykieta.Text = "[Asset_Label_Printed]";
            // 
            // chkBlokada
            // 
            this.chkBlokada.AutoSize = true;
            this.chkBlokada.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.source, "CzyBlokadaWypozyczen", true));
            this.chkBlokada.Location = new System.Drawing.Point(162, 302);
            this.chkBlokada.Name = "chkBlokada";
            this.chkBlokada.TabIndex = 12;
            this.chkBlokada.Text = "Nie podlega wypożyczeniom";
            // 
            // tpDodatkowe
            // 
            this.tpDodatkowe.AutoScroll = true;
            this.tpDodatkowe.Controls.Add(this.tlpWlasne);
            this.tpDodatkowe.Location = new System.Drawing.Point(4, 22);
            this.tpDodatkowe.Name = "tpDodatkowe";
            this.tpDodatkowe.Padding = new System.Windows.Forms.Padding(3);
            this.tpDodatkowe.Size = new System.Drawing.Size(666, 362);
            this.tpDodatkowe.TabIndex = 3;
            this.tpDodatkowe.Text = "[Asset_Custom]";
            this.tpDodatkowe.UseVisualStyleBackColor = true;
            // 
            // tlpWlasne
            // 
            this.tlpWlasne.AutoSize = true;
            this.tlpWlasne.ColumnCount = 2;
            this.tlpWlasne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tlpWlasne.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWlasne.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpWlasne.Location = new System.Drawing.Point(3, 3);
            this.tlpWlasne.Name = "tlpWlasne";
            this.tlpWlasne.TabIndex = 0;
            // 
            // tpOpis
            // 
            this.tpOpis.Controls.Add(this.rtbOpis);
            this.tpOpis.Location = new System.Drawing.Point(4, 22);
            this.tpOpis.Name = "tpOpis";
            this.tpOpis.Size = new System.Drawing.Size(666, 362);
            this.tpOpis.TabIndex = 2;
            this.tpOpis.Text = "[Asset_Description]";
            this.tpOpis.UseVisualStyleBackColor = true;
            // 
            // rtbOpis
            // 
            this.rtbOpis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Opis", true));
            this.rtbOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOpis.Location = new System.Drawing.Point(0, 0);
            this.rtbOpis.Name = "rtbOpis";
            this.rtbOpis.Size = new System.Drawing.Size(666, 362);
            this.rtbOpis.TabIndex = 0;
            this.rtbOpis.Tag = "Opis";
            this.rtbOpis.Text = "";
            // 
            // tpOdczyty
            // 
            this.tpOdczyty.Controls.Add(this.lblOdczytyOpis);
            this.tpOdczyty.Controls.Add(this.lblIloscFaktyczna);
            this.tpOdczyty.Controls.Add(this.txtIloscFaktyczna);
            this.tpOdczyty.Controls.Add(this.lblOdczyt1);
            this.tpOdczyty.Controls.Add(this.txtOdczyt1);
            this.tpOdczyty.Controls.Add(this.lblOdczyt2);
            this.tpOdczyty.Controls.Add(this.txtOdczyt2);
            this.tpOdczyty.Controls.Add(this.lblOdczyt3);
            this.tpOdczyty.Controls.Add(this.txtOdczyt3);
            this.tpOdczyty.Controls.Add(this.lblOdczyt4);
            this.tpOdczyty.Controls.Add(this.txtOdczyt4);
            this.tpOdczyty.Controls.Add(this.lblOdczyt5);
            this.tpOdczyty.Controls.Add(this.txtOdczyt5);
            this.tpOdczyty.Location = new System.Drawing.Point(4, 22);
            this.tpOdczyty.Name = "tpOdczyty";
            this.tpOdczyty.Padding = new System.Windows.Forms.Padding(3);
            this.tpOdczyty.Size = new System.Drawing.Size(666, 362);
            this.tpOdczyty.TabIndex = 1;
            this.tpOdczyty.Text = "[Asset_Readings]";
            this.tpOdczyty.UseVisualStyleBackColor = true;
            // 
            // lblOdczytyOpis
            // 
            this.lblOdczytyOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOdczytyOpis.Location = new System.Drawing.Point(6, 8);
            this.lblOdczytyOpis.Name = "lblOdczytyOpis";
            this.lblOdczytyOpis.Size = new System.Drawing.Size(654, 44);
            this.lblOdczytyOpis.Text = "[Asset_Reading_Hint]";
            // 
            // lblIloscFaktyczna
            // 
            this.lblIloscFaktyczna.Location = new System.Drawing.Point(6, 60);
            this.lblIloscFaktyczna.Name = "lblIloscFaktyczna";
            this.lblIloscFaktyczna.Size = new System.Drawing.Size(150, 20);
            this.lblIloscFaktyczna.Text = "[Asset_RealQuantity]";
            this.lblIloscFaktyczna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIloscFaktyczna
            // 
            this.txtIloscFaktyczna.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "IloscFaktyczna", true));
            this.txtIloscFaktyczna.Location = new System.Drawing.Point(162, 60);
            this.txtIloscFaktyczna.Name = "txtIloscFaktyczna";
            this.txtIloscFaktyczna.Size = new System.Drawing.Size(100, 20);
            this.txtIloscFaktyczna.TabIndex = 0;
            this.txtIloscFaktyczna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOdczyt1
            // 
            this.lblOdczyt1.Location = new System.Drawing.Point(6, 90);
            this.lblOdczyt1.Name = "lblOdczyt1";
            this.lblOdczyt1.Size = new System.Drawing.Size(150, 20);
            this.lblOdczyt1.Text = "[Asset_Reading_1]";
            this.lblOdczyt1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdczyt1
            // 
            this.txtOdczyt1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Odczyt1", true));
            this.txtOdczyt1.Location = new System.Drawing.Point(162, 90);
            this.txtOdczyt1.Name = "txtOdczyt1";
            this.txtOdczyt1.Size = new System.Drawing.Size(100, 20);
            this.txtOdczyt1.TabIndex = 1;
            this.txtOdczyt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOdczyt2
            // 
            this.lblOdczyt2.Location = new System.Drawing.Point(6, 116);
            this.lblOdczyt2.Name = "lblOdczyt2";
            this.lblOdczyt2.Size = new System.Drawing.Size(150, 20);
            this.lblOdczyt2.Text = "[Asset_Reading_2]";
            this.lblOdczyt2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdczyt2
            // 
            this.txtOdczyt2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Odczyt2", true));
            this.txtOdczyt2.Location = new System.Drawing.Point(162, 116);
            this.txtOdczyt2.Name = "txtOdczyt2";
            this.txtOdczyt2.Size = new System.Drawing.Size(100, 20);
            this.txtOdczyt2.TabIndex = 2;
            this.txtOdczyt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOdczyt3
            // 
            this.lblOdczyt3.Location = new System.Drawing.Point(6, 142);
            this.lblOdczyt3.Name = "lblOdczyt3";
            this.lblOdczyt3.Size = new System.Drawing.Size(150, 20);
            this.lblOdczyt3.Text = "[Asset_Reading_3]";
            this.lblOdczyt3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdczyt3
            // 
            this.txtOdczyt3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Odczyt3", true));
            this.txtOdczyt3.Location = new System.Drawing.Point(162, 142);
            this.txtOdczyt3.Name = "txtOdczyt3";
            this.txtOdczyt3.Size = new System.Drawing.Size(100, 20);
            this.txtOdczyt3.TabIndex = 3;
            this.txtOdczyt3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOdczyt4
            // 
            this.lblOdczyt4.Location = new System.Drawing.Point(6, 168);
            this.lblOdczyt4.Name = "lblOdczyt4";
            this.lblOdczyt4.Size = new System.Drawing.Size(150, 20);
            this.lblOdczyt4.Text = "[Asset_Reading_4]";
            this.lblOdczyt4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdczyt4
            // 
            this.txtOdczyt4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Odczyt4", true));
            this.txtOdczyt4.Location = new System.Drawing.Point(162, 168);
            this.txtOdczyt4.Name = "txtOdczyt4";
            this.txtOdczyt4.Size = new System.Drawing.Size(100, 20);
            this.txtOdczyt4.TabIndex = 4;
            this.txtOdczyt4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOdczyt5
            // 
            this.lblOdczyt5.Location = new System.Drawing.Point(6, 194);
            this.lblOdczyt5.Name = "lblOdczyt5";
            this.lblOdczyt5.Size = new System.Drawing.Size(150, 20);
            this.lblOdczyt5.Text = "[Asset_Reading_5]";
            this.lblOdczyt5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdczyt5
            // 
            this.txtOdczyt5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.source, "Odczyt5", true));
            this.txtOdczyt5.Location = new System.Drawing.Point(162, 194);
            this.txtOdczyt5.Name = "txtOdczyt5";
            this.txtOdczyt5.Size = new System.Drawing.Size(100, 20);
            this.txtOdczyt5.TabIndex = 5;
            this.txtOdczyt5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tpHistoria
            // 
            this.tpHistoria.Controls.Add(this.srodekTrwalyZmianaBrowser1);
            this.tpHistoria.Location = new System.Drawing.Point(4, 22);
            this.tpHistoria.Name = "tpHistoria";
            this.tpHistoria.Size = new System.Drawing.Size(666, 362);
            this.tpHistoria.TabIndex = 4;
            this.tpHistoria.Text = "[Asset_History]";
            this.tpHistoria.UseVisualStyleBackColor = true;
            // 
            // srodekTrwalyZmianaBrowser1
            // 
            this.srodekTrwalyZmianaBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.srodekTrwalyZmianaBrowser1.Location = new System.Drawing.Point(0, 0);
            this.srodekTrwalyZmianaBrowser1.Name = "srodekTrwalyZmianaBrowser1";
            this.srodekTrwalyZmianaBrowser1.ReadOnly = true;
            this.srodekTrwalyZmianaBrowser1.Size = new System.Drawing.Size(666, 362);
            this.srodekTrwalyZmianaBrowser1.TabIndex = 0;
            // 
            // tpZestaw
            // 
            this.tpZestaw.Controls.Add(this.lblZestaw);
            this.tpZestaw.Controls.Add(this.lblZestawNadrzedny);
            this.tpZestaw.Location = new System.Drawing.Point(4, 22);
            this.tpZestaw.Name = "tpZestaw";
            this.tpZestaw.Size = new System.Drawing.Size(666, 362);
            this.tpZestaw.TabIndex = 5;
            this.tpZestaw.Text = "[Asset_Set]";
            this.tpZestaw.UseVisualStyleBackColor = true;
            // 
            // lblZestaw
            // 
            this.lblZestaw.AutoSize = true;
            this.lblZestaw.Location = new System.Drawing.Point(6, 8);
            this.lblZestaw.Name = "lblZestaw";
            this.lblZestaw.Text = "[Asset_Set_None]";
            // 
            // lblZestawNadrzedny
            // 
            this.lblZestawNadrzedny.AutoSize = true;
            this.lblZestawNadrzedny.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblZestawNadrzedny.Location = new System.Drawing.Point(6, 30);
            this.lblZestawNadrzedny.Name = "lblZestawNadrzedny";
            // 
            // tpPliki
            // 
            this.tpPliki.Controls.Add(this.lvPliki);
            this.tpPliki.Controls.Add(this.btnDodajPlik);
            this.tpPliki.Controls.Add(this.btnOtworzPlik);
            this.tpPliki.Controls.Add(this.btnUsunPlik);
            this.tpPliki.Controls.Add(this.btnWydrukOT);
            this.tpPliki.Controls.Add(this.btnWydrukLT);
            this.tpPliki.Controls.Add(this.btnWydrukPT);
            this.tpPliki.Controls.Add(this.btnWydrukWL);
            this.tpPliki.Location = new System.Drawing.Point(4, 22);
            this.tpPliki.Name = "tpPliki";
            this.tpPliki.Size = new System.Drawing.Size(666, 362);
            this.tpPliki.TabIndex = 6;
            this.tpPliki.Text = "Pliki";
            this.tpPliki.UseVisualStyleBackColor = true;
            // 
            // lvPliki
            // 
            this.lvPliki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPliki.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPlikNazwa,
            this.colPlikTyp,
            this.colPlikRozmiar,
            this.colPlikData});
            this.lvPliki.FullRowSelect = true;
            this.lvPliki.Location = new System.Drawing.Point(3, 3);
            this.lvPliki.Name = "lvPliki";
            this.lvPliki.Size = new System.Drawing.Size(660, 322);
            this.lvPliki.TabIndex = 0;
            this.lvPliki.View = System.Windows.Forms.View.Details;
            this.lvPliki.DoubleClick += new System.EventHandler(this.btnOtworzPlik_Click);
            // 
            // colPlikNazwa
            // 
            this.colPlikNazwa.Text = "Nazwa";
            this.colPlikNazwa.Width = 300;
            // 
            // colPlikTyp
            // 
            this.colPlikTyp.Text = "Typ";
            // 
            // colPlikRozmiar
            // 
            this.colPlikRozmiar.Text = "Rozmiar";
            this.colPlikRozmiar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPlikRozmiar.Width = 80;
            // 
            // colPlikData
            // 
            this.colPlikData.Text = "Data";
            this.colPlikData.Width = 120;
            // 
            // btnDodajPlik
            // 
            this.btnDodajPlik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDodajPlik.Location = new System.Drawing.Point(3, 331);
            this.btnDodajPlik.Name = "btnDodajPlik";
            this.btnDodajPlik.Size = new System.Drawing.Size(75, 23);
            this.btnDodajPlik.TabIndex = 1;
            this.btnDodajPlik.Text = "Dodaj";
            this.btnDodajPlik.Click += new System.EventHandler(this.btnDodajPlik_Click);
            // 
            // btnOtworzPlik
            // 
            this.btnOtworzPlik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOtworzPlik.Location = new System.Drawing.Point(84, 331);
            this.btnOtworzPlik.Name = "btnOtworzPlik";
            this.btnOtworzPlik.Size = new System.Drawing.Size(75, 23);
            this.btnOtworzPlik.TabIndex = 2;
            this.btnOtworzPlik.Text = "Otwórz";
            this.btnOtworzPlik.Click += new System.EventHandler(this.btnOtworzPlik_Click);
            // 
            // btnUsunPlik
            // 
            this.btnUsunPlik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUsunPlik.Location = new System.Drawing.Point(165, 331);
            this.btnUsunPlik.Name = "btnUsunPlik";
            this.btnUsunPlik.Size = new System.Drawing.Size(75, 23);
            this.btnUsunPlik.TabIndex = 3;
            this.btnUsunPlik.Text = "Usuń";
            this.btnUsunPlik.Click += new System.EventHandler(this.btnUsunPlik_Click);
            // 
            // btnWydrukOT
            // 
            this.btnWydrukOT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWydrukOT.Location = new System.Drawing.Point(408, 331);
            this.btnWydrukOT.Name = "btnWydrukOT";
            this.btnWydrukOT.Size = new System.Drawing.Size(60, 23);
            this.btnWydrukOT.TabIndex = 4;
            this.btnWydrukOT.Tag = "WydrukOT";
            this.btnWydrukOT.Text = "OT";
            this.btnWydrukOT.Click += new System.EventHandler(this.btnWydruk_Click);
            // 
            // btnWydrukLT
            // 
            this.btnWydrukLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWydrukLT.Location = new System.Drawing.Point(474, 331);
            this.btnWydrukLT.Name = "btnWydrukLT";
            this.btnWydrukLT.Size = new System.Drawing.Size(60, 23);
            this.btnWydrukLT.TabIndex = 5;
            this.btnWydrukLT.Tag = "WydrukLT";
            this.btnWydrukLT.Text = "LT";
            this.btnWydrukLT.Click += new System.EventHandler(this.btnWydruk_Click);
            // 
            // btnWydrukPT
            // 
            this.btnWydrukPT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWydrukPT.Location = new System.Drawing.Point(540, 331);
            this.btnWydrukPT.Name = "btnWydrukPT";
            this.btnWydrukPT.Size = new System.Drawing.Size(60, 23);
            this.btnWydrukPT.TabIndex = 6;
            this.btnWydrukPT.Tag = "WydrukPT";
            this.btnWydrukPT.Text = "PT";
            this.btnWydrukPT.Click += new System.EventHandler(this.btnWydruk_Click);
            // 
            // btnWydrukWL
            // 
            this.btnWydrukWL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWydrukWL.Location = new System.Drawing.Point(606, 331);
            this.btnWydrukWL.Name = "btnWydrukWL";
            this.btnWydrukWL.Size = new System.Drawing.Size(57, 23);
            this.btnWydrukWL.TabIndex = 7;
            this.btnWydrukWL.Tag = "WydrukWL";
            this.btnWydrukWL.Text = "WL";
            this.btnWydrukWL.Click += new System.EventHandler(this.btnWydruk_Click);
            // 
            // tpAkceptacje
            // 
            this.tpAkceptacje.Controls.Add(this.akceptacjaSrodkaBrowser1);
            this.tpAkceptacje.Location = new System.Drawing.Point(4, 22);
            this.tpAkceptacje.Name = "tpAkceptacje";
            this.tpAkceptacje.Size = new System.Drawing.Size(666, 362);
            this.tpAkceptacje.TabIndex = 7;
            this.tpAkceptacje.Text = "Akceptacje";
            this.tpAkceptacje.UseVisualStyleBackColor = true;
            // 
            // akceptacjaSrodkaBrowser1
            // 
            this.akceptacjaSrodkaBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.akceptacjaSrodkaBrowser1.Location = new System.Drawing.Point(0, 0);
            this.akceptacjaSrodkaBrowser1.Name = "akceptacjaSrodkaBrowser1";
            this.akceptacjaSrodkaBrowser1.Size = new System.Drawing.Size(666, 362);
            this.akceptacjaSrodkaBrowser1.TabIndex = 0;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(93, 402);
            this.btnAnuluj.TabIndex = 10001;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 402);
            this.btnOk.TabIndex = 10000;
            // 
            // SrodekTrwalyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 437);
            this.Controls.Add(this.tabControl1);
            this.Name = "SrodekTrwalyForm";
            this.Text = "[Asset_Title]";
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnAnuluj, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tpPodstawowe.ResumeLayout(false);
            this.tpPodstawowe.PerformLayout();
            this.tpDodatkowe.ResumeLayout(false);
            this.tpDodatkowe.PerformLayout();
            this.tpOpis.ResumeLayout(false);
            this.tpOdczyty.ResumeLayout(false);
            this.tpOdczyty.PerformLayout();
            this.tpHistoria.ResumeLayout(false);
            this.tpZestaw.ResumeLayout(false);
            this.tpZestaw.PerformLayout();
            this.tpPliki.ResumeLayout(false);
            this.tpAkceptacje.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.source)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
