/*
 * Opens the Pomoc help dialog modally from the print-template list. The action is global and
 * single-use, plain F1 triggers it, and running it always reports success.
 */
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.Core.Resources;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Wydruki
{
    /// <summary>
    /// Akcja pokazuje plik pomocy tekstowej dla tworzenia własnych wydruków.
    /// </summary>
    class PomocDoWydrukowAction : BrowserAction<DB.SzablonWydruku>
    {        
        public override string Description
        {
            get { return "Wyświetla pomoc do tworzenia własnych wydruków."; }
        }

        public override bool Global
        {
            get { return true; }
        }

        public override Image Icon
        {
            get { return Icons.pomoc; }
        }

        public override bool Multi
        {
            get { return false; }
        }

        public override string Name
        {
            get { return "Pomoc"; }
        }

        public override bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Only F1 without Shift, Ctrl or Alt matches.
        /// </summary>
        protected override bool IsShortcut(KeyEventArgs e)
        {
            return e.KeyCode == Keys.F1 && e.Modifiers == Keys.None;
        }

        protected override bool RunImpl()
        {
            // ShowDialog blocks until the help window closes, and its result is ignored.
            new Pomoc().ShowDialog();
            return true;
        }
    }
}
