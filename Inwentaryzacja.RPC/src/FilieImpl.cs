namespace Inwentaryzacja.RPC
{
	using Dorvetec.ServiceProvider;
	using Dorvetec.RPCService;
	using Inwentaryzacja.DB;
	using Inwentaryzacja.Terminal;

	public class FilieImpl : RemoteDatabaseHandler<Inwentaryzacja.Terminal.Filia, string, Inwentaryzacja.DB.Filia>, IFilieRemoteDatabase
	{
        /// <summary>
        /// Branches are keyed by their unique Nazwa column, the terminal's branch text, so lookups by
        /// key from the terminal match on Nazwa rather than on ID.
        /// </summary>
        protected override string KeyField { get { return "Nazwa"; } }

        protected override Terminal.Filia Translate(Inwentaryzacja.DB.Filia dbitem)
        {
            return DoTranslate(dbitem);
        }

        /// <summary>
        /// Static so locations, assets and options can embed a branch; a null row yields null.
        /// </summary>
        public static Terminal.Filia DoTranslate(Inwentaryzacja.DB.Filia dbitem)
        {
            if (dbitem == null)
                return null;

            var item = new Terminal.Filia();

            item.id = dbitem.ID;
            item.text = dbitem.Nazwa;

            return item;
        }
        
        /// <summary>
        /// Only the name is written back; the ID of an existing row is left untouched.
        /// </summary>
        protected override void Translate(Inwentaryzacja.DB.Filia dbitem, Terminal.Filia item)
        {
            dbitem.Nazwa = item.text;
        }
	}
}
