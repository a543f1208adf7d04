/*
 * An empty browser base for Filia records; its behavior comes from BrowserBase.
 */
using System.Windows.Forms;
using Inwentaryzacja.DB;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.UI
{
	public class FiliaBrowserBase : BrowserBase<Filia>
	{
	}
}
