/*
 * Finds a record by a typed code. Edytuj first tries the code as an asset and opens Edycja for an
 * available one. Otherwise it tries the code as a location key and keeps the result in the static
 * lok, which PrzegladanieBazy reads as its location filter. An unknown code shows a message and a
 * create button. Utworz adds an asset with that code and an empty name, then reruns Edytuj so the
 * new asset opens at once.
 */
using Dorvetec.Terminal;
using Dorvetec.Terminal.UI;

namespace Inwentaryzacja.Terminal
{
    class Szukaj : Screen
    {      
        LLabel lblInfo;
        LTextBox txtKod;
        LButton btnUtworz;
        public static Lokalizacja lok;

        public Szukaj() {
            txtKod = new LTextBox();
            lblInfo = new LLabel(Baza.Locale.Scanning_Code_Unknown);
            lblInfo.Color = new LColor("Red");
            btnUtworz = new LButton(Baza.Locale.Scanning_CreateAsset, Utworz);
            layout = new TopBottomPanel(
                new LLabel(Baza.Locale.Main_Browse, true, true),
                txtKod,
                new LButton(Baza.Locale.Edit_UpdateAsset, Edytuj),
                new LButton(Baza.Locale.Browse, Lista),
                lblInfo, btnUtworz
                );
            
        }

        public override void OnShown()
        {
            base.OnShown();
            btnUtworz.Visible = false;
            lblInfo.Visible = false;
            txtKod.Text = "";
            // Clearing lok on show leaves the browse list unfiltered unless a location code is
            // entered on this visit.
            lok = null;

        }

        public override void OnEnter()
        {
            Edytuj();
        }

        void btnAnuluj_Click()
        {
            Context.Offline = true;
        }

        void Lista() {
            GoTo<PrzegladanieBazy>();
        }

        void Utworz() {
            SrodekTrwaly st = new SrodekTrwaly();
            st.nazwa = "";
            st.kod = txtKod.Text;
            st.dostepny = true;
            Baza.SrodkiTrwale.Add(st);
            Edytuj();
        }

        void Edytuj() {
            // lok is reset on each lookup so a location from an earlier one does not stay as the
            // filter.
            lok = null;
            SrodekTrwaly st = Baza.SrodkiTrwale.ZnajdzPoKodzie(txtKod.Text);
            if (st == null) {
                lok = Baza.Lokalizacje.GetByKey(txtKod.Text);
                if (lok == null) {
                    lblInfo.Visible = true;
                    lblInfo.Text = Baza.Locale.Browse_UnknownCode;
                    btnUtworz.Visible = true;
                } else {
                    lblInfo.Visible = true;
                    lblInfo.Text = Baza.Locale.Asset_Location+": " + lok.text;
                    btnUtworz.Visible = false;
                }
            } else {
                if (!st.dostepny) {
                    lblInfo.Visible = true;
                    lblInfo.Text = Baza.Locale.Browse_Unavailable;
                    btnUtworz.Visible = false;
                    // An unavailable asset is not opened; only the message is shown.
                    return;
                }
                btnUtworz.Visible = false;
                lblInfo.Visible = false;
                Context.GetScreen<Edycja>().st = st;
                GoTo<Edycja>();
            }
        }
    }
}
