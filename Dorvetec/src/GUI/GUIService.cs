/*
 * Binds AbstractGUIService to MainForm without adding members.
 */
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class GUIService : AbstractGUIService<MainForm>
    {
    }
}
