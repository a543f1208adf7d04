/*
 * Toggle action that switches the browser between editable and non-editable display. Its check
 * mark mirrors the current mode. It reports itself as global, not read-only and single-row.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class BrowserInlineEdit<T> : BrowserAction<T>
        where T : IRecord
    {
        public override string Description
        {
            get
            {
                return DorvetecLocale.Current.Browser_InlineEdit_Hint;
            }
        }

        public override Boolean Global
        {
            get
            {
                return true;
            }
        }

        public override Image Icon
        {
            get 
            {
                return Core.Resources.Icons.modify;
            }
        }

        public override Boolean Multi
        {
            get
            {
                return false;
            }
        }

        public override String Name
        {
            get 
            {
                return DorvetecLocale.Current.Browser_InlineEdit;
            }
        }

        public override Boolean ReadOnly
        {
            get 
            {
                return false;
            }
        }

        protected override Boolean RunImpl()
        {
            // Each run flips Editable. Checked is then read back from the browser, so the mark
            // shows what the browser actually holds.
            Browser.Editable = !Browser.Editable;
            Checked = Browser.Editable;
            return true;
        }
    }
}
