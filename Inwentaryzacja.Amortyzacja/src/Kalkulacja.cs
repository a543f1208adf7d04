using Inwentaryzacja.DB;
using Dorvetec;
using Dorvetec.ServiceProvider;
using System;

namespace Inwentaryzacja.Amortyzacja
{
    /// <summary>
    /// Kalkulacja planu amortyzacji dla środka trwałego
    /// </summary>
    public class Kalkulacja
    {
        public IPersistence p;

        protected DateTime okres;
        protected PlanAmortyzacji rok;
        protected SrodekTrwaly st;

        protected decimal wartoscBiezaca;
        protected decimal sumaZmian;

        /// <summary>
        /// Tworzenie klasy kalkulacyjnej
        /// </summary>
        public Kalkulacja()
        {
        }

        /// <summary>
        /// Przelicza plan amortyzacji dla jednego środka trwałego
        /// </summary>
        public void Przelicz(SrodekTrwaly st)
        {
            // sprawdzenie poprawności danych
            if (!st.CzyAmortyzowany)
            {
                throw new KalkulacjaException("Środek nie jest oznaczony jako amortyzowany.");
            }
            if (!st.Stopa.HasValue)
            {
                throw new KalkulacjaException("Przed wyliczeniem planu amortyzacji należy uzupełnić wartość stopy.");
            }
            if (st.Stopa <= 0 && st.Stopa.HasValue)
            {
                throw new KalkulacjaException("Wartość stopy amortyzacji musi być większa od zera.");
            }
            if (!st.Wartosc.HasValue)
            {
                throw new KalkulacjaException("Przed wyliczeniem planu amortyzacji należy uzupełnić wartość środka trwałego.");
            }
            if (!st.DataPrzyjecia.HasValue)
            {
                throw new KalkulacjaException("Do wyliczenia amortyzacji potrzebna jest poprawna data przyjęcia środka.");
            }

            // zapamiętanie środka, którego dotyczy plan amortyzacji
            this.st = st;

            // pobranie zmian wartości dla środka trwałego
            var zmiany = p.GetBy<ZmianaWartosci>(-1, "SrodekTrwaly", st, "DataZmiany");

            // usunięcie starego planu amortyzacji
            p.DeleteBy<PlanAmortyzacji>("SrodekTrwaly", st);

            // utworzenie początku falowania
            okres = new DateTime(st.DataPrzyjecia.Value.Year, st.DataPrzyjecia.Value.Month, 1);
            // Depreciation starts in the month after acceptance: an asset accepted on 15 March
            // gets its first write-off in April.
            okres = okres.AddMonths(1);

            // tworzenie zmiennych operacyjnych
            decimal mnoznik = st.Mnoznik ?? 1;
            decimal stopa = st.Stopa.Value;
            // Months are numbered as Month + Year * 12 so that differences between two numbers
            // give the count of months between them across year boundaries.
            int okresNum = okres.Month + okres.Year * 12;
            // Plan length in months derived from the rate, e.g. a rate of 20 gives 100 / 20 * 12 =
            // 60 months. A non-integer result is truncated by the int cast.
            int pelnyokresNum = (int)((100 / stopa) * 12); // Długość całego okresu amortyzacji w miesiącach
            decimal wartosc;

            // określenie wartości bieżącej
            wartosc = st.WartoscWszystkichSztuk.Value;
            wartoscBiezaca = wartosc - st.UmorzeniePoczatkowe;
            sumaZmian = 0;

            // Plan amortyzacji jest odpowiednio kreowany dla różnych rodzajów
            if (st.RodzajAmortyzacji == RodzajAmortyzacji.Jednorazowa)
            {
                DodajOkres(wartosc);
                if (okres.Month != 1) ZamknijRok();
                return;
            }
            else
            {
                // Podział na fragmenty
                RozpocznijRok();
                // BO starts at the value from RozpocznijRok, minus the initial write-off.
                rok.BO -= st.UmorzeniePoczatkowe;
                decimal stopaZachowana = 0;

                // Changes arrive sorted by DataZmiany. Each change first fills the months up to
                // its own month with the rates in force so far, and only then applies its effect.
                foreach (var z in zmiany)
                {
                    // A write-off dated inside a month is moved to the first day of the following
                    // month, so it is booked after that month's regular depreciation.
                    if (z.RodzajZmiany == RodzajZmiany.Odpis)
                        z.DataZmiany = z.DataZmiany.AddDays(1 - z.DataZmiany.Day).AddMonths(1);

                    int okresZmiany = (z.DataZmiany.Month + z.DataZmiany.Year * 12);
                    // Changes dated before the first depreciated month are treated as if they
                    // happened in that month, so the fragment length never becomes negative.
                    if (okresZmiany < okresNum) okresZmiany = okresNum;

                    if (z.RodzajZmiany == RodzajZmiany.Odpis)
                    {
                        // A write-off clamped to the current month is booked there, and later
                        // changes count from the next month.
                        if (okresZmiany <= okresNum) okresZmiany = okresNum + 1;
                        // The fragment stops one month early, so that the write-off amount itself
                        // occupies the change month through DodajOkres.
                        PrzeliczFragment(wartosc, stopa, mnoznik, st.RodzajAmortyzacji, okresZmiany - okresNum - 1, false);
                        wartoscBiezaca -= z.Zmiana;
                        DodajOkres(z.Zmiana);
                    }
                    else if (z.RodzajZmiany == RodzajZmiany.Wstrzymanie)
                    {
                        // A suspension fills the months before it, then sets the rate to zero.
                        // Later fragments produce zero write-offs until a resumption restores the
                        // saved rate.
                        PrzeliczFragment(wartosc, stopa, mnoznik, st.RodzajAmortyzacji, okresZmiany - okresNum, false);
                        stopaZachowana = stopa;
                        stopa = 0;

                    }
                    else if (z.RodzajZmiany == RodzajZmiany.Wznowienie)
                    {
                        PrzeliczFragment(wartosc, stopa, mnoznik, st.RodzajAmortyzacji, okresZmiany - okresNum, false);
                        stopa = stopaZachowana;
                    }
                    else
                    {
                        PrzeliczFragment(wartosc, stopa, mnoznik, st.RodzajAmortyzacji, okresZmiany - okresNum, false);

                        rok.ZmianyWartosci = (rok.ZmianyWartosci ?? 0) + z.Zmiana;
                        wartoscBiezaca += z.Zmiana;
                        // With this setting the change enlarges the base, so the depreciation
                        // period grows. Otherwise the change is accumulated in sumaZmian and only
                        // scales the monthly write-off in PrzeliczLiniowa.
                        if (Modules.Current.AmortyzacjaZmianaWartosciPrzedluzaAmortyzacje)
                            wartosc += z.Zmiana;
                        else
                            sumaZmian += z.Zmiana;
                    }

                    // przewijanie okresu do czasu wartości
                    okresNum = okresZmiany;
                    if (okres < z.DataZmiany)
                        okres = z.DataZmiany;
                }

                // zamknięcie ostatniego fragmentu
                PrzeliczFragment(wartosc, stopa, mnoznik, st.RodzajAmortyzacji, -1, true);
            }

            // zamknięcie okresu ostatniego, jeżeli jest koniec roku (zakładam, że tutaj nigdy nie będzie pierwszy styczeń
            // zakupu, bo wtedy musiałoby to trwać rok i byłby pierwszy odpis i od razu byłoby go widać)
            if (okres.Month != 1 && rok != null) ZamknijRok();
        }

