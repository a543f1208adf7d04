/*
 * Main window that shows a sidebar model as toolbars and a menu bar above one swappable content
 * area. Assigning Sidebar clears the form's controls, re-adds the content panel and calls
 * BuildMenu. BuildMenu turns each unnamed group into its own ToolStrip of buttons and each named
 * group into a drop-down on one shared MenuStrip. Entries forward clicks to their item and copy
 * its name, image, visibility and enabled state again on SidebarStateChanged. SetContent puts a
 * single control into the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class ClassicMainForm : MainFormBase
    {
        private Panel content;
        private ISidebar sidebar;

        public ClassicMainForm()
        {
            content = new Panel();
            this.content.Dock = DockStyle.Fill;
            Controls.Add(content);
        }

        public override ISidebar Sidebar
        {
            get
            {
                return sidebar;
            }
            set
            {
                sidebar = value;
                SuspendLayout();
                Controls.Clear();
                // The panel goes in before the strips because WinForms docks from the end of the
                // collection backwards, so the Fill panel only takes the space the top-docked
                // strips leave.
                Controls.Add(content);
                BuildMenu();
                ResumeLayout();
            }
        }

        public override void SetContent(Control control)
        {
            control.Dock = DockStyle.Fill;
            if (content.Controls.Count > 0)
            {
                Control control2 = content.Controls[0];
                // Controls marked ISuppressDispose are not disposed when they are replaced, so
                // they can be shown again; any other previous content is disposed.
                if (!(control2 is ISuppressDispose))
                {
                    control2.Dispose();
                }
                content.Controls.Clear();
            }
            content.Controls.Add(control);
            control.Focus();
        }

        private void BuildMenu()
        {
            List<Control> controls = new List<Control>();
            MenuStrip ms = null;

            foreach (IGroup group in sidebar.Groups)
            {
                ToolStripItemCollection collection;

                bool first = String.IsNullOrEmpty(group.Name);

                if (first)
                {
                    ToolStrip ts = new ToolStrip();
                    ts.SuspendLayout();
                    ts.GripStyle = ToolStripGripStyle.Hidden;
                    controls.Add(ts);
                    collection = ts.Items;

                }
                else
                {
                    // The MenuStrip is created lazily, so none appears when every group is
                    // unnamed.
                    if (ms == null)
                    {
                        ms = new MenuStrip();
                        ms.SuspendLayout();
                        controls.Add(ms);
                    }

                    ToolStripMenuItem tsi = new ToolStripMenuItem(group.Name);
                    ms.Items.Add(tsi);
                    collection = tsi.DropDown.Items;
                }

                foreach (IItem item in group.Items)
                {
                    ToolStripItem tsi;
                    // This copy of the loop variable gives each Click and SidebarStateChanged
                    // delegate its own item rather than a variable shared across iterations.
                    IItem capitem = item;

                    if (first)
                        tsi = new ToolStripButton();
                    else
                        tsi = new ToolStripMenuItem();

                    tsi.Text = capitem.Name;
                    tsi.Image = capitem.Image;
                    tsi.Visible = capitem.Visible;
                    tsi.Enabled = capitem.Enabled;
                    tsi.Click += delegate(object sender, EventArgs e)
                    {
                        capitem.PerformClick();
                    };

                    capitem.SidebarStateChanged += delegate()
                    {
                        tsi.Text = capitem.Name;
                        tsi.Image = capitem.Image;
                        tsi.Visible = capitem.Visible;
                        tsi.Enabled = capitem.Enabled;
                    };

                    collection.Add(tsi);
                }
            }

            foreach (Control c in controls)
            {
                Controls.Add(c);
                // ResumeLayout(false) skips an immediate layout; the ResumeLayout call on the form
                // in the Sidebar setter lays everything out once.
                c.ResumeLayout(false);
            }
        }
    }
}
