/*
 * Binds the generic BrowserBase to KST records and adds no behaviour of its own.
 */
using Dorvetec.ServiceProvider;
using Dorvetec.GUI;

namespace Inwentaryzacja.Amortyzacja
{
    public class KSTBrowserBase : BrowserBase<KST>
    {
        public KSTBrowserBase()
        {
        }

    }
}
