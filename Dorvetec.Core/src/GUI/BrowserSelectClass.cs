#region |  Using Directives  |

using System.Windows.Forms;
using System.Linq.Expressions;

#endregion

namespace Dorvetec.GUI
{
}
