/*
 * Terminal settings; Glowny keeps the local odczyt and filia over server values.
 */
using Dorvetec.Terminal;

namespace Inwentaryzacja.Terminal
{
    public class Opcje
    {
        public bool filie;

        public bool dodatkowe16;

        public Filia? filia = null;

        public int odczyt = 1;
    }
}
