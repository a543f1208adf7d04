/*
 * GUI service that does no user interaction: Form creates one MainForm on first access and caches
 * it, Content only stores a value, and the message boxes and InstallStyles do nothing.
 */
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class EmptyGUIServiceBase : ServiceBase
    {
        protected MainForm form;

        private Control cx;

        public Form Form
        {
            get
            {
                if (form == null)
                    form = new MainForm();

                return form;
            }
        }

        public Control Content
        {
            get
            {
                return cx;
            }
            set
            {
                cx = value;
            }
        }

        public void MessageBox(string message, MessageBoxIcon icon)
        {
        }

        /// <summary>
        /// -1 matches no button index, so callers get no choice back.
        /// </summary>
        public int MessageBox(string message, MessageBoxIcon icon, params string[] buttons)
        {
            return -1;
        }

        public void InstallStyles(Control root)
        {
        }
    }
}
