/*
 * Counts assets by scanning: the user enters a location code and an asset code, and Skanuj (button
 * or Enter) looks the code up. A known asset gets a reading added, takes the entered location and
 * is saved. A location code instead fills the location box for later scans, and an unknown code
 * offers creation. btnUtworz has two roles chosen by the utworz flag, which Skanuj sets: create
 * the scanned asset, or open it in Edycja. Ilosc, set from outside this screen, decides whether a
 * quantity box is shown and used.
 */
using System;
using System.Linq;
using Dorvetec.Terminal;
using Dorvetec.Terminal.UI;
using System.Data;

namespace Inwentaryzacja.Terminal
{
    class Skanowanie : Screen
    {
        private const bool SKAN_LOKALIZACJI = true;
        LTextBox txtSkan;
        LTextBox txtNazwa;
        LTextBox txtIlosc;
        LTextBox txtStan;
        LComboBox<Lokalizacja> lstLokalizacja;
        LTextBox txtLokalizacja;
        LeftRightPanel pnlIlosc;
        LButton btnUtworz;
        bool ilosc;
        bool utworz;
        public bool Ilosc
        {
            get { return ilosc; }
            set { ilosc = value; }
        }

        public Skanowanie()
        {
            lstLokalizacja = new LComboBox<Lokalizacja>();
            txtLokalizacja = new LTextBox();
            txtSkan = new LTextBox(false);
            txtNazwa = new LTextBox(true);
            txtIlosc = new LTextBox(false);
            txtStan = new LTextBox();
            txtStan.Enabled = false;
            txtStan.Multiline = true;
            txtLokalizacja.IgnoreEnter = true;
            btnUtworz = new LButton(Baza.Locale.Scanning_CreateAsset,()=>btnUtworz_Click());
            btnUtworz.Visible = false;
            pnlIlosc = new LeftRightPanel(
                new LLabel(Baza.Locale.Scanning_Amount),
                txtIlosc
                );
            
            layout = new TopBottomPanel(
                new LLabel(Baza.Locale.Scanning_Title, true, true),
                new LeftRightPanel(new LLabel(Baza.Locale.Asset_Location), txtLokalizacja),
                new LeftRightPanel(new LLabel(Baza.Locale.Asset_Code), txtSkan),
                pnlIlosc,
                new LButton(Baza.Locale.Scanning_Enter, Skanuj),
                new LLabel(Baza.Locale.Asset_Name),
                txtNazwa,
                new LLabel(Baza.Locale.Asset_State), txtStan, btnUtworz
                );
        }

        public override void OnShown()
        {
            base.OnShown();
            btnUtworz.Visible = false;
            pnlIlosc.Visible = Ilosc;
            // With quantity entry on, the code box ignores Enter just as the location box does.
            txtSkan.IgnoreEnter = Ilosc;
            txtLokalizacja.Focus();
            // The quantity resets to 1 on every show and after every scan.
            txtIlosc.Text = "1";
        }

        public override void OnEnter()
        {
            Skanuj();
        }

        /// <summary>
        /// An empty location box means no location change (null). An unknown key shows a message
        /// and calls Abort before returning null.
        /// </summary>
        private Lokalizacja UstalLok() {
            string e = txtLokalizacja.Text;
            if (String.IsNullOrEmpty(e))
                return null;
            Lokalizacja lok = Baza.Lokalizacje.GetByKey(e);
            if (lok != null)
            {
                return lok;
            }
            else
            {
                Context.MsgBox(Baza.Locale.Scanning_Location_Unknown);
                Abort();
            }
            return null;
        }

