/*
 * Action that asks the browser for a filter panel and marks itself checked until that panel's
 * visibility changes. Global, ReadOnly and Multi all report true, and F4 or Ctrl+G triggers it.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class BrowserFilter<TRecord> : BrowserAction<TRecord>
        where TRecord : IRecord
    {
        public override String Name
        {
            get { return DorvetecLocale.Current.Browser_Filter; }
        }

        public override String Description
        {
            get { return DorvetecLocale.Current.Browser_Filter_Hint; }
        }

        public override Image Icon
        {
            get { return Core.Resources.Icons.find; }
        }

        public override Boolean Global
        {
            get
            {
                return true;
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

        protected override Boolean RunImpl()
        {
            FilterPanel panel = Browser.CreateFilterPanel();
            // The handler clears the check mark that is set on the next line whenever the panel's
            // visibility changes later.
            panel.VisibleChanged+=new EventHandler(fp_VisibleChanged);
            Checked = true;
            return true;
        }

        private void fp_VisibleChanged(Object sender, EventArgs e)
        {
            Checked = false;
        }

        protected override Boolean IsShortcut(KeyEventArgs e)
        {
            // F4 with or without Ctrl, or Ctrl+G, matches. Any Shift or Alt rejects the key.
            return
                (e.KeyCode == Keys.F4 || (e.KeyCode == Keys.G && e.Control)) && 
                !e.Shift && !e.Alt;
        }
    }
}
