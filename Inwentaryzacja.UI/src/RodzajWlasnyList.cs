using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
namespace Inwentaryzacja.UI
{
    /// <summary>
    /// Browser dla kartoteki rodzajów własnych środków trwałych.
    /// </summary>
    class RodzajWlasnyList : AutoBrowser<RodzajWlasny>
    {
        /// <summary>
        /// Tworzy kolumny z definicji ustawień.
        /// </summary>
        protected override void OnCreateColumns()
        {
            AddBoundColumn("Nazwa");
            // Prefix column is fixed at width 100; the ID column is added last so it sits at the
            // right edge.
            AddBoundColumn("Prefiks", 100);
            AddIDColumn();
        }
        /// <summary>
        /// Rejestruje akcje dostępne dla tego Browsera.
        /// </summary>
        protected override void OnRegisterActions()
        {
            // Standard actions open RodzajWlasnyForm for adding and editing entries.
            AddStandardActions<RodzajWlasnyForm>();
        }        
    }
}
