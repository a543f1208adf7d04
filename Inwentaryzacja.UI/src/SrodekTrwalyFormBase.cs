/*
 * Closes the generic RecEdit over SrodekTrwaly, adding only an empty parameterless constructor.
 */
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.GUI;

namespace Inwentaryzacja.UI
{
    public class SrodekTrwalyFormBase : RecEdit<SrodekTrwaly>
    {
        public SrodekTrwalyFormBase()
        {
        }
    }
}
