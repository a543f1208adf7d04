using Dorvetec.Terminal.Protocol;

namespace Inwentaryzacja.Terminal
{
    /// <summary>
    /// Filia.
    /// </summary>
    public class Filia : DBItem<string>
    {
        /// <summary>
        /// Klucz (tekst).
        /// </summary>
        public override string Key => text;
    }
}
