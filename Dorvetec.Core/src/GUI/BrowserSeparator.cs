/*
 * Pseudo-action that renders as a separator line in both menus and toolbars. It has an empty name
 * and description, no icon and all flags set to true. Running it does nothing and reports false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    public class BrowserSeparator<T> : BrowserAction<T>
        where T : IRecord
    {
        public override string Name
        {
            get { return ""; }
        }

        public override string Description
        {
            get { return ""; }
        }

        public override Image Icon
        {
            get { return null; }
        }

        public override Boolean Global
        {
            get
            {
                return true;
            }
        }

        public override bool ReadOnly
        {
            get { return true; }
        }

        public override bool Multi
        {
            get { return true; }
        }

        /// <summary>
        /// Reports that running did nothing, because a separator has no behaviour.
        /// </summary>
        protected override bool RunImpl()
        {
            return false;
        }

        /// <summary>
        /// A new separator is made on each call, so each menu and toolbar gets its own instance.
        /// </summary>
        internal override ToolStripItem BuildMenuItem()
        {
            ToolStripSeparator separator = new ToolStripSeparator();
            return separator;
        }

        internal override ToolStripItem BuildToolStripButton()
        {
            ToolStripSeparator separator = new ToolStripSeparator();
            return separator;
        }
    }
}
