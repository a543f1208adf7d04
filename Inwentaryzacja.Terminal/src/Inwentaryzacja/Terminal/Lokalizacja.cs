using Dorvetec.Terminal.Protocol;

namespace Inwentaryzacja.Terminal
{
    /// <summary>
    /// Lokalizacja.
    /// </summary>
    public class Lokalizacja : DBItem<string>
    {
        /// <summary>
        /// Symbol.
        /// </summary>
        public string symbol;

        /// <summary>
        /// The branch this location belongs to.
        /// </summary>
        public Filia filia;

        /// <summary>
        /// Klucz (symbol).
        /// </summary>
        public override string Key => symbol;
    }
}
