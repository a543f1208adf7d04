/*
 * Abstract base for print actions. It supplies the print icon, marks the action as non-global and
 * read-only, allows several selected rows and binds Ctrl+P. Name, description and the run logic
 * are not defined here and come from derived classes.
 */
using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System.Drawing;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Klasa do wykorzystania w celu zbuowania akcji drukowania
    /// </summary>
    public abstract class BrowserPrint<TRecord> : BrowserAction<TRecord>
        where TRecord : IRecord
    {
        /// <summary>
        /// Ikona do wykorzystania na przyk³ad na przycisku paska narzêdziowego
        /// </summary>
        public override Image Icon
        {
            get 
            {
                return Core.Resources.Icons.print;
            }
        }

        public override Boolean Global
        {
            get
            {
                return false;
            }
        }

        public override Boolean ReadOnly
        {
            get
            {
                return true;
            }
        }

        public override Boolean Multi
        {
            get
            {
                return true;
            }
        }

        protected override Boolean IsShortcut(KeyEventArgs e)
        {
            // Only P and Control are tested, so Ctrl+Shift+P and Ctrl+Alt+P also trigger the
            // action.
            return
                e.KeyCode == Keys.P &&
                e.Control;
        }
    }
}
