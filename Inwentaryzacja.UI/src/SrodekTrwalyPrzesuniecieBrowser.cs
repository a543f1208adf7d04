/*
 * Fills the browser's table with only those change records of the parent asset whose description
 * matches a localized pattern.
 */
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;

/* Przeglądarka przesunięć środków trwałych
 */
namespace Inwentaryzacja.UI
{
	internal class SrodekTrwalyPrzesuniecieBrowser : SrodekTrwalyZmianaBrowser
	{
		protected override void LoadData(RecordDataTable<SrodekTrwalyZmiana> table)
		{
			using (IPersistence p = Services.Get<IPersistence>())
			{
				// The parent ID and the localized text are bound as @P0 and @P1, so the text is
				// used as the LIKE pattern exactly as given.
				SrodekTrwalyZmiana[] rcs = p.GetWhere<SrodekTrwalyZmiana>("STZ_SrodekTrwaly = @P0 AND STZ_Opis LIKE @P1",
                                                                          this.ParentRecord.ID, Locale.Current.Asset_Location);
				p.Fill<SrodekTrwalyZmiana>(table, rcs);
			}
		}
	}
}