        /// <summary>
        /// Wyliczenie fragmentu planu amortyzacji
        /// </summary>
        /// <param name="wartoscPoczatkowa">Wartość brutto stanowiąca podstawę amortyzacji</param>
        protected virtual void PrzeliczFragment(decimal wartoscPoczatkowa, decimal stopa, decimal mnoznik, RodzajAmortyzacji rodzaj, int dlugosc, bool ostatni)
        {
            if (rodzaj == RodzajAmortyzacji.Liniowa)
            {
                PrzeliczLiniowa(wartoscPoczatkowa, stopa, mnoznik, dlugosc, ostatni);
            }
            else
            {
                PrzeliczDegresywna(wartoscPoczatkowa, stopa, mnoznik, dlugosc, ostatni);
            }
        }

        /// <summary>
        /// Wyliczenie fragmentu planu amortyzacji dla środka trwałego naliczanego metodą liniową
        /// </summary>
        /// <param name="wartoscPoczatkowa">Wartość brutto stanowiąca podstawę amortyzacji</param>
        protected virtual void PrzeliczLiniowa(decimal wartoscPoczatkowa, decimal stopa, decimal mnoznik, int dlugosc, bool ostatni)
        {
            // w której pozycji fragmentu jestem
            int s = okres.Month + okres.Year * 12 - 1;

            // kalkulacja fragmentu
            decimal odpisRoczny = wartoscPoczatkowa * stopa * mnoznik / 100;
            if (Modules.Current.AmortyzacjaZaokraglenieCzesciowychObliczen)
                odpisRoczny = decimal.Round(odpisRoczny, 2, MidpointRounding.AwayFromZero);
            decimal odpisMiesieczny = odpisRoczny / 12;
            if (!Modules.Current.AmortyzacjaZmianaWartosciPrzedluzaAmortyzacje && wartoscPoczatkowa != wartoscBiezaca)
            {
                // This scales the write-off to the current value relative to the value without the
                // accumulated changes. For example, 1200 current with 200 of changes gives a
                // factor of 1200 / 1000 = 1.2.
                odpisMiesieczny *= wartoscBiezaca / (wartoscBiezaca - sumaZmian);
                odpisRoczny *= wartoscBiezaca / (wartoscBiezaca - sumaZmian);
            }
            if (!Modules.Current.AmortyzacjaUlamkowyOdpis)
                odpisMiesieczny = decimal.Round(odpisMiesieczny, 2, MidpointRounding.AwayFromZero);
            // Sum of the rounded monthly write-offs already booked in this block. The closing
            // month books the block total minus this sum, so rounding differences land in one
            // month.
            decimal nietrafialna = 0;

            // pętla do zapełnienia fragmentu
            for (int i = 0; i < dlugosc || dlugosc == -1; i++)
            {
                decimal odpis;

                // Czy to ostatni okres we fragmencie
                if ((i == dlugosc - 1 && (ostatni || !Modules.Current.AmortyzacjaJednoZaokraglenieWOstatnimOkresie)) ||
                     (okres.Month == 12 && Modules.Current.AmortyzacjaZaokraglenieRoczne))
                {
                    int okresNum = okres.Month + okres.Year * 12;
                    decimal odpisDoObliczeniaResztyRoku = odpisRoczny * (okresNum - s) / 12;
                    // The block total is computed from the yearly amount, e.g. 1000 a year over 3
                    // months gives 1000 * 3 / 12 = 250.00.
                    odpisDoObliczeniaResztyRoku = decimal.Round(odpisDoObliczeniaResztyRoku, 2);
                    odpis = odpisDoObliczeniaResztyRoku - nietrafialna;
                    s = okresNum;
                    nietrafialna = 0;
                }
                else
                {
                    odpis = odpisMiesieczny;
                    nietrafialna += decimal.Round(odpis, 2, MidpointRounding.AwayFromZero);
                }

                // Ograniczenie przy zsumowaniu odpisów
                if (wartoscBiezaca < odpis) odpis = wartoscBiezaca;

                // Dodanie okresu
                DodajOkres(odpis);
                // the changes are written off in proportion, so the value without them stays what
                // the plan without changes would have left
                if (wartoscBiezaca > 0) sumaZmian -= sumaZmian * odpis / wartoscBiezaca;
                wartoscBiezaca -= odpis;
                if (wartoscBiezaca <= 0) return;
                // Zabezpieczenie przed nieskończoną pętlą
                if (i > 11999) return;
            }
        }

