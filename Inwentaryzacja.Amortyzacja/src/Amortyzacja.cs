/*
 * Declares two enums, each member pinned to an explicit integer, so reordering members leaves
 * values unchanged.
 */
using System.Windows.Forms;

namespace Inwentaryzacja.Amortyzacja
{
    public enum RodzajAmortyzacji
    {
        Jednorazowa =0,
        Liniowa =1,
        Degresywna =2,
    }

    public enum RodzajZmiany
    {
        Zmiana =0,
        Wstrzymanie =1,
        Wznowienie =2,
        Odpis =3
    }
}
