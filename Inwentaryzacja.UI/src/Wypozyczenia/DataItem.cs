/*
 * A plain property bag with no logic; Termin is nullable, so an item may carry no date.
 */
using System;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI.Wypozyczenia
{
    class DataItem
    {
        public long ID { get; set; }
        public String Kod { get; set; }
        public String Nazwa { get; set; }
        public Osoba Osoba { get; set; }
        public DateTime? Termin { get; set; }
        public bool CzyNierozpoznane { get; set; }
    }
}
