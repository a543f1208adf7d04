/*
 * Converts locations between their database rows and the terminal's Lokalizacja objects, keyed by
 * Symbol. Reading copies the ID, name and symbol and nests the branch; writing copies name and
 * symbol back and relinks the branch by ID.
 */
namespace Inwentaryzacja.RPC
{
	using Dorvetec.ServiceProvider;
	using Dorvetec.RPCService;
	using Inwentaryzacja.DB;
	using Inwentaryzacja.Terminal;

	public class LokalizacjeImpl : RemoteDatabaseHandler<Inwentaryzacja.Terminal.Lokalizacja, string, Inwentaryzacja.DB.Lokalizacja>, ILokalizacjeRemoteDatabase
	{
        protected override string KeyField { get { return "Symbol"; } }

        protected override Terminal.Lokalizacja Translate(Inwentaryzacja.DB.Lokalizacja dbitem)
        {
            return DoTranslate(dbitem);
        }

        public static Terminal.Lokalizacja DoTranslate(Inwentaryzacja.DB.Lokalizacja dbitem)
        {
            if (dbitem == null)
                return null;

            var item = new Terminal.Lokalizacja();

            item.id = dbitem.ID;
            item.text = dbitem.Nazwa;
            item.symbol = dbitem.Symbol;

            // The branch is built with the same converter FilieImpl uses, so a location without a
            // branch gets a null filia.
            item.filia = FilieImpl.DoTranslate(dbitem.Filia);

            return item;
        }

        protected override void Translate(Inwentaryzacja.DB.Lokalizacja dbitem, Terminal.Lokalizacja item)
        {
            dbitem.Nazwa = item.text;
            dbitem.Symbol = item.symbol;

            // A null branch from the terminal leaves the row's current branch as it is, so this
            // path never detaches a location from its branch.
            if ((item.filia) != null)
            {
                dbitem.Filia = Inwentaryzacja.DB.Filia.Znajdz(dbitem.Transaction, item.filia.id);
            }
        }
    }
}
