/*
 * Holds ID, Kod, Nazwa, nullable Ilosc and Lokalizacja, plus Ilosc_Baza, LokalizacjaOrg and the
 * PozaZakresem flag, as plain settable properties with no logic.
 */
using System;

namespace Inwentaryzacja.UI.Kolektor
{
    class DataItem
    {        
        public Int64 ID { get; set; }
        public String Kod { get; set; }
        public String Nazwa { get; set; }
        public Int64? Lokalizacja { get; set; }
        public Int64? LokalizacjaOrg { get; set; }
        public Int32? Ilosc { get; set; }
        public int Ilosc_Baza { get; set; }
         

       

        public Boolean PozaZakresem
        {
            get;
            set;
        }
    }
}
