/*
 * The approve action for a browser of change records. Its range is the assets that the selected
 * changes point to, passed through Distinct so that an asset repeated across several changes is
 * processed once.
 */
namespace Inwentaryzacja.UI.Audyt {
    using Dorvetec.ServiceProvider;
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    using Inwentaryzacja.RPC;
    
    
    public class ZaakceptujNaZmianachAction : ZaakceptujAction<SrodekTrwalyZmiana> {
        
        public override string Description {
            get {
                return "Zatwierdza zaznaczone zmiany";
            }
        }
        
        protected override SrodekTrwaly[] Zakres() {
            return this.Browser.SelectedRecords.Select(z => z.SrodekTrwaly).Distinct().ToArray();
        }
    }
}
