using Dorvetec.Terminal.Protocol;
using System;

namespace Inwentaryzacja.Terminal
{
    /// <summary>
    /// Środek trwały.
    /// </summary>
    public class SrodekTrwaly : DBItem<string>, IComparable<SrodekTrwaly>
    {
        /// <summary>
        /// Jeżeli tak = true, lista procesująca sortuje najpierw po kodzie. Jeżeli nie, sortuje najpierw po nazwie.
        /// </summary>
        public static bool PoKodzie;

        /// <summary>
        /// dostepny
        /// </summary>
        public bool dostepny;

        /// <summary>
        /// Nazwa.
        /// </summary>
        public string nazwa;

        /// <summary>
        /// Kod w bazie.
        /// </summary>
        public string kod;

        /// <summary>
        /// Lokalizacja.
        /// </summary>
        public Lokalizacja lokalizacja;

        /// <summary>
        /// Dostępność na filii
        /// </summary>
        public Filia filia;

        /// <summary>
        /// Ilość.
        /// </summary>
        public int ilosc;

        /// <summary>
        /// Faktyczna ilość.
        /// </summary>
        public int iloscfaktyczna;

        /// <summary>
        /// Pierwszy odczyt.
        /// </summary>
        public int odczyt1;

        /// <summary>
        /// Drugi odczyt.
        /// </summary>
        public int odczyt2;

        /// <summary>
        /// Trzeci odczyt.
        /// </summary>
        public int odczyt3;

        /// <summary>
        /// Czwarty odczyt.
        /// </summary>
        public int odczyt4;

        /// <summary>
        /// Piąty odczyt.
        /// </summary>
        public int odczyt5;

        

        /// <summary>
        /// Wartość.
        /// </summary>
        public decimal wartosc;

        /// <summary>
        /// <see cref="STStan"/> środka.
        /// </summary>
        public STStan stan;


        /// <summary>
        /// Opis.
        /// </summary>
        public string opis;

        /// <summary>
        /// Dodatkowe 1.
        /// </summary>
        public string wlasne1;

        /// <summary>
        /// Dodatkowe 2.
        /// </summary>
        public string wlasne2;

        /// <summary>
        /// Dodatkowe 3.
        /// </summary>
        public string wlasne3;

        /// <summary>
        /// Dodatkowe 4.
        /// </summary>
        public string wlasne4;

        /// <summary>
        /// Dodatkowe 5.
        /// </summary>
        public string wlasne5;

        /// <summary>
        /// Dodatkowe 6.
        /// </summary>
        public string wlasne6;

        /// <summary>
        /// Dodatkowe 7.
        /// </summary>
        public string wlasne7;

        /// <summary>
        /// Dodatkowe 8.
        /// </summary>
        public string wlasne8;

        /// <summary>
        /// Dodatkowe 9.
        /// </summary>
        public string wlasne9;

        /// <summary>
        /// Dodatkowe 10.
        /// </summary>
        public string wlasne10;

        /// <summary>
        /// Dodatkowe 11.
        /// </summary>
        public string wlasne11;

        /// <summary>
        /// Dodatkowe 12.
        /// </summary>
        public string wlasne12;

        /// <summary>
        /// Dodatkowe 13.
        /// </summary>
        public string wlasne13;

        /// <summary>
        /// Dodatkowe 14.
        /// </summary>
        public string wlasne14;

        /// <summary>
        /// Dodatkowe 15.
        /// </summary>
        public string wlasne15;

        /// <summary>
        /// Dodatkowe 16.
        /// </summary>
        public string wlasne16;


        /// <summary>
        /// Dodatkowy kod 1.
        /// </summary>
        public string dodatkowyKod1;

        /// <summary>
        /// Dodatkowy kod 2.
        /// </summary>
        public string dodatkowyKod2;

        /// <summary>
        /// Dodatkowy kod 3.
        /// </summary>
        public string dodatkowyKod3;

        /// <summary>
        /// Dodatkowy kod 4.
        /// </summary>
        public string dodatkowyKod4;


        /// <summary>
        /// Klucz (kod).
        /// </summary>
        public override string Key => kod;

        /// <summary>
        /// Zwraca <see cref="String" /> to reprezentujący bieżący obiekt. Używa <see cref="nazwa" /> i <see cref="kod" />.
        /// </summary>
        public override string? ToString()
        {
            // A null name or code shows as empty text, for example " (A1)".
            return nazwa + " (" + kod + ")";
        }

        /// <summary>
        /// Orders by code then name when PoKodzie is set, otherwise by name then code; id breaks
        /// the remaining ties, so distinct records never compare as equal.
        /// </summary>
        public int CompareTo(SrodekTrwaly? other)
        {
            // Any instance sorts after null.
            if (other == null) return 1;

            int result;

            // PoKodzie is static, so changing it affects every list sorted afterwards, and any
            // list already sorted must be sorted again.
            if (PoKodzie)
            {

                // string.Compare here uses the current culture, so the order can change with the
                // terminal's language settings.
                result = string.Compare(kod, other.kod);

                if (result == 0)
                {
                    result = string.Compare(nazwa, other.nazwa);
                }

            } else
            {
                result = string.Compare(nazwa, other.nazwa);

                if (result == 0)
                {
                    result = string.Compare(kod, other.kod);
                }
            }

            if (result == 0) result = id.CompareTo(other.id);

            return result;
        }
    }
}
