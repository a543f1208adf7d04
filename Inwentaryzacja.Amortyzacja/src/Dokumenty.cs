/*
 * Static helpers that turn fixed assets into printed documents. WystawOT and WystawLT first give
 * missing document numbers inside a transaction, asking the user per asset or for all of them,
 * then preview the document. DrukujST only previews asset cards. PrzygotujPK sums a period's
 * depreciation per cost centre (MPK) into posting items, and WystawPK previews them;
 * DokumentPKParametry calls these two in that order with the same period. Each method opens its
 * own transaction through Services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
    class Dokumenty
    {
        /// <summary>
        /// Gives an OT number to assets that lack one and marks them active. Depreciated ones get
        /// their plan recalculated. The changes are saved and committed, then an OT document
        /// listing every given asset, numbered or not, is previewed.
        /// </summary>
        public static void WystawOT(ICollection<DB.SrodekTrwaly> srodki)
        {
            List<IRow> rows = new List<IRow>();
            using (Transaction tr = Services.BeginTransaction())
            {
                // Null means ask again at the next unnumbered asset; true or false is a remembered
                // answer that applies to the rest. Dialog buttons return 0 'yes, this one', 1
                // 'yes, all', 2 'no, this one', 3 'no, none'.
                bool? nadajWszystkim = null;
                IPersistence persist = tr.Get<IPersistence>();
                INumerator numerator = tr.Get<INumerator>();
                // Fetched once, on the first accepted asset, and then shared by every asset
                // numbered in this call, so one batch gets a single OT number.
                string numerOT = null;

                foreach (SrodekTrwaly srodek in srodki)
                {
                    // Every asset goes to the printout, including those already numbered and those
                    // the user declined.
                    rows.Add(srodek);

                    if (string.IsNullOrEmpty(srodek.NumerOT))
                    {
                        // Stays -1 when a remembered answer is reused, so the reset below is
                        // skipped and that answer carries on.
                        int result = -1;
                        if (!nadajWszystkim.HasValue)
                        {
                            result = Services.Get<IGUI>().MessageBox("Środek o numerze " + srodek.Kod + " nie ma jeszcze nadanego numeru OT. Czy nadać numer i oznaczyć środek jako aktywny?", MessageBoxIcon.Question, "Tak, tylko ten", "Tak, wszystkie", "Nie, tylko ten", "Nie, żaden");
                            // A closed dialog returns before Commit, so nothing is printed.
                            if (result == -1) return;
                            if (result == 0 || result == 1)
                                nadajWszystkim = true;
                            if (result == 2 || result == 3)
                                nadajWszystkim = false;
                        }
                        // For example, answer 0 sets true for this asset and the reset below
                        // clears it, so the next unnumbered asset asks again; answer 1 keeps true
                        // for all later ones.
                        if (nadajWszystkim.HasValue && nadajWszystkim.Value)
                        {
                            if (numerOT == null)
                                numerOT = numerator.GetSequence("OT", AmortyzacjaParams.Get.NumeracjaOT).GetNextNumber(DateTime.Now);
                            srodek.NumerOT = numerOT;
                            if (!srodek.DataPrzyjecia.HasValue)
                                srodek.DataPrzyjecia = DateTime.Now;
                            srodek.Stan = STStan.Aktywny;

                            if (srodek.CzyAmortyzowany)
                            {
                                // The calculation uses this transaction's persistence. If it
                                // throws KalkulacjaException, a warning names the asset and the
                                // method returns before Commit and before printing.
                                Kalkulacja k = ServicesHelper.Create<Kalkulacja>();
                                k.p = persist;
                                try
                                {
                                    k.Przelicz(srodek);
                                }
                                catch (KalkulacjaException ex)
                                {
                                    Services.Get<IGUI>().MessageBox("Dla środka " + srodek.Nazwa + " (" + srodek.Kod + ") nie udało się wygenerować planu amortyzacji:\n" + ex.Message, MessageBoxIcon.Warning);
                                    return;
                                }
                            }

                            // Only accepted assets are updated; declined ones are just printed.
                            persist.Update(srodek);
                        }
                        if (result == 0 || result == 2)
                            nadajWszystkim = null;
                    }
                }

                // Commit runs before the print preview, while the transaction is still in scope.
                tr.Commit();

                using (IPrint print = Services.Get<IPrint>())
                {
                    DokumentOT ot = ServicesHelper.Create<DokumentOT>();
                    ot.Rows = rows;
                    IPrintInstance instance = print.Prepare(ot);
                    instance.ShowPreview(true);
                }
            }
        }

        /// <summary>
        /// The liquidation counterpart of WystawOT. Accepted assets get a ZT-sequence number, a
        /// liquidation date if none is set, and state Zlikwidowany; there is no plan recalculation.
        /// Printing runs in a second transaction after the first one is committed.
        /// </summary>
        public static void WystawLT(ICollection<DB.SrodekTrwaly> srodki)
        {
            List<IRow> rows = new List<IRow>();

            using (Transaction tr = Services.BeginTransaction())
            {
                bool? nadajWszystkim = null;
                IPersistence persist = tr.Get<IPersistence>();

                // The numerator is disposed when the numbering loop ends, before Commit.
                using (INumerator numerator = tr.Get<INumerator>())
                {
                    foreach (SrodekTrwaly srodek in srodki)
                    {
                        if (string.IsNullOrEmpty(srodek.NumerLT))
                        {
                            int result = -1;
                            if (!nadajWszystkim.HasValue)
                            {
                                result = Services.Get<IGUI>().MessageBox("Środek o numerze " + srodek.Kod + " nie ma jeszcze nadanego numeru LT. Czy nadać numer i oznaczyć środek jako zlikwidowany?", MessageBoxIcon.Question, "Tak, tylko ten", "Tak, wszystkie", "Nie, tylko ten", "Nie, żaden");
                                // A closed dialog returns before Commit and before any printing.
                                if (result == -1) return;
                                if (result == 0 || result == 1)
                                    nadajWszystkim = true;
                                if (result == 2 || result == 3)
                                    nadajWszystkim = false;
                            }
                            if (nadajWszystkim.HasValue && nadajWszystkim.Value)
                            {
                                // Each accepted asset draws its own next number, unlike OT, where
                                // the whole batch shares one.
                                srodek.NumerLT = numerator.GetSequence("ZT", AmortyzacjaParams.Get.NumeracjaZT).GetNextNumber(DateTime.Now);
                                if (!srodek.DataLikwidacji.HasValue)
                                    srodek.DataLikwidacji = DateTime.Now;
                                srodek.Stan = STStan.Zlikwidowany;

                                persist.Update(srodek);
                            }
                            // The single-asset answers 0 and 2 are forgotten here, so the next
                            // unnumbered asset asks again.
                            if (result == 0 || result == 2)
                                nadajWszystkim = null;
                        }
                    }
                }

                tr.Commit();
            }

            // The first transaction has ended, so each asset is bound to this new one before it
            // becomes a print row.
            using (Transaction tr = Services.BeginTransaction())
            {
                foreach (SrodekTrwaly srodek in srodki)
                {
                    srodek.Transaction = tr;
                    rows.Add(srodek);
                }

                using (IPrint print = Services.Get<IPrint>())
                {

                    DokumentLT lt = new DokumentLT();
                    lt.Rows = rows;
                    IPrintInstance instance = print.Prepare(lt);
                    instance.ShowPreview(true);
                }
            }
        }

        /// <summary>
        /// Previews asset cards for the given assets without changing them. Each asset is bound to
        /// the open transaction first, as in the print step of WystawLT.
        /// </summary>
        public static void DrukujST(ICollection<DB.SrodekTrwaly> srodki)
        {
            using (Transaction tr = Services.BeginTransaction())
            {
                List<IRow> rows = new List<IRow>();
                foreach (SrodekTrwaly srodek in srodki)
                {
                    srodek.Transaction = tr;
                    rows.Add(srodek);
                }

                using (IPrint print = Services.Get<IPrint>())
                {
                    KartaSrodka pr = ServicesHelper.Create<KartaSrodka>();
                    pr.Rows = rows;
                    IPrintInstance instance = print.Prepare(pr);
                    instance.ShowPreview(true);
                }
            }
        }

        /// <summary>
        /// Returns one posting item per cost centre, sorted by Kod. Only depreciated assets whose
        /// plan row has year okres.Year are read. In yearly mode all twelve months are added;
        /// otherwise only okres.Month is added.
        /// </summary>
        public static PozycjaPK[] PrzygotujPK(DateTime okres)
        {
            // The year is inserted into the SQL text as a number string.
            string rok = okres.Year.ToString();
            List<PozycjaPK> l = new List<PozycjaPK>();

            using (Transaction tr = Services.BeginTransaction())
            {
                IDB db = tr.Get<IDB>();
                IPersistence persist = tr.Get<IPersistence>();

                IRow[] rows = db.ExecuteQuery(
                    "SELECT \r\n" +
                    "SrodekTrwaly.ST_MPK1 AS MPK1,\r\n" +
                    "SrodekTrwaly.ST_MPK2 AS MPK2,\r\n" +
                    "SrodekTrwaly.ST_MPK3 AS MPK3,\r\n" +
                    "SrodekTrwaly.ST_MPK4 AS MPK4,\r\n" +
                    "SrodekTrwaly.ST_MPK5 AS MPK5,\r\n" +
                    "SrodekTrwaly.ST_MPKUdzial1 AS MPKUdzial1,\r\n" +
                    "SrodekTrwaly.ST_MPKUdzial2 AS MPKUdzial2,\r\n" +
                    "SrodekTrwaly.ST_MPKUdzial3 AS MPKUdzial3,\r\n" +
                    "SrodekTrwaly.ST_MPKUdzial4 AS MPKUdzial4,\r\n" +
                    "SrodekTrwaly.ST_MPKUdzial5 AS MPKUdzial5,\r\n" +
                    "PlanAmortyzacji.PA_Styczen AS Styczen,\r\n" +
                    "PlanAmortyzacji.PA_Luty AS Luty,\r\n" +
                    "PlanAmortyzacji.PA_Marzec AS Marzec,\r\n" +
                    "PlanAmortyzacji.PA_Kwiecien AS Kwiecien,\r\n" +
                    "PlanAmortyzacji.PA_Maj AS Maj,\r\n" +
                    "PlanAmortyzacji.PA_Czerwiec AS Czerwiec,\r\n" +
                    "PlanAmortyzacji.PA_Lipiec AS Lipiec,\r\n" +
                    "PlanAmortyzacji.PA_Sierpien AS Sierpien,\r\n" +
                    "PlanAmortyzacji.PA_Wrzesien AS Wrzesien,\r\n" +
                    "PlanAmortyzacji.PA_Pazdziernik AS Pazdziernik,\r\n" +
                    "PlanAmortyzacji.PA_Listopad AS Listopad,\r\n" +
                    "PlanAmortyzacji.PA_Grudzien AS Grudzien\r\n" +
                    "FROM (PlanAmortyzacji\r\n" +
                    "INNER JOIN SrodekTrwaly ON SrodekTrwaly.ST_ID = PlanAmortyzacji.PA_SrodekTrwaly)\r\n" +
                    "WHERE SrodekTrwaly.ST_CzyAmortyzowany <> 0 AND [PA_Rok] = " + rok);

                // Maps an MPK id to the amount accumulated across all rows. Get returns -1 when an
                // MPK slot is empty.
                Dictionary<long, decimal> d = new Dictionary<long, decimal>();

                foreach (IRow row in rows)
                {
                    long mpk1 = row.Get<long>("MPK1", -1);
                    long mpk2 = row.Get<long>("MPK2", -1);
                    long mpk3 = row.Get<long>("MPK3", -1);
                    long mpk4 = row.Get<long>("MPK4", -1);
                    long mpk5 = row.Get<long>("MPK5", -1);

                    decimal mpk1udzial = row.Get<decimal>("MPKUdzial1", 0);
                    decimal mpk2udzial = row.Get<decimal>("MPKUdzial2", 0);
                    decimal mpk3udzial = row.Get<decimal>("MPKUdzial3", 0);
                    decimal mpk4udzial = row.Get<decimal>("MPKUdzial4", 0);
                    decimal mpk5udzial = row.Get<decimal>("MPKUdzial5", 0);

                    decimal razem = 0;

                    // For example, with okres in March and yearly mode off, only Marzec is added;
                    // with yearly mode on, all months of that year are added.
                    if (Modules.Current.PKRoczny || okres.Month == 1) razem += row.Get<decimal>("Styczen", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 2) razem += row.Get<decimal>("Luty", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 3) razem += row.Get<decimal>("Marzec", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 4) razem += row.Get<decimal>("Kwiecien", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 5) razem += row.Get<decimal>("Maj", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 6) razem += row.Get<decimal>("Czerwiec", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 7) razem += row.Get<decimal>("Lipiec", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 8) razem += row.Get<decimal>("Sierpien", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 9) razem += row.Get<decimal>("Wrzesien", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 10) razem += row.Get<decimal>("Pazdziernik", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 11) razem += row.Get<decimal>("Listopad", 0);
                    if (Modules.Current.PKRoczny || okres.Month == 12) razem += row.Get<decimal>("Grudzien", 0);

                    // Shares are percentages, so each slot first gets razem times its share
                    // divided by 100.
                    decimal m1 = (razem * mpk1udzial) / 100;
                    decimal m2 = (razem * mpk2udzial) / 100;
                    decimal m3 = (razem * mpk3udzial) / 100;
                    decimal m4 = (razem * mpk4udzial) / 100;
                    decimal m5 = (razem * mpk5udzial) / 100;

                    // The slot before the first empty one, checked from MPK2 on, gets the
                    // remainder instead of its share, so the parts add up to razem. For example,
                    // razem 100, shares 33.33/33.33/33.33 and MPK4 empty gives m1 33.33, m2 33.33
                    // and m3 100 - 66.66 = 34.34? no: 33.34. With only MPK1 set, it gets the whole
                    // amount whatever its share.
                    if (mpk2 == -1) m1 = razem;
                    else if (mpk3 == -1) m2 = razem - m1;
                    else if (mpk4 == -1) m3 = razem - m1 - m2;
                    else if (mpk5 == -1) m4 = razem - m1 - m2 - m3;
                    else m5 = razem - m1 - m2 - m3 - m4;

                    // A key must exist before += on the indexer, so each used MPK starts at zero.
                    // Empty slots (-1) get no entry and their amount is not booked.
                    if (mpk1 != -1 && !d.ContainsKey(mpk1))
                        d[mpk1] = 0;
                    if (mpk2 != -1 && !d.ContainsKey(mpk2))
                        d[mpk2] = 0;
                    if (mpk3 != -1 && !d.ContainsKey(mpk3))
                        d[mpk3] = 0;
                    if (mpk4 != -1 && !d.ContainsKey(mpk4))
                        d[mpk4] = 0;
                    if (mpk5 != -1 && !d.ContainsKey(mpk5))
                        d[mpk5] = 0;

                    if (mpk1 != -1)
                        d[mpk1] += m1;
                    if (mpk2 != -1)
                        d[mpk2] += m2;
                    if (mpk3 != -1)
                        d[mpk3] += m3;
                    if (mpk4 != -1)
                        d[mpk4] += m4;
                    if (mpk5 != -1)
                        d[mpk5] += m5;



                }

                // Cost centres are looked up in a cache of all MPK rows. An id with no matching
                // row becomes a "(pozostałe)" item that is off-balance and has no accounts set.
                IDictionary<long, MPK> mpks = persist.GetAllAsCache<MPK>();

                // LP is assigned in dictionary order, before the final sort by Kod.
                int lp = 1;
                foreach (KeyValuePair<long, decimal> kvp in d)
                {
                    PozycjaPK pk = new PozycjaPK();
                    MPK mpk = mpks.ContainsKey(kvp.Key) ? mpks[kvp.Key] : null;
                    pk.LP = lp;
                    pk.Kwota = kvp.Value;
                    if (mpk == null)
                    {
                        pk.Kod = "(pozostałe)";
                        pk.Nazwa = "(pozostałe)";
                        pk.Pozabilansowe = true;
                    }
                    else
                    {
                        pk.Kod = mpk.Konto;
                        pk.Nazwa = mpk.Nazwa;
                        pk.KontoMA = mpk.KontoMA;
                        pk.KontoWN = mpk.KontoWN;
                        pk.Pozabilansowe = mpk.Pozabilansowe;
                    }

                    l.Add(pk);

                    lp++;
                }

                tr.Commit();
            }

            // Sorting by Kod puts items with the same account next to each other.
            return l.OrderBy(pk => pk.Kod).ToArray();
        }

        /// <summary>
        /// Nothing is saved here. A transaction is held open only while the document, dated with
        /// the period, is prepared and shown in preview.
        /// </summary>
        public static void WystawPK(PozycjaPK[] pki, DateTime okres)
        {
            using (Services.BeginTransaction())
            using (IPrint print = Services.Get<IPrint>())
            {
                DokumentPK pk = ServicesHelper.Create<DokumentPK>();
                pk.Data = okres;
                pk.Rows = pki;
                IPrintInstance instance = print.Prepare(pk);
                instance.ShowPreview(true);
            }
        }
    }
}
