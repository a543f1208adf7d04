/*
 * The approve action for an asset browser. Its range is exactly the selected SrodekTrwaly records,
 * so each selected asset gets the acceptances the current user may grant.
 */
namespace Inwentaryzacja.UI.Audyt {
    using Dorvetec.ServiceProvider;
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    using Inwentaryzacja.RPC;
    
    
    public class ZaakceptujNaSrodkachAction : ZaakceptujAction<SrodekTrwaly> {
        
        public override string Description {
            get {
                return "Zatwierdza zmiany wprowadzone w zaznaczonych środkach";
            }
        }
        
        protected override SrodekTrwaly[] Zakres() {
            return this.Browser.SelectedRecords.ToArray();
        }
    }
}
