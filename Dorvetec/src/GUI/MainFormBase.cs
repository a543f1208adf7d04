/*
 * Abstract main window: subclasses provide the sidebar and content hosting. This base maximises
 * the form, sets up focus traversal through FocusHelper with key preview, and appends the entry
 * assembly's version to the caption. Before closing, it asks for confirmation through the IGUI
 * service.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Dorvetec.ServiceProvider;
using System.Windows.Forms;

namespace Dorvetec.GUI
{
    public abstract class MainFormBase : BrandedForm
    {
        private string title;

        public abstract ISidebar Sidebar
        {
            get;
            set;
        }

        public abstract void SetContent(Control control);

        public override string Text
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                string version = "";
                
                try
                {
                    version = Assembly.GetEntryAssembly().GetName().Version.ToString();
                }
                catch
                {
                }

                base.Text = title + "  [" + version + "]";
            }
        }

        public MainFormBase()
        {
            FocusHelper.SetFocusTraversalOnEnter(this);
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Activate();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // The question is skipped when an earlier handler already cancelled closing.
            if (!e.Cancel)
            {
                int i = Services.Get<IGUI>().MessageBox(DorvetecLocale.Current.UI_Quit, MessageBoxIcon.Question, DorvetecLocale.Current.Common_Yes, DorvetecLocale.Current.Common_No);
                // Only the first button, Yes, lets the window close; No or -1 cancels.
                e.Cancel = (i != 0);
            }
        }
    }
}
