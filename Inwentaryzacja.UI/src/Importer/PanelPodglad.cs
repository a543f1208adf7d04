using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Importer
{
    /// <summary>
    /// Podgląd odczytanych danych, przypisanie kolumn do pól środka trwałego i opcje importu;
    /// "Dalej" zapisuje dane przez <see cref="Zapis"/>.
    /// </summary>
    public partial class PanelPodglad : WizardScreen
    {
        private WizardScreen poprzedni;
        private DataTable tabela;
        /// <summary>
        /// Nazwa właściwości klasy Zapis → lista wyboru kolumny źródłowej (pozycja 0 = brak).
        /// </summary>
        private Dictionary<string, ComboBox> mapowanie = new Dictionary<string, ComboBox>();

        public PanelPodglad()
        {
            InitializeComponent();

            Locale l = Locale.Current;
            lblTytul.Text = l.Import_Preview_Title;
            lblOpis.Text = l.Import_Preview_Description;
            lblPodsumowanie.Text = l.Import_Preview_Footer;
            grpKolumny.Text = l.Import_Preview_Columns;
            grpOpcje.Text = l.Import_Preview_Options;
            grpPodglad.Text = l.Import_Preview;
            rbPomin.Text = l.Import_Preview_SkipExisting;
            rbAktualizuj.Text = l.Import_Preview_UpdateExisting;
            rbDodaj.Text = l.Import_Preview_AddExisting;
            rbSumuj.Text = l.Import_Preview_Sum;
            chkPominNieznane.Text = l.Import_Preview_SkipUnknown;
            chkUzupelnij.Text = l.Import_Preview_AddMissing;

            DodajPole("Kod", l.Asset_Code);
            DodajPole("Nazwa", l.Asset_Name);
            DodajPole("Ilosc", l.Asset_Quantity);
            DodajPole("IloscFakt", l.Asset_RealQuantity);
            DodajPole("Wartosc", l.Asset_Value);
            DodajPole("Lokalizacja", l.Asset_Location);
            DodajPole("Opis", l.Asset_Description);
            DodajPole("Rodzaj", l.Asset_Kind);
            DodajPole("Stan", l.Asset_State);
            DodajPole("NumerInwentarzowy", l.Asset_Number);
            if (Modules.Current.Zestawy)
                DodajPole("Zestaw", l.Asset_Set);
            // Pola własne 9-16 są dostępne tylko z modułem Dodatkowe16 (jak w kartotece).
            int wlasne = Modules.Current.Dodatkowe16 ? 16 : 8;
            for (int i = 1; i <= wlasne; i++)
                DodajPole("Wlasne" + i, (string)typeof(InwentaryzacjaParams).GetProperty("Wlasne" + i).GetValue(InwentaryzacjaParams.Get, null));
        }

        public string ColKod { get { return Kolumna("Kod"); } set { UstawKolumne("Kod", value); } }
        public string ColNazwa { get { return Kolumna("Nazwa"); } set { UstawKolumne("Nazwa", value); } }
        public string ColOpis { get { return Kolumna("Opis"); } set { UstawKolumne("Opis", value); } }
        public string ColIlosc { get { return Kolumna("Ilosc"); } set { UstawKolumne("Ilosc", value); } }
        public string ColLokalizacja { get { return Kolumna("Lokalizacja"); } set { UstawKolumne("Lokalizacja", value); } }
        public string ColWartosc { get { return Kolumna("Wartosc"); } set { UstawKolumne("Wartosc", value); } }
        public string ColWlasne1 { get { return Kolumna("Wlasne1"); } set { UstawKolumne("Wlasne1", value); } }
        public string ColWlasne2 { get { return Kolumna("Wlasne2"); } set { UstawKolumne("Wlasne2", value); } }
        public string ColWlasne3 { get { return Kolumna("Wlasne3"); } set { UstawKolumne("Wlasne3", value); } }
        public string ColWlasne4 { get { return Kolumna("Wlasne4"); } set { UstawKolumne("Wlasne4", value); } }
        public string ColWlasne5 { get { return Kolumna("Wlasne5"); } set { UstawKolumne("Wlasne5", value); } }
        public string ColWlasne6 { get { return Kolumna("Wlasne6"); } set { UstawKolumne("Wlasne6", value); } }

        /// <summary>
        /// Pokazuje dane; "Wstecz" wraca do ekranu poprzedni (ekrany źródła nie są zwalniane).
        /// </summary>
        public void Init(WizardScreen poprzedni, DataTable tabela)
        {
            this.poprzedni = poprzedni;
            this.tabela = tabela;
            dgvPodglad.DataSource = tabela;
            foreach (ComboBox cb in mapowanie.Values)
            {
                cb.Items.Clear();
                cb.Items.Add("");
                foreach (DataColumn col in tabela.Columns)
                    cb.Items.Add(col.ColumnName);
                cb.SelectedIndex = 0;
            }
        }

        private void DodajPole(string pole, string opis)
        {
            int i = mapowanie.Count;
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            lbl.Text = opis;
            ComboBox cb = new ComboBox();
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Name = "cb" + pole;
            cb.Width = 130;
            tlpKolumny.Controls.Add(lbl, (i % 2) * 2, i / 2);
            tlpKolumny.Controls.Add(cb, (i % 2) * 2 + 1, i / 2);
            mapowanie[pole] = cb;
        }

        private string Kolumna(string pole)
        {
            ComboBox cb;
            if (!mapowanie.TryGetValue(pole, out cb) || cb.SelectedIndex <= 0)
                return null;
            return (string)cb.SelectedItem;
        }

        private void UstawKolumne(string pole, string kolumna)
        {
            ComboBox cb;
            if (mapowanie.TryGetValue(pole, out cb))
                cb.SelectedIndex = Math.Max(0, cb.Items.IndexOf(kolumna ?? ""));
        }

        private void btnDalej_Click(object sender, EventArgs e)
        {
            Zapis zapis = new Zapis();
            zapis.Table = tabela;
            foreach (string pole in mapowanie.Keys)
                typeof(Zapis).GetProperty(pole).SetValue(zapis, Kolumna(pole), null);
            zapis.IgnorujIstniejace = rbPomin.Checked;
            zapis.AktualizujIstniejace = rbAktualizuj.Checked;
            zapis.DodajIlosci = rbSumuj.Checked;
            zapis.PominNieznane = chkPominNieznane.Checked;
            zapis.UzupelnijLokalizacje = chkUzupelnij.Checked;

            IGUI gui = Services.Get<IGUI>();
            using (IProgressBar pb = gui.StartProgressBar(Locale.Current.Common_SavingData, tabela.Rows.Count))
            {
                zapis.PozycjaZapisana += delegate { pb.Inc(); };
                zapis.Zapisz();
            }
            gui.MessageBox(Locale.Current.Import_Done, MessageBoxIcon.Information);
            InwentaryzacjaSidebar.PokazKartotekeSrodkow(null);
        }

        private void btnPowrot_Click(object sender, EventArgs e)
        {
            Services.Get<IGUI>().Content = poprzedni;
        }
    }
}
