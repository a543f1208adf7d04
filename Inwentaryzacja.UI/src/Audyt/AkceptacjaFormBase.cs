/*
 * Closes RecEdit over Akceptacja as a non-generic class that adds nothing of its own.
 */
namespace Inwentaryzacja.UI.Audyt {
    using Dorvetec.ServiceProvider;
    using Inwentaryzacja.DB;
    using Inwentaryzacja.Localization;
    using Dorvetec.GUI;
    
    public class AkceptacjaFormBase : RecEdit<Akceptacja> {
        
        public AkceptacjaFormBase() {
        }
    }
}
