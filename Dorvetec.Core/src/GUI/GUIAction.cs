/*
 * Base class for a GUI command whose enabled, available and checked state drives the tool strip
 * buttons and menu items built from it. The constructor checks permissions once against the
 * RunImpl method. Run executes RunImpl only when the action is enabled, available and permitted,
 * and sends any exception to the error handler. Each state setter raises StateChanged, and
 * registered controls recompute their Enabled and Checked values from it through a private
 * updater.
 */
using Dorvetec.ServiceProvider;
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace Dorvetec.GUI
{
    public abstract class GUIAction
    {
        public abstract string Name { get; }
        public abstract string Description { get; }
        public abstract Image Icon { get; }

        public abstract bool Global { get; }
        
        /// <summary>
        /// available starts false and enabled is set true in the constructor, so Run refuses until
        /// Available is set true.
        /// </summary>
        private bool enabled, available, @checked,hasPermissions;

        internal bool Available
        {
            get { return available; }
            set { available = value; OnStateChange(); }

        }
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value; OnStateChange();
            }
        }
        public bool Checked
        {
            get { return @checked; }
            set { @checked = value; OnStateChange(); }
        }

        public abstract bool ReadOnly { get; }
        public abstract bool Multi { get; }
        public virtual bool HasPermissions { get { return hasPermissions; } }

        public event EventHandler StateChanged;

        public GUIAction()
        {

            // The delegate binds to the most derived RunImpl override, so the permission check
            // sees the subclass method; the result is fixed for the object's lifetime unless
            // HasPermissions is overridden.
            hasPermissions = ServicesHelper.PermissionCheck((MethodInfo)(methodof<NoArgFunc<bool>>)new NoArgFunc<bool>(RunImpl));
            enabled = true;
        }

        public bool Run()
        {
            // False covers both a blocked action and a caught exception, so callers cannot tell
            // them apart.
            if (!Enabled || !Available || !HasPermissions) return false;
            else
            {
                try { return RunImpl(); }
                catch (Exception e) { Services.Get<IErrorHandler>().Handle(e, true, true); return false; }
            }
        }
        protected abstract bool RunImpl();
        protected virtual bool IsShortcut(KeyEventArgs e) { return false; }
        internal void ProcessKeyDown(KeyEventArgs e)
        {
            // A matching key is marked handled even if Run then refuses for lack of permission.
            if (IsShortcut(e) && Enabled && Available)
            {
                e.Handled = true; e.SuppressKeyPress = true; Run();
            }
        }
        internal void OnClick(object sender, EventArgs e) { Run(); }
        protected internal virtual void OnRegistered() { }
        protected internal virtual void OnSelectionChanged(int cnt) { }

        protected virtual void OnStateChange() { if (StateChanged != null) StateChanged(this, EventArgs.Empty); }

        private class GUIActionUpdater
        {
            private GUIAction action;
            private ToolStripItem ctl;

            public GUIActionUpdater(GUIAction action, ToolStripItem ctl)
            {
                this.action = action;
                this.ctl = ctl;
            }
            public void StateChanged(object sender,EventArgs e)
            {
                // Mirrors the guard in Run so the control is disabled whenever a click would do
                // nothing.
                ctl.Enabled = action.Available && action.Enabled && action.HasPermissions;
                if (ctl is ToolStripButton)
                {
                    (ctl as ToolStripButton).Checked = action.Checked;
                }
            }
        }

        public virtual void RegisterControl(ToolStripItem ctl)

        {
            // The control is only updated on the next state change, not at registration.
            var b = new GUIActionUpdater(this, ctl);
            StateChanged += b.StateChanged;
        }
        protected virtual void HandleError(Exception error)
        {
            Services.Get<IErrorHandler>().Handle(error, true);
        }
        internal virtual System.Windows.Forms.ToolStripItem BuildToolStripButton()
        {
            // No icon means no button; an empty Name still yields an image-only button.
            if (Icon == null) return null;
            return new ToolStripButton(Name ?? "", Icon, OnClick) { ToolTipText = this.Description, DisplayStyle = string.IsNullOrEmpty(Name) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText, Tag = this, Checked = @checked };
        }
        internal virtual ToolStripItem BuildMenuItem()
        {
            // Only a null Name skips the menu item; an empty Name gives an image-only entry.
            if (Name == null) return null;
            return new ToolStripMenuItem(Name, Icon, OnClick) { DisplayStyle = string.IsNullOrEmpty(Name) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText, ToolTipText = this.Description, Tag = this, Checked = @checked };
        }
    }
}
