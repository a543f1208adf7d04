/*
 * A Filia browser whose loading opens persistence on the current Transaction and fills the table
 * with every Filia record, replacing FiliaBrowser's own loading.
 */
using System.Data.Common;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.UI;

namespace Inwentaryzacja.UI
{
	public class FiliaBrowserBezIlosci : FiliaBrowser
	{
    protected override void LoadData (Dorvetec.ServiceProvider.RecordDataTable<Filia> table)
    {
      using (var persistence = Services.Get<IPersistence> (Transaction))
      {
        var data = persistence.GetAll<Filia> ();
        persistence.Fill<Filia> (table, data);
      }
    }
	}
}
