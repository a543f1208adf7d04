using System.Security.Principal;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI
{
    /// <summary>
    /// Usuwa wskazane środki trwałe z bazy. 
    /// </summary>
    public class UsunSrodekAction : BrowserDelete<SrodekTrwaly>
    {
        /// <summary>
        /// Usuwa wskazane rekordy z bazy.
        /// </summary>
        [RequiredRoleAttribute(System.Security.Permissions.SecurityAction.Demand, Role = "Kasowanie z kartoteki środków")]
        protected override bool RunImpl()
        {
            // The override exists only to carry the role demand; deletion itself is left entirely
            // to the base class.
            return base.RunImpl();
        }
    }
}
