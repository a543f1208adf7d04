/*
 * Adds no members of its own and only fixes BrowserBase's type argument to NumeratorDB.
 */
using System.Windows.Forms;

using Dorvetec.ServiceProvider;
using Dorvetec.GUI;

namespace Dorvetec.Numerator
{
    public class NumeratorBrowserBase : BrowserBase<NumeratorDB>
    {
    }
}
