/*
 * Builds the nested change-location menu for the fixed-asset browser and applies the chosen
 * location to each selected asset. With the branches module on, the top group holds one subgroup
 * per branch the user has rights to, and each subgroup lists that branch's locations; without the
 * module, locations are listed directly. Any list longer than 18 is split into segment groups of
 * up to 18, named by their first and last entry. Leaf actions are created only for locations whose
 * CzySaUprawnienia is set, and running one moves the assets inside a single transaction.
 */
using System;
using System.Collections.Generic;
using Dorvetec.GUI;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;
using Dorvetec.Core.Resources;
using System.Drawing;

namespace Inwentaryzacja.UI
{
    public class ZmianaLokalizacjiActionGroup : BrowserActionGroup<SrodekTrwaly>
    {
        public override string Description
        {
            get { return Locale.Current.Assets_ChangeLocation_ToolTip; }
        }

        public override string Name
        {
            get { return Locale.Current.Assets_ChangeLocation; }
        }

        public override Image Icon
        {
            get { return Icons.ruchy; }
        }

        public override bool Multi
        {
            get { return true; }
        }

        protected override void RegisterActions()
        {
            using (IPersistence ip = Services.Get<IPersistence>())
            {
                if (Modules.Current.Filie)
                {
                    // Both lists are loaded once and sorted by name. Each branch group gets its
                    // share by filtering the location array, so locations keep name order inside
                    // every group.
                    Filia[] filie = ip.GetAll<Filia>().OrderBy(f => f.Nazwa).ToArray();
                    Lokalizacja[] lokalizacje = ip.GetAll<Lokalizacja>().OrderBy(l => l.Nazwa).ToArray();
                    foreach (Filia filia in filie)
                    {
                        // Branches without rights get no group at all.
                        if (filia.CzySaUprawnienia)
                        {
                            ZmianaLokalizacjiFiliaActionGroup group = ServicesHelper.Create<ZmianaLokalizacjiFiliaActionGroup>();
                            group.Filia = filia;
                            group.lokalizacje = lokalizacje.Where(l => l.Filia == filia).ToArray();
                            AddAction<ZmianaLokalizacjiFiliaActionGroup>(group);
                        }
                    }
                }
                else
                {
                    Lokalizacja[] lokalizacje = ip.GetAll<Lokalizacja>().OrderBy(l => l.Nazwa).ToArray();
                    if (lokalizacje.Length > 18)
                    {
                        // The segment count is the ceiling of n/18. For 40 locations, (40-1)/18 is
                        // 2, so i runs from 0 to 2 and Skip/Take yields groups of 18, 18 and 4.
                        for (int i = 0; i <= (lokalizacje.Length - 1) / 18; i++)
                        {
                            ZmianaLokalizacjiSegmentActionGroup group = ServicesHelper.Create<ZmianaLokalizacjiSegmentActionGroup>();
                            group.lokalizacje = lokalizacje.Skip(i * 18).Take(18).ToArray();
                            AddAction<ZmianaLokalizacjiSegmentActionGroup>(group);
                        }
                    }
                    else
                    {
                        // With 18 or fewer, there is one action per permitted location and no
                        // segment level.
                        foreach (Lokalizacja l in lokalizacje)
                        {
                            if (l.CzySaUprawnienia)
                            {
                                ZmianaLokalizacjiAction action = ServicesHelper.Create<ZmianaLokalizacjiAction>();
                                action.Lokalizacja = l;
                                AddAction<ZmianaLokalizacjiAction>(action);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// This is one branch's submenu. The parent group sets Filia and lokalizacje right after
    /// creating it, and Name and RegisterActions read them, so they throw if either is null.
    /// </summary>
    class ZmianaLokalizacjiFiliaActionGroup : BrowserActionGroup<SrodekTrwaly>
    {
        public Filia Filia { get; set; }

        internal Lokalizacja[] lokalizacje;

        public override string Description
        {
            get { return Locale.Current.Assets_ChangeLocation_ToolTip; }
        }

        public override string Name
        {
            get { return Filia.ToString(); }
        }

        public override Image Icon
        {
            get { return Icons.jednostki; }
        }

        public override bool Multi
        {
            get { return true; }
        }

        protected override void RegisterActions()
        {
            using (IPersistence ip = Services.Get<IPersistence>())
            {
                // The same 18-item splitting as in the top group is applied, but only to this
                // branch's locations.
                if (lokalizacje.Length > 18)
                {
                    for (int i = 0; i <= (lokalizacje.Length - 1) / 18; i++)
                    {
                        ZmianaLokalizacjiSegmentActionGroup group = ServicesHelper.Create<ZmianaLokalizacjiSegmentActionGroup>();
                        group.lokalizacje = lokalizacje.Skip(i * 18).Take(18).ToArray();
                        AddAction<ZmianaLokalizacjiSegmentActionGroup>(group);
                    }
                }
                else
                {
                    foreach (Lokalizacja l in lokalizacje)
                    {
                        if (l.CzySaUprawnienia)
                        {
                            ZmianaLokalizacjiAction action = ServicesHelper.Create<ZmianaLokalizacjiAction>();
                            action.Lokalizacja = l;
                            AddAction<ZmianaLokalizacjiAction>(action);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A submenu for one slice of at most 18 sorted locations. Name reads lokalizacje.First() and
    /// Last(), so the array must not be empty, which the Skip/Take slicing ensures.
    /// </summary>
    class ZmianaLokalizacjiSegmentActionGroup : BrowserActionGroup<SrodekTrwaly>
    {
        internal Lokalizacja[] lokalizacje;

        public override string Description
        {
            get { return Locale.Current.Assets_ChangeLocation_ToolTip; }
        }

        public override string Name
        {
            get { return lokalizacje.First() + " ... " + lokalizacje.Last(); }
        }

        public override System.Drawing.Image Icon
        {
            get { return Icons.www; }
        }

        public override bool Multi
        {
            get { return true; }
        }

        protected override void RegisterActions()
        {
            using (IPersistence ip = Services.Get<IPersistence>())
            {
                foreach (Lokalizacja l in lokalizacje)
                {
                    // Rights are checked here rather than when slicing, so a segment may show
                    // fewer than 18 entries.
                    if (l.CzySaUprawnienia)
                    {
                        ZmianaLokalizacjiAction action = ServicesHelper.Create<ZmianaLokalizacjiAction>();
                        action.Lokalizacja = l;
                        AddAction<ZmianaLokalizacjiAction>(action);
                    }
                }
            }
        }
    }

    /// <summary>
    /// This is a leaf action: Lokalizacja must be set before Name is read or RunImpl runs.
    /// </summary>
    class ZmianaLokalizacjiAction : BrowserAction<SrodekTrwaly>
    {
        public Lokalizacja Lokalizacja { get; set; }
        public override string Description
        {
            get { return Locale.Current.Assets_ChangeLocation_ToolTip; }
        }

        public override string Name
        {
            get { return Lokalizacja.ToString(); }
        }

        public override System.Drawing.Image Icon
        {
            get { return Icons.www; }
        }

        public override bool Global
        {
            get { return false; }
        }

        public override bool Multi
        {
            get { return true; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        [RequiredRole(Role = "Zmiana lokalizacji środków")]
        protected override bool RunImpl()
        {
            using (Transaction trans = Services.BeginTransaction())
            {
                IPersistence per = trans.Get<IPersistence>();
                // The action acts on all selected rows, since Multi allows several.
                IList<SrodekTrwaly> lista = this.Browser.SelectedRecords;
                
                // This starts as null and is passed by ref to every CofnijAkceptacje call, so
                // whatever one call stores there carries over to the next asset in the batch.
                bool? nadajSygnatury = null;
                using (IProgressBar bar = Services.Get<IGUI>().StartProgressBar(Locale.Current.Common_Processing, lista.Count))
                {
                    foreach (SrodekTrwaly s in lista)
                    {
                        s.Lokalizacja = Lokalizacja;
                        // The asset's branch follows the new location's branch, which keeps the
                        // two consistent.
                        s.Filia = Lokalizacja.Filia;
                        //Przy zmianie lokalizacji następuje cofnięcie akceptacji
                        s.CofnijAkceptacje(per, ref nadajSygnatury);
                        per.Update<SrodekTrwaly>(s);
                        bar.Inc();
                    }
                }
                // The commit happens only after every asset is updated; an exception inside the
                // loop leaves the block without reaching Commit.
                trans.Commit();
            }
            // The browser is reloaded after the transaction is disposed, so it shows the new
            // locations and the withdrawn acceptances.
            this.Browser.Reload();
            return true;
        }
    }
}
