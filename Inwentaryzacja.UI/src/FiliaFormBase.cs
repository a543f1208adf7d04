/*
 * An empty edit form base for Filia records; its behavior comes from RecEdit.
 */
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Dorvetec.GUI;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.UI
{
	public class FiliaFormBase : RecEdit<Filia>
	{
	}
}
