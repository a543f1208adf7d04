/*
 * Closes RecEdit over AkceptacjaSrodka as a non-generic class with nothing beyond an empty
 * constructor.
 */
namespace Inwentaryzacja.UI.Audyt {
    using Dorvetec.ServiceProvider;
    using Dorvetec.GUI;
    using Inwentaryzacja.DB;
    
    
    public class AkceptacjaSrodkaFormBase : RecEdit<AkceptacjaSrodka> {
        
        public AkceptacjaSrodkaFormBase() {
        }
    }
}
