using Dorvetec.Terminal.Protocol;

namespace Inwentaryzacja.Terminal
{
    /// <summary>
    /// Interfejs wywołań do bazy danych.
    /// </summary>
    public interface ISrodkiTrwale : IDatabase<SrodekTrwaly, string>
    {
        /// <summary>
        /// Znajduje środek po kodzie.
        /// </summary>
        SrodekTrwaly? ZnajdzPoKodzie(string kod);
    }
}
