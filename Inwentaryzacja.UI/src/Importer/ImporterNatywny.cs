/*
 * Holds the data arrays loaded for an import and writes them to storage through IPersistence.
 * Wczytaj is called once per loaded object and files each array into the field of its type,
 * collecting single Zawartosc objects into a list. Skasuj then clears the matching tables and
 * Zapisz inserts the held data, both touching only types that were loaded. When Consts.Filia is
 * set, both steps are limited to rows tied to that Filia, and the rest are dropped. User, role and
 * membership data are handled only when there is no current user or that user has the role
 * "Zarządzanie programem".
 */
using System;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Importer
{
    public class ImporterNatywny
    {
        /// <summary>
        /// Each field stays null until Wczytaj receives an object of its type, and a null field
        /// makes Skasuj and Zapisz skip that type.
        /// </summary>
        protected SrodekTrwaly[] sts;
        protected Lokalizacja[] loks;
        protected SrodekTrwalyZmiana[] stzs;
        protected Filia[] filie;
        protected List<Zawartosc> zawartosci;
        protected Plik[] pliki;
        protected Osoba[] osoby;
        protected SzablonWydruku[] szablony;
        protected Naprawa[] naprawy;
        protected RodzajWlasny[] rws;
        protected Dorvetec.Authentication.User[] uzytkownicy;
        protected Dorvetec.Authentication.Role[] role;
        protected Dorvetec.Authentication.Membership[] uprawnienia;
        protected Dorvetec.Numerator.NumeratorDB[] numerator;

        public virtual void Wczytaj(object o)
        {
            // The first four fields are filled only while still null, so the first array of that
            // type is kept and later ones are ignored; `as` yields null for any other type and
            // leaves the field unset. The fields below are overwritten by each matching array, so
            // the last one wins.
            if (sts == null) sts = o as SrodekTrwaly[];
            if (loks == null) loks = o as Lokalizacja[];
            if (stzs == null) stzs = o as SrodekTrwalyZmiana[];
            if (filie == null) filie = o as Filia[];
            if (o is Plik[]) pliki = o as Plik[];
            if (o is Osoba[]) osoby = o as Osoba[];
            if (o is SzablonWydruku[]) szablony = o as SzablonWydruku[];
            if (o is Naprawa[]) naprawy = o as Naprawa[];
            if (o is RodzajWlasny[]) rws = o as RodzajWlasny[];
            if (o is Dorvetec.Authentication.User[]) uzytkownicy = o as Dorvetec.Authentication.User[];
            if (o is Dorvetec.Authentication.Role[]) role = o as Dorvetec.Authentication.Role[];
            if (o is Dorvetec.Authentication.Membership[]) uprawnienia = o as Dorvetec.Authentication.Membership[];
            if (o is Dorvetec.Numerator.NumeratorDB[]) numerator = o as Dorvetec.Numerator.NumeratorDB[];
            // Zawartosc arrives as single objects, not arrays, and each one is appended to a list
            // created on first use.
            if (o is Zawartosc)
            {
                if (zawartosci == null) zawartosci = new List<Zawartosc>();
                zawartosci.Add((Zawartosc)o);
            }
        }

        public virtual void Skasuj(IPersistence p)
        {
            // With no Filia set, each loaded type's table is cleared entirely.
            if (Consts.Filia == null)
            {
                if (pliki != null) p.Delete<Plik>();
                if (naprawy != null) p.Delete<Naprawa>();
                if (zawartosci != null) p.Delete<Zawartosc>();
                if (sts != null) p.Delete<SrodekTrwaly>();
                if (loks != null) p.Delete<Lokalizacja>();
                if (stzs != null) p.Delete<SrodekTrwalyZmiana>();
                if (filie != null) p.Delete<Filia>();
            }
            else
            {
                // Zawartosc is deleted first because its subquery reaches it through Plik rows.
                // Plik, Naprawa and SrodekTrwalyZmiana go before SrodekTrwaly because their
                // subqueries pick asset IDs by st_Filia, so reordering would leave those rows
                // behind. Example: with Filia ID 3, only rows tied to assets whose st_Filia is 3
                // are removed.
                if (zawartosci != null) p.Transaction.Get<IDB>().ExecuteNonQuery("DELETE FROM Zawartosc WHERE zaw_ID IN (SELECT plk_Zawartosc FROM Plik WHERE plk_SrodekTrwaly IN (SELECT st_ID FROM SrodekTrwaly WHERE st_Filia=" + Consts.Filia.ID + "))");
                if (pliki != null) p.Transaction.Get<IDB>().ExecuteNonQuery("DELETE FROM Plik WHERE plk_SrodekTrwaly IN (SELECT st_ID FROM SrodekTrwaly WHERE st_Filia=" + Consts.Filia.ID + ")");
                if (naprawy != null) p.Transaction.Get<IDB>().ExecuteNonQuery("DELETE FROM Naprawa WHERE nap_SrodekTrwaly IN (SELECT st_ID FROM SrodekTrwaly WHERE st_Filia=" + Consts.Filia.ID + ")");
                if (stzs != null) p.Transaction.Get<IDB>().ExecuteNonQuery("DELETE FROM SrodekTrwalyZmiana WHERE stz_SrodekTrwaly IN (SELECT st_ID FROM SrodekTrwaly WHERE st_Filia=" + Consts.Filia.ID + ")");
                if (sts != null) p.Transaction.Get<IDB>().ExecuteNonQuery("DELETE FROM SrodekTrwaly WHERE st_Filia=" + Consts.Filia.ID);
                if (loks != null) p.Transaction.Get<IDB>().ExecuteNonQuery("DELETE FROM Lokalizacja WHERE lok_Filia=" + Consts.Filia.ID);
                if (filie != null) p.Transaction.Get<IDB>().ExecuteNonQuery("DELETE FROM Filia WHERE fil_ID=" + Consts.Filia.ID);
            }
            // These types are cleared in full whether or not a Filia is set.
            if (osoby != null) p.Delete<Osoba>();
            if (szablony != null) p.Delete<SzablonWydruku>();
            if (rws != null) p.Delete<RodzajWlasny>();
            if (numerator != null) p.Delete<Dorvetec.Numerator.NumeratorDB>();
            if (Dorvetec.ServiceProvider.DorvetecEnv.IUser == null || Dorvetec.ServiceProvider.DorvetecEnv.IUser.IsInRole("Zarządzanie programem"))
            {
                // Membership is deleted before Role and User, the reverse of the insert order in
                // Zapisz.
                if (uprawnienia != null) p.Delete<Dorvetec.Authentication.Membership>();
                if (role != null) p.Delete<Dorvetec.Authentication.Role>();
                if (uzytkownicy != null) p.Delete<Dorvetec.Authentication.User>();
            }
        }

        public virtual void Zapisz(IPersistence p)
        {
            if (rws != null) p.InsertBulk<RodzajWlasny>(rws);
            if (osoby != null) p.InsertBulk<Osoba>(osoby);
            if (szablony != null) p.InsertBulk<SzablonWydruku>(szablony);
            if (numerator != null) p.InsertBulk<Dorvetec.Numerator.NumeratorDB>(numerator);
            if (Consts.Filia == null)
            {
                if (sts != null)
                {
                    // Only this branch sets the flag; the Filia branch inserts assets without it.
                    foreach (SrodekTrwaly x in sts) x.NieAktualizujOstatniejModyfikacji = true;
                    p.InsertBulk<SrodekTrwaly>(sts);
                }
                if (loks != null) p.InsertBulk<Lokalizacja>(loks);
                if (stzs != null)
                {
                    // Asset references are made non-negative before insert, e.g. an ID of -12
                    // becomes 12.
                    foreach (SrodekTrwalyZmiana x in stzs) if (x.SrodekTrwaly != null) x.SrodekTrwaly.ID = Math.Abs(x.SrodekTrwaly.ID);
                    p.InsertBulk<SrodekTrwalyZmiana>(stzs);
                }
                if (filie != null) p.InsertBulk<Filia>(filie);
                if (zawartosci != null) p.InsertBulk<Zawartosc>(zawartosci);
                if (pliki != null)
                {
                    foreach (Plik x in pliki) if (x.SrodekTrwaly != null) x.SrodekTrwaly.ID = Math.Abs(x.SrodekTrwaly.ID);
                    p.InsertBulk<Plik>(pliki);
                }
                if (naprawy != null)
                {
                    foreach (Naprawa x in naprawy) if (x.SrodekTrwaly != null) x.SrodekTrwaly.ID = Math.Abs(x.SrodekTrwaly.ID);
                    p.InsertBulk<Naprawa>(naprawy);
                }
            }
            else
            {
                // ist records the IDs of inserted assets and ip the Zawartosc IDs of inserted
                // files, and later filters use them to keep only rows reachable from this Filia's
                // assets.
                Dictionary<long, bool> ist = new Dictionary<long, bool>();
                Dictionary<long, bool> ip = new Dictionary<long, bool>();
                if (sts != null)
                {
                    // l is a deferred query, so it is evaluated once by InsertBulk and again by
                    // the loop that fills ist.
                    IEnumerable<SrodekTrwaly> l = sts.Where(x => x.Filia == Consts.Filia);
                    p.InsertBulk<SrodekTrwaly>(l);
                    foreach (SrodekTrwaly x in l) ist[x.ID] = true;
                }
                if (loks != null) p.InsertBulk<Lokalizacja>(loks.Where(x => x.Filia == Consts.Filia));
                // Changes, files and repairs are kept only when they belong to an asset recorded in ist.
                // Those with no asset are dropped.
                if (stzs != null) p.InsertBulk<SrodekTrwalyZmiana>(stzs.Where(x => x.SrodekTrwaly != null && ist.ContainsKey(x.SrodekTrwaly.ID)));
                // Only the Filia whose ID equals the current one is inserted, and other Filia rows
                // in the import are dropped.
                if (filie != null) p.InsertBulk<Filia>(filie.Where(x => x.ID == Consts.Filia.ID));
                if (pliki != null)
                {
                    // Example: with ist holding 5 and 7, a file pointing to asset 5 with Zawartosc
                    // 30 is inserted and adds 30 to ip, while a file pointing to asset 9 is
                    // skipped.
                    IEnumerable<Plik> l = pliki.Where(x => x.SrodekTrwaly != null && ist.ContainsKey(x.SrodekTrwaly.ID));
                    p.InsertBulk<Plik>(l);
                    foreach (Plik x in l) ip[x.Zawartosc.ID] = true;
                }
                if (naprawy != null)
                {
                    // IDs are made non-negative before the filter runs, so a repair pointing to -5
                    // matches an inserted asset 5.
                    foreach (Naprawa x in naprawy) if (x.SrodekTrwaly != null) x.SrodekTrwaly.ID = Math.Abs(x.SrodekTrwaly.ID);
                    p.InsertBulk<Naprawa>(naprawy.Where(x => x.SrodekTrwaly != null && ist.ContainsKey(x.SrodekTrwaly.ID)));
                }
                // Zawartosc comes last because it is filtered by ip, which is filled only once the
                // files are inserted; contents that no kept file uses are dropped.
                if (zawartosci != null) p.InsertBulk<Zawartosc>(zawartosci.Where(x => ip.ContainsKey(x.ID)));
            }
            if (Dorvetec.ServiceProvider.DorvetecEnv.IUser == null || Dorvetec.ServiceProvider.DorvetecEnv.IUser.IsInRole("Zarządzanie programem"))
            {
                // Users, roles and memberships are inserted in that order, under the same user
                // check as in Skasuj.
                if (uzytkownicy != null) p.InsertBulk<Dorvetec.Authentication.User>(uzytkownicy);
                if (role != null) p.InsertBulk<Dorvetec.Authentication.Role>(role);
                if (uprawnienia != null) p.InsertBulk<Dorvetec.Authentication.Membership>(uprawnienia);
            }
        }
    }
}
