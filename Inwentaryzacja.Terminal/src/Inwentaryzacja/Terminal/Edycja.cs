/*
 * Edits an asset's name, code, quantities, state and description. OnShown copies the SrodekTrwaly
 * held in st into the controls. Zapisz parses the controls back into that same object and saves it
 * with Baza.SrodkiTrwale.Modify. Dalej passes the object on to Edycja2. The st field must be set
 * before the screen is shown, because OnShown does nothing while it is null.
 */
using System;
using Dorvetec.Terminal.UI;
using Dorvetec.Terminal;
using System.Globalization;

namespace Inwentaryzacja.Terminal
{
    class Edycja : Screen
    {
        internal SrodekTrwaly st;
        LTextBox txtKod;
        LTextBox txtNazwa;
        LTextBox txtIlosc;
        LTextBox txtIloscFaktyczna;
        LTextBox txtWartosc;
        LComboBox<LListItem> cbStan;
        LTextBox txtOpis;

        public Edycja()
        {
            txtKod = new LTextBox();
            txtNazwa = new LTextBox();
            txtIlosc = new LTextBox();
            txtIloscFaktyczna = new LTextBox();
            txtWartosc = new LTextBox();
            cbStan = new LComboBox<LListItem>();
            txtOpis = new LTextBox();
            // State entries are built from STStan's public static fields in order, and entry i
            // carries id i. OnShown indexes Items by (int)st.stan and Zapisz casts the id back, so
            // an entry's position is what links it to its enum value.
            System.Reflection.FieldInfo[] fis = typeof(STStan).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
            for (int i = 0; i < fis.Length; i++)
            {
                cbStan.AddItem(new LListItem((long) i, fis[i].Name));
            }
            
            layout = new TopBottomPanel(
                new LLabel(Baza.Locale.Main_Browse, true, true),
                new LeftRightPanel(new LLabel(Baza.Locale.Asset_Name), txtNazwa),
                new LeftRightPanel(new LLabel(Baza.Locale.Asset_Code), txtKod),
                new LeftRightPanel(new LLabel(Baza.Locale.Asset_Amount), txtIlosc),
                new LeftRightPanel(new LLabel(Baza.Locale.Asset_ActualAmount), txtIloscFaktyczna),
                new LeftRightPanel(new LLabel(Baza.Locale.Asset_State), cbStan),
                new LeftRightPanel(new LLabel(Baza.Locale.Asset_Description), txtOpis),
                new LButton(Baza.Locale.Edit_UpdateAsset,Zapisz),
                new LButton(">>>",Dalej)
                );
        }

        public override void OnShown()
        {
            base.OnShown();
            if (st == null)
                return;
            txtNazwa.Text = st.nazwa;
            txtKod.Text = st.kod;
            txtIlosc.Text = "" + st.ilosc;
            // A negative actual quantity is shown as an empty box, e.g. -1 becomes "".
            txtIloscFaktyczna.Text = st.iloscfaktyczna<0?"":""+st.iloscfaktyczna;
            // The value is shown with two decimals and a dot, e.g. 12.5 becomes "12.50".
            txtWartosc.Text = st.wartosc<0?"":st.wartosc.ToString("0.00", CultureInfo.InvariantCulture);
            cbStan.SelectedItem = cbStan.Items[(int)st.stan];
            txtOpis.Text = st.opis;
        }

        void Zapisz()
        {
            st.nazwa = txtNazwa.Text;
            st.kod = txtKod.Text;
            // Each numeric field is parsed on its own, and a failed parse keeps the previous
            // value. So a blank actual-quantity box leaves e.g. -1 unchanged.
            try
            {
                st.ilosc = int.Parse(txtIlosc.Text);
            }
            catch (Exception) { }
            try
            {
                st.iloscfaktyczna = int.Parse(txtIloscFaktyczna.Text);
            }
            catch (Exception) { }
            try
            {
                // Commas become dots first, so "12,50" and "12.50" both give 12.50.
                st.wartosc = decimal.Parse(txtWartosc.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
            }
            catch (Exception) { }
            if (cbStan.SelectedItem != null)
                st.stan = (STStan)(int)cbStan.SelectedItem.id;
            st.opis = txtOpis.Text;
            Baza.SrodkiTrwale.Modify(st);
            Context.MsgBox(Baza.Locale.Edit_Saved);
        }

        void Dalej()
        {
            // The object is set on Edycja2 before navigating, because its OnShown returns early
            // when st is null.
            Context.GetScreen<Edycja2>().st = st;
            GoTo<Edycja2>();
        }
    }
}
