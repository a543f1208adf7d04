using Dorvetec.GUI;

namespace Inwentaryzacja.Amortyzacja
{
    /// <summary>
    /// Browser for ZmianaWartosci records, with all behaviour inherited from BrowserBase.
    /// </summary>
    public class ZmianaWartosciBrowserBase : BrowserBase<ZmianaWartosci>
    {
        public ZmianaWartosciBrowserBase()
        {
        }
    }
}
