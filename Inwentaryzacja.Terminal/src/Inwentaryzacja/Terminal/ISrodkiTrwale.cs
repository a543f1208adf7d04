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

namespace Inwentaryzacja.Terminal
{
    using Dorvetec.Terminal.Protocol;

    /// <summary>
    /// Interfejs wywołań do bazy lokalizacji.
    /// </summary>
    public interface ILokalizacje : IDatabase<Lokalizacja, string>
    {
    }

    /// <summary>
    /// Interfejs wywołań do bazy filii.
    /// </summary>
    public interface IFilie : IDatabase<Filia, string>
    {
    }

    /// <summary>
    /// Kontrakty serwera: zdalne bazy, które terminal woła i synchronizuje blokami.
    /// </summary>
    public interface ISrodkiTrwaleRemoteDatabase : IRemoteDatabase<SrodekTrwaly, string>, ISrodkiTrwale
    {
    }

    public interface ILokalizacjeRemoteDatabase : IRemoteDatabase<Lokalizacja, string>, ILokalizacje
    {
    }

    public interface IFilieRemoteDatabase : IRemoteDatabase<Filia, string>, IFilie
    {
    }
}
