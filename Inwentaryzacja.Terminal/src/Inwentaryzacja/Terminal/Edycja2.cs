/*
 * Second step of asset editing, for branch and location. The branch combo and its list button
 * exist only when Baza.Opcje.filie is set, and later uses of cbFilie are guarded by the same flag.
 * With branches on, picking a branch narrows the location combo through ZmianaFilii. Zapisz writes
 * the choices into st and saves it, and Dalej passes st to Edycja3.
 */
using System.Collections.Generic;
using System.Linq;
using Dorvetec.Terminal.UI;
using Dorvetec.Terminal;

namespace Inwentaryzacja.Terminal
{
    class Edycja2 : Screen
    {
        internal SrodekTrwaly st;
        LComboBox<Filia> cbFilie;
        LComboBox<Lokalizacja> cbLokalizacje;

        public Edycja2()
        {
            List<LControl> cs = new List<LControl>();
            cs.Add(new LLabel(Baza.Locale.Main_Browse, true, true));
            if (Baza.Opcje.filie)
            {
                cbFilie = new LComboBox<Filia>(ZmianaFilii);
                cs.Add(new LeftRightPanel(new LLabel(Baza.Locale.Asset_Branch??""), cbFilie));
                cs.Add(new LButton(Baza.Locale.Edit_List, delegate { GoTo<ListaFilii>(); }));
            }
            cbLokalizacje = new LComboBox<Lokalizacja>();
            cs.Add(new LeftRightPanel(new LLabel(Baza.Locale.Asset_Location??""), cbLokalizacje));
            cs.Add(new LButton(Baza.Locale.Edit_List, delegate { GoTo<ListaLokalizacji>(); }));
            
            cs.Add(new LButton(Baza.Locale.Edit_UpdateAsset, Zapisz));
            cs.Add(new LButton(">>>", Dalej));
            layout = new TopBottomPanel(cs.ToArray());
        }

        public override void OnShown()
        {
            base.OnShown();
            if (st == null)
                return;
            if (Baza.Opcje.filie)
            {
                // In branch mode the locations are filled through ZmianaFilii rather than
                // directly, so the list matches the asset's branch.
                cbFilie.Items = Baza.Filie.GetAll();
                cbFilie.SelectedItem = st.filia;
                ZmianaFilii();
            }
            else
            {
                cbLokalizacje.Items = Baza.Lokalizacje.GetAll();
                cbLokalizacje.SelectedItem = st.lokalizacja;
            }
        }

        /// <summary>
        /// Keeps only locations whose filia equals the selected branch; with no branch selected, it
        /// keeps the locations that have none. Either way it then tries to reselect the asset's
        /// current location.
        /// </summary>
        void ZmianaFilii() {
            Filia f = cbFilie.SelectedItem;
            if (f != null)
            {
                Lokalizacja[] ls = Baza.Lokalizacje.GetAll();
                List<Lokalizacja> ll = new List<Lokalizacja>();
                foreach (Lokalizacja l in ls)
                {
                    if (l.filia == f)
                        ll.Add(l);
                }
                cbLokalizacje.Items = ll.ToArray();
                cbLokalizacje.SelectedItem = st.lokalizacja;
            }
            else
            {
                List<Lokalizacja> ll = new List<Lokalizacja>();
                foreach (Lokalizacja l in Baza.Lokalizacje.GetAll())
                {
                    if (l.filia == null)
                        ll.Add(l);
                }
                cbLokalizacje.Items = ll.ToArray();
                cbLokalizacje.SelectedItem = st.lokalizacja;
            }
            
        }

        void Zapisz()
        {
            // The branch is written only in branch mode, since cbFilie is null otherwise.
            if (Baza.Opcje.filie)
                st.filia = cbFilie.SelectedItem;
            st.lokalizacja = cbLokalizacje.SelectedItem;
            Baza.SrodkiTrwale.Modify(st);
            Context.MsgBox(Baza.Locale.Edit_Saved);
        }

        void Dalej() {
            // st is handed over before GoTo, so Edycja3 opens on the same asset.
            Context.GetScreen<Edycja3>().st = st;
            GoTo<Edycja3>();
        }
    }
}
