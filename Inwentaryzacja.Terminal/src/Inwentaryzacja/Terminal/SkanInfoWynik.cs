namespace Inwentaryzacja.Terminal
{
    /// <summary>
    /// Wynik analizy kodu przeskanowanego.
    /// </summary>
    public enum SkanInfoWynik
    {
        /// <summary>
        /// Nieznany.
        /// </summary>
        Nieznany,

        /// <summary>
        /// Środek trwały.
        /// </summary>
        Środek,

        /// <summary>
        /// Lokalizacja.
        /// </summary>
        Lokalizacja
    }
}
