namespace Inwentaryzacja.Terminal
{
    using Dorvetec.Terminal;
    using Dorvetec.Terminal.UI;
    using System.Collections.Generic;

    /// <summary>
    /// Second page of custom fields, 9 to 16. The asset is set by Edycja3.Dalej before the screen
    /// is shown.
    /// </summary>
    internal class Edycja4 : Screen
    {
        internal SrodekTrwaly st;
        private LComboBox<LListItem> txtWlasne1;
        private LComboBox<LListItem> txtWlasne2;
        private LComboBox<LListItem> txtWlasne3;
        private LComboBox<LListItem> txtWlasne4;
        private LComboBox<LListItem> txtWlasne5;
        private LComboBox<LListItem> txtWlasne6;
        private LComboBox<LListItem> txtWlasne7;
        private LComboBox<LListItem> txtWlasne8;

        public Edycja4()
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
            // Combo txtWlasneN on this page maps to asset field wlasne(N+8) and to suggestion
            // entry N+7.
            base.layout = new TopBottomPanel(new LControl[] { new LLabel(Baza.Locale.Main_Browse, true, true), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom9 ?? ""), this.txtWlasne1 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom10 ?? ""), this.txtWlasne2 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom11 ?? ""), this.txtWlasne3 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom12 ?? ""), this.txtWlasne4 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom13 ?? ""), this.txtWlasne5 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom14 ?? ""), this.txtWlasne6 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom15 ?? ""), this.txtWlasne7 }), new LeftRightPanel(new LControl[] { new LLabel(Baza.Locale.Asset_Custom16 ?? ""), this.txtWlasne8 }), new LButton(Baza.Locale.Edit_UpdateAsset, new Handler(this.Zapisz)) });
        }

        public override void OnShown()
        {
            base.OnShown();
            if (this.st != null)
            {
                // Uses the cache in Edycja3, so a fetch done by either screen serves both.
                if ((Edycja3.sufflery == null) || !Context.Offline)
                {
                    Edycja3.sufflery = Baza.PobierzSufflery();
                }
                // Needs at least 16 suggestion lists. With fewer, this throws even though Edycja3
                // worked.
                this.Przepisz(this.txtWlasne1, Edycja3.sufflery[8]);
                this.Przepisz(this.txtWlasne2, Edycja3.sufflery[9]);
                this.Przepisz(this.txtWlasne3, Edycja3.sufflery[10]);
                this.Przepisz(this.txtWlasne4, Edycja3.sufflery[11]);
                this.Przepisz(this.txtWlasne5, Edycja3.sufflery[12]);
                this.Przepisz(this.txtWlasne6, Edycja3.sufflery[13]);
                this.Przepisz(this.txtWlasne7, Edycja3.sufflery[14]);
                this.Przepisz(this.txtWlasne8, Edycja3.sufflery[15]);
                this.txtWlasne1.Text = this.st.wlasne9;
                this.txtWlasne2.Text = this.st.wlasne10;
                this.txtWlasne3.Text = this.st.wlasne11;
                this.txtWlasne4.Text = this.st.wlasne12;
                this.txtWlasne5.Text = this.st.wlasne13;
                this.txtWlasne6.Text = this.st.wlasne14;
                this.txtWlasne7.Text = this.st.wlasne15;
                this.txtWlasne8.Text = this.st.wlasne16;
            }
        }

        private void Przepisz(LComboBox<LListItem> combo, string[] pozycje)
        {
            LListItem[] items = new LListItem[pozycje.Length];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new LListItem(0L, pozycje[i]);
            }
            combo.Items = items;
        }

        /// <summary>
        /// Requires st to be set. This writes only fields 9 to 16, but Modify sends the whole
        /// asset.
        /// </summary>
        private void Zapisz()
        {
            this.st.wlasne9 = this.txtWlasne1.Text;
            this.st.wlasne10 = this.txtWlasne2.Text;
            this.st.wlasne11 = this.txtWlasne3.Text;
            this.st.wlasne12 = this.txtWlasne4.Text;
            this.st.wlasne13 = this.txtWlasne5.Text;
            this.st.wlasne14 = this.txtWlasne6.Text;
            this.st.wlasne15 = this.txtWlasne7.Text;
            this.st.wlasne16 = this.txtWlasne8.Text;
            Baza.SrodkiTrwale.Modify(this.st);
            Context.MsgBox(Baza.Locale.Edit_Saved);
        }
    }
}