        /// <summary>
        /// Wyliczenie fragmentu planu amortyzacji dla środka trwałego naliczanego metodą degresywną
        /// </summary>
        /// <param name="wartoscPoczatkowa">Wartość brutto stanowiąca podstawę amortyzacji</param>
        protected virtual void PrzeliczDegresywna(decimal wartoscPoczatkowa, decimal stopa, decimal mnoznik, int dlugosc, bool ostatni)
        {
            // znalezienie okresu początku fragmentu
            int s = okres.Month;

            // kalkulacja fragmentu
            decimal odpisRoczny = 0;
            decimal odpisMiesieczny = 0;
            decimal odpisNarastajaco = 0;

            if (dlugosc == -1 && stopa == 0) return;

            // pętla do zapełnienia fragmentu
            for (int i = 0; i < dlugosc || dlugosc == -1; i++)
            {
                decimal odpis;

                // wyliczenie w pierwszym badź nowym roku
                if (i == 0 || okres.Month == 1)
                {
                    if (okres.Month == 1)
                    {
                        s = 1;
                        odpisNarastajaco = 0;
                    }
                    // raz jest z wartości początkowej
                    decimal odpisZWartosciPoczatkowej = wartoscPoczatkowa * stopa / 100;
                    // The declining method takes the larger of two amounts: the multiplied rate on
                    // the remaining value, or the plain rate on the starting value. Once the
                    // declining amount falls below the straight-line one, straight-line takes
                    // over.
                    decimal odpisZPozostalej = wartoscBiezaca * stopa * mnoznik / 100;
                    if (!Modules.Current.AmortyzacjaUlamkowyOdpis)
                    {
                        odpisZWartosciPoczatkowej = decimal.Round(odpisZWartosciPoczatkowej, 2, MidpointRounding.AwayFromZero);
                        odpisZPozostalej = decimal.Round(odpisZPozostalej, 2, MidpointRounding.AwayFromZero);
                    }

                    odpisRoczny = Math.Max(odpisZPozostalej, odpisZWartosciPoczatkowej);
                    odpisMiesieczny = odpisRoczny / 12;
                    if (!Modules.Current.AmortyzacjaUlamkowyOdpis)
                        odpisMiesieczny = decimal.Round(odpisMiesieczny, 2, MidpointRounding.AwayFromZero);
                }

                // Czy to ostatni okres we fragmencie
                if ((i == dlugosc - 1 && (ostatni || !Modules.Current.AmortyzacjaJednoZaokraglenieWOstatnimOkresie)) ||
                     (okres.Month == 12 && Modules.Current.AmortyzacjaZaokraglenieRoczne))
                {
                    // s is a month of the year here, unlike in the straight-line method. After a
                    // close it resets to 1, so the next block is counted from January.
                    decimal odpisDoObliczeniaResztyRoku = odpisRoczny * (okres.Month - s + 1) / 12;
                    odpis = odpisDoObliczeniaResztyRoku - odpisNarastajaco;
                    s = 1;
                    odpisNarastajaco = 0;
                }
                else
                {
                    odpis = odpisMiesieczny;
                    odpisNarastajaco += odpis;
                }

                // Ograniczenie przy zsumowaniu odpisów
                if (wartoscBiezaca < odpis) odpis = wartoscBiezaca;

                // Dodanie okresu
                DodajOkres(odpis);
                wartoscBiezaca -= odpis;
                if (wartoscBiezaca <= 0) return;
            }
        }

