/*
 * Holds one entry as a record of settable properties: a name, two account codes, an amount and a
 * flag, plus a number and code set separately.
 */
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
    public class PozycjaPK : ReflectedRecord
    {
        public PozycjaPK() { }

        /// <summary>
        /// LP and Kod stay at their defaults, zero and null, until assigned separately.
        /// </summary>
        public PozycjaPK(string nazwa, string wn, string ma, decimal kwota, bool pozabilansowe)
        {
            this.Nazwa = nazwa;
            this.KontoWN = wn;
            this.KontoMA = ma;
            this.Kwota = kwota;
            this.Pozabilansowe = pozabilansowe;
        }

        public int LP { get; set; }

        public string Kod { get; set; }

        public string Nazwa { get; set; }

        public string KontoWN { get; set; }

        public string KontoMA { get; set; }

        public decimal Kwota { get; set; }

        public bool Pozabilansowe { get; set; }
    }
}
