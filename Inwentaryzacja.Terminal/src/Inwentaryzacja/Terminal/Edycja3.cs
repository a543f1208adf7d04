/*
 * Edits the eight custom text fields of one SrodekTrwaly held in st, each in an editable combo
 * box. OnShown first fills the suggestion lists from the static sufflery array, then copies the
 * asset's current values into the boxes. The save button writes the boxes back into st and passes
 * it to Baza.SrodkiTrwale.Modify. The optional >>> button hands st on to Edycja4. st must be set
 * before the screen is shown, since OnShown does nothing while it is null.
 */
namespace Inwentaryzacja.Terminal
{
    using Dorvetec.Terminal;
    using Dorvetec.Terminal.UI;
    using System.Collections.Generic;

    internal class Edycja3 : Screen
    {
        /// <summary>
        /// Asset being edited: read by OnShown, written by Zapisz and passed on by Dalej. Zapisz
        /// uses it without a null check.
        /// </summary>
        internal SrodekTrwaly st;
        /// <summary>
        /// Suggestion lists shared by every Edycja3 instance, one inner array per combo box in
        /// order. OnShown reads indexes 0 to 7, so it needs at least eight arrays.
        /// </summary>
        internal static string[][] sufflery;
        private LComboBox<LListItem> txtWlasne1;
        private LComboBox<LListItem> txtWlasne2;
        private LComboBox<LListItem> txtWlasne3;
        private LComboBox<LListItem> txtWlasne4;
        private LComboBox<LListItem> txtWlasne5;
        private LComboBox<LListItem> txtWlasne6;
        private LComboBox<LListItem> txtWlasne7;
        private LComboBox<LListItem> txtWlasne8;

        public Edycja3()
        {
            this.txtWlasne1 = new LComboBox<LListItem>();
            this.txtWlasne2 = new LComboBox<LListItem>();
            this.txtWlasne3 = new LComboBox<LListItem>();
            this.txtWlasne4 = new LComboBox<LListItem>();
            this.txtWlasne5 = new LComboBox<LListItem>();
            this.txtWlasne6 = new LComboBox<LListItem>();
            this.txtWlasne7 = new LComboBox<LListItem>();
            this.txtWlasne8 = new LComboBox<LListItem>();
            this.txtWlasne1.AllowText = true;
            this.txtWlasne2.AllowText = true;
            this.txtWlasne3.AllowText = true;
            this.txtWlasne4.AllowText = true;
            this.txtWlasne5.AllowText = true;
            this.txtWlasne6.AllowText = true;
            this.txtWlasne7.AllowText = true;
            this.txtWlasne8.AllowText = true;
            // Top to bottom: a heading, eight label/combo rows and the save button. A null locale
            // caption is replaced by an empty string.
            List<LControl> list = new List<LControl> { new LLabel(Baza.Locale.Main_Browse, true, true), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom1 ?? ""), this.txtWlasne1 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom2 ?? ""), this.txtWlasne2 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom3 ?? ""), this.txtWlasne3 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom4 ?? ""), this.txtWlasne4 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom5 ?? ""), this.txtWlasne5 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom6 ?? ""), this.txtWlasne6 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom7 ?? ""), this.txtWlasne7 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom8 ?? ""), this.txtWlasne8 }), new LButton(Baza.Locale.Edit_UpdateAsset, new Handler(this.Zapisz)) };
            // The >>> button is added after the save button, and only when this option is true
            // while the screen is being built.
            if (Baza.Opcje.dodatkowe16)
            {
                list.Add(new LButton(">>>", new Handler(this.Dalej)));
            }
            base.layout = new TopBottomPanel(list.ToArray());
        }

        public override void OnShown()
        {
            base.OnShown();
            if (this.st != null)
            {
                // The cache is refetched on every show unless Context.Offline is true. When
                // offline, a fetch happens only if nothing was loaded before.
                if ((sufflery == null) || !Context.Offline)
                {
                    sufflery = Baza.PobierzSufflery();
                }
                this.Przepisz(this.txtWlasne1, sufflery[0]);
                this.Przepisz(this.txtWlasne2, sufflery[1]);
                this.Przepisz(this.txtWlasne3, sufflery[2]);
                this.Przepisz(this.txtWlasne4, sufflery[3]);
                this.Przepisz(this.txtWlasne5, sufflery[4]);
                this.Przepisz(this.txtWlasne6, sufflery[5]);
                this.Przepisz(this.txtWlasne7, sufflery[6]);
                this.Przepisz(this.txtWlasne8, sufflery[7]);
                // These assignments replace anything typed on an earlier visit, so each show
                // starts from the values stored in st.
                this.txtWlasne1.Text = this.st.wlasne1;
                this.txtWlasne2.Text = this.st.wlasne2;
                this.txtWlasne3.Text = this.st.wlasne3;
                this.txtWlasne4.Text = this.st.wlasne4;
                this.txtWlasne5.Text = this.st.wlasne5;
                this.txtWlasne6.Text = this.st.wlasne6;
                this.txtWlasne7.Text = this.st.wlasne7;
                this.txtWlasne8.Text = this.st.wlasne8;
            }
        }

        /// <summary>
        /// Builds one LListItem per string, all with id 0, in source order. An empty array leaves
        /// the box with no items.
        /// </summary>
        private void Przepisz(LComboBox<LListItem> combo, string[] pozycje)
        {
            LListItem[] items = new LListItem[pozycje.Length];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new LListItem(0L, pozycje[i]);
            }
            combo.Items = items;
        }

        private void Zapisz()
        {
            // All eight values go into st before Modify, so the object sent carries the current
            // edits. The confirmation appears only after Modify returns.
            this.st.wlasne1 = this.txtWlasne1.Text;
            this.st.wlasne2 = this.txtWlasne2.Text;
            this.st.wlasne3 = this.txtWlasne3.Text;
            this.st.wlasne4 = this.txtWlasne4.Text;
            this.st.wlasne5 = this.txtWlasne5.Text;
            this.st.wlasne6 = this.txtWlasne6.Text;
            this.st.wlasne7 = this.txtWlasne7.Text;
            this.st.wlasne8 = this.txtWlasne8.Text;
            Baza.SrodkiTrwale.Modify(this.st);
            Context.MsgBox(Baza.Locale.Edit_Saved);
        }

        private void Dalej()
        {
            // The same st reference is placed on the Edycja4 screen before GoTo runs.
            Context.GetScreen<Edycja4>().st = this.st;
            base.GoTo<Edycja4>();
        }
    }
}
