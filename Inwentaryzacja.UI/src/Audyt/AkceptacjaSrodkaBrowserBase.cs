/*
 * Closes BrowserBase over AkceptacjaSrodka as a non-generic class that adds no behaviour of its
 * own.
 */
namespace Inwentaryzacja.UI.Audyt {
    using Dorvetec.ServiceProvider;
    using Dorvetec.GUI;
    using Inwentaryzacja.DB;
    
    
    public class AkceptacjaSrodkaBrowserBase : BrowserBase<AkceptacjaSrodka> {
        
        public AkceptacjaSrodkaBrowserBase() {
        }
    }
}
