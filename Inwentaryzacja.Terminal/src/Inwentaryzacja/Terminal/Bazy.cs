/*
 * Declares the local offline stores for assets, locations and branches, each keyed by a string and
 * tied to its remote database interface, which is what the sync screen uploads and downloads.
 */
namespace Inwentaryzacja.Terminal
{
	using System;
	using Dorvetec.Terminal;
	using Dorvetec.Terminal.Protocol;
    using Dorvetec.Terminal.UI;

	public class SrodkiTrwale : OfflineDatabase<SrodekTrwaly, String, SrodkiTrwale, ISrodkiTrwaleRemoteDatabase>, ISrodkiTrwale {
		public SrodekTrwaly ZnajdzPoKodzie(string kod) {
			return GetByKey(kod);
		}
	}

	public class Lokalizacje : OfflineDatabase<Lokalizacja, String, Lokalizacje, ILokalizacjeRemoteDatabase>, ILokalizacje
    {
	}

    public class Filie : OfflineDatabase<Filia, String, Filie, IFilieRemoteDatabase>, IFilie
    {
    }
}
