/*
 * Declares an empty browser base for Akceptacja records that inherits all behaviour from
 * BrowserBase.
 */
using Dorvetec.GUI;
using Inwentaryzacja.DB;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Audyt
{
    public class AkceptacjaBrowserBase : BrowserBase<Akceptacja>
    {
    }
}
