namespace Inwentaryzacja.Terminal
{
    /// <summary>
    /// Stan środka trwałego.
    /// </summary>
    public enum STStan
    {
        /// <summary>
        /// Aktywny.
        /// </summary>
        Aktywny,
        

        /// <summary>
        /// Zinwentaryzowany.
        /// </summary>
        Zinwentaryzowany,

        /// <summary>
        /// Zlikwidowany.
        /// </summary>
        Zlikwidowany,

        /// <summary>
        /// Nieaktywny.
        /// </summary>
        Nieaktywny,

        /// <summary>
        /// Inwentaryzowany
        /// </summary>
        Inwentaryzowany
    }
}
