/*
 * Specializes the generic BrowserBase for SrodekTrwaly records, adding no behaviour of its own.
 */
using System.Windows.Forms;
using Dorvetec.GUI;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI
{
	public class SrodekTrwalyBrowserBase : BrowserBase<SrodekTrwaly>
	{
		public SrodekTrwalyBrowserBase()
			: base()
		{
		}
		
	}
}
