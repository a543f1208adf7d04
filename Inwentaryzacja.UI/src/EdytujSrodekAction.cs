using System.Windows.Forms;

using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI
{
    /// <summary>
    /// Edytuje wybrany środek trwały (z pól tekstowych).
    /// </summary>
    public class EdytujSrodekAction : BrowserModify<SrodekTrwaly, SrodekTrwalyForm>
    {
        /// <summary>
        /// Edytuje kartę środka, który jest wskazany w tablicy.
        /// </summary>
        [RequiredRoleAttribute(System.Security.Permissions.SecurityAction.Demand, Role = "Edycja kartoteki środków")]
        protected override bool RunImpl()
        {
            // The override only adds the role demand; the form and saving come from the base
            // class.
            return base.RunImpl();
        }
    }
}
