/*
 * Lists assets for browsing and opens the chosen one in Edycja. Wyswietl builds the list from
 * Baza.SrodkiTrwale, keeping available assets that match the branch in Baza.Opcje.filia and the
 * location left in Szukaj.lok, where null means no filter. It then sorts the list and restores the
 * previous selection by id. Sortuj toggles between two sort orders and rebuilds the list, and
 * selecting an item fills the info label. The small LFill classes only override MaxHeight for the
 * controls used here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorvetec.Terminal.UI;
using Dorvetec.Terminal;
using Dorvetec.Terminal.Protocol;

namespace Inwentaryzacja.Terminal {
    class LFillList<T> : LListBox<T> where T: LListItem{

        public override int MaxHeight
        {
            get
            {
                return -1;
            }
        }
    }

    class LFillButton : LButton {
        public LFillButton(string str, Handler handler) : base(str, handler) { }
        public override int MaxHeight
        {
            get
            {
                return 25;
            }
        }
    }

    class LFillLabel : LLabel{
        public override int MaxHeight
        {
            get
            {
                return 150;
            }
        }
    }

    class PrzegladanieBazy : Screen {
        LListBox<SrodekTrwaly> lstST;
        LLabel lblInfo;
        LButton btnEdytuj;
        LButton btnSort;
        bool poKodzie;
        SrodekTrwaly ostatniSrodek;
        public PrzegladanieBazy() {
            lstST = new LFillList<SrodekTrwaly>();
            
            lstST.SelectedItemChanged += new Handler(lstST_SelectedItemChanged);
            lblInfo = new LLabel();
            btnEdytuj = new LFillButton(Baza.Locale.Edit_UpdateAsset, Edytuj);
            btnSort = new LFillButton(Baza.Locale.Browse_Sort, Sortuj);
            layout = new TopBottomPanel(btnSort,
                new LLabel(Baza.Locale.Main_Browse, true, true),
                lstST,
                btnEdytuj,
                lblInfo);
            try
            {
                // Setting the height may throw; the exception is swallowed so the screen is still
                // built.
                lstST.Height = 100;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Remembers the selection for Wyswietl, and shows the edit button only for an available
        /// asset.
        /// </summary>
        void lstST_SelectedItemChanged()
        {
            SrodekTrwaly st = lstST.SelectedItem;
            ostatniSrodek = st;
            if (st == null)
            {
                lblInfo.Text = "";
                btnEdytuj.Visible = false;
            }
            else
            {
                string lok = st.lokalizacja == null ? "-" : st.lokalizacja.text;
                // Readings 1 to 3 are joined with commas, e.g. 2, 0 and 1 give "2,0,1"; a missing
                // location shows as "-".
                lblInfo.Text = string.Format(Baza.Locale.Browse_Info, 
                    st.nazwa, st.kod, st.ilosc, st.odczyt1 + "," + st.odczyt2 + "," + st.odczyt3, lok);
                btnEdytuj.Visible = st.dostepny;
            }
        }

        public override void OnShown()
        {
            base.OnShown();
            lblInfo.Text = "";
            Wyswietl();
        }

        public override void OnHidden()
        {
            // The list is emptied while the screen is hidden and rebuilt by Wyswietl on the next
            // OnShown.
            lstST.Items = new SrodekTrwaly[] { };
            base.OnHidden();
        }

        void Wyswietl()
        {
            Lokalizacja l = Szukaj.lok;
            SrodekTrwaly[] sts = Baza.SrodkiTrwale.GetAll();
            List<SrodekTrwaly> tmp = new List<SrodekTrwaly>();
            Filia f = Baza.Opcje.filia;
            foreach (SrodekTrwaly st in sts)
            {
                if(st.dostepny)
                if (st.filia == f || f==null){
                if (st.lokalizacja == l || l == null)
                {
                    tmp.Add(st);
                }}}
            // PoKodzie is a static flag on SrodekTrwaly, so it is set just before Sort to put this
            // screen's toggle in force.
            SrodekTrwaly.PoKodzie = poKodzie;
            tmp.Sort();
            lstST.Items = tmp.ToArray();
            if (ostatniSrodek != null)
            {
                // Ids are compared, not references; if no asset with that id passes the filters,
                // no selection is set.
                for (int i = 0; i < tmp.Count; i++)
                {
                    if (ostatniSrodek.id == tmp[i].id)
                    {
                        lstST.SelectedItem = tmp[i];
                    }
                }
            }
        }

        void Sortuj()
        {
            poKodzie = !poKodzie;
            Wyswietl();
        }

        void btnAnuluj_Click() {
            Context.Offline = true;
        }

        void Edytuj() {
            if (lstST.SelectedItem == null)
                return;
            Context.GetScreen<Edycja>().st = lstST.SelectedItem;
            GoTo<Edycja>();
        }

    }
}