        void DodajOdczyt(SrodekTrwaly st) {
            // The quantity is read only when Ilosc is on and the box is not empty; otherwise it is
            // 1. Baza.Opcje.odczyt picks which of the five counters grows, e.g. odczyt 2 with "3"
            // adds 3 to odczyt2, and any other value adds nothing.
            int ilosc = 1;
            if (Ilosc && txtIlosc.Text!="")
            {
                ilosc = int.Parse(txtIlosc.Text);
            }
            if (Baza.Opcje.odczyt == 1)
                st.odczyt1 += ilosc;
            if (Baza.Opcje.odczyt == 2)
                st.odczyt2 += ilosc;
            if (Baza.Opcje.odczyt == 3)
                st.odczyt3 += ilosc;
            if (Baza.Opcje.odczyt == 4)
                st.odczyt4 += ilosc;
            if (Baza.Opcje.odczyt == 5)
                st.odczyt5 += ilosc;
            
        }

        void btnUtworz_Click() {
            if (utworz)
            {
                // Codes longer than 50 characters are refused before anything is created.
                if (txtSkan.Text.Length>50)
                {
                    Context.MsgBox("Kod nie może być dłuższy niż 50 znaków.");
                    return;
                }
                Context.Invoke<IInwentaryzacja>();
                Lokalizacja lok = UstalLok();
                SrodekTrwaly st = new SrodekTrwaly();
                st.nazwa = txtNazwa.Text;
                st.kod = txtSkan.Text;
                st.lokalizacja = lok;
                st.dostepny = true;
                DodajOdczyt(st);
                Baza.SrodkiTrwale.Add(st);
                // After creation the button switches to edit mode, so the next press finds the new
                // asset by its code and opens Edycja.
                btnUtworz.Text = Baza.Locale.Edit_UpdateAsset;
                utworz = false;
                txtSkan.Focus();
            }
            else
            {
                SrodekTrwaly st = Baza.SrodkiTrwale.ZnajdzPoKodzie(txtSkan.Text);
                Context.GetScreen<Edycja>().st = st;
                GoTo<Edycja>();
            }
        }

        void Skanuj()
        {
            btnUtworz.Visible = false;
            string kod = this.txtSkan.Text;
            SrodekTrwaly st = Baza.SrodkiTrwale.ZnajdzPoKodzie(kod);
            if (st == null) {
                // A code that matches no asset is tried as a location key. A match copies its
                // symbol into the location box, which UstalLok reads on the next asset scan.
                Lokalizacja lok = Baza.Lokalizacje.GetByKey(kod);
                if (lok == null)
                {
                    txtStan.Text = Baza.Locale.Scanning_Code_Unknown;
                    txtNazwa.Text = Baza.Locale.Scanning_Name_Unknown;
                    btnUtworz.Visible = true;
                    btnUtworz.Text = Baza.Locale.Scanning_CreateAsset;
                    utworz = true;
                }
                else {
                    txtNazwa.Text = Baza.Locale.Scanning_Scanned_Location;
                    txtStan.Text = String.Format(Baza.Locale.Scanning_Location_Changed,lok.text);
                    txtLokalizacja.Text = lok.symbol;
                    btnUtworz.Visible = false;
                }
            } else {
                // The reading is added before the status text is built, so the shown counts
                // include this scan.
                DodajOdczyt(st);
                txtNazwa.Text = st.nazwa;
                txtStan.Text = String.Format(Baza.Locale.Scanning_Recognized,
                    st.ilosc, st.odczyt1 + "," + st.odczyt2 + "," + st.odczyt3, st.lokalizacja);
                // Editing is offered only for an available asset.
                btnUtworz.Visible = st.dostepny;
                btnUtworz.Text = Baza.Locale.Edit_UpdateAsset;
                utworz = false;
                // The location box overrides the asset's location only when it holds a known key.
                Lokalizacja lok = UstalLok();
                if (lok != null)
                    st.lokalizacja = lok;
                Baza.SrodkiTrwale.Modify(st);
            }
            // The code box is focused and selected so the next scan replaces the old code.
            txtSkan.Focus();
            txtSkan.Select();
            txtIlosc.Text = "1";
        }
    }
}