        /*
         * Pojemniki bieżącego fragmentu
         */

        /// <summary>
        /// Rozpoczęcie nowego fragmentu amortyzacji rocznej
        /// </summary>
        protected virtual void RozpocznijRok()
        {
            rok = p.New<PlanAmortyzacji>();
            rok.BO = st.WartoscWszystkichSztuk;
            rok.SrodekTrwaly = st;
            rok.Rok = okres.Year;
        }

        /// <summary>
        /// Dodanie odpisu miesięcznego do bieżącego fragmentu amortyzacji
        /// </summary>
        /// <param name="odpis">Kwota odpisu do właściwego miesiąca</param>
        protected virtual void DodajOkres(decimal odpis)
        {
            // Months after the liquidation date are skipped without moving okres, so nothing more
            // is booked for them.
            if (st.DataLikwidacji != null)
                if (st.DataLikwidacji.Value < okres) return;

            if (rok == null) RozpocznijRok();

            if (okres.Month == 1) rok.Styczen = odpis;
            if (okres.Month == 2) rok.Luty = odpis;
            if (okres.Month == 3) rok.Marzec = odpis;
            if (okres.Month == 4) rok.Kwiecien = odpis;
            if (okres.Month == 5) rok.Maj = odpis;
            if (okres.Month == 6) rok.Czerwiec = odpis;
            if (okres.Month == 7) rok.Lipiec = odpis;
            if (okres.Month == 8) rok.Sierpien = odpis;
            if (okres.Month == 9) rok.Wrzesien = odpis;
            if (okres.Month == 10) rok.Pazdziernik = odpis;
            if (okres.Month == 11) rok.Listopad = odpis;
            if (okres.Month == 12) rok.Grudzien = odpis;

            // Zakończenie fragmentu rocznego
            if (okres.Month == 12)
            {
                // December closes and saves the year. The next year's opening balance is this
                // year's closing balance, and its row is saved only when it is itself closed.
                ZamknijRok();

                PlanAmortyzacji nowyRok = p.New<PlanAmortyzacji>();
                nowyRok.BO = rok.BZ;
                nowyRok.Rok = rok.Rok + 1;
                nowyRok.SrodekTrwaly = rok.SrodekTrwaly;
                rok = nowyRok;
            }

            // I zwiększenie okresu
            okres = okres.AddMonths(1);
        }

        /// <summary>
        /// Zapisanie ukończonego fragmentu jako roku do planu amortyzacji
        /// </summary>
        protected virtual void ZamknijRok()
        {
            // Closing balance = opening balance minus the twelve monthly write-offs plus value
            // changes. Months left empty count as zero.
            rok.BZ = rok.BO - (rok.Styczen ?? 0) - (rok.Luty ?? 0) - (rok.Marzec ?? 0) - (rok.Kwiecien ?? 0) - (rok.Maj ?? 0) - (rok.Czerwiec ?? 0) - (rok.Lipiec ?? 0) - (rok.Sierpien ?? 0) - (rok.Wrzesien ?? 0) - (rok.Pazdziernik ?? 0) - (rok.Listopad ?? 0) - (rok.Grudzien ?? 0) + (rok.ZmianyWartosci ?? 0);
            p.Insert(rok);
        }
    }

    /// <summary>
    /// Wyjątek kalkulacji odpisów amortyzacyjnych
    /// </summary>
    class KalkulacjaException : Exception
    {
        public KalkulacjaException(string msg) : base(msg) { }
    }
}
