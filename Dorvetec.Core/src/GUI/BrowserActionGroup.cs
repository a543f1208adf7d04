/*
 * Groups several browser actions under one toolbar drop-down button and one menu item, so that
 * they show as a submenu. Subclasses fill the group in RegisterActions, which runs when the
 * browser registers the group. Each child then gets the same Browser and its own OnRegistered
 * call. Building the button or the menu item keeps that control in a field and fills its drop-down
 * from the children. Rebuild repeats the fill, and AddAction asks the browser to refresh once
 * either control exists. The group's ReadOnly, Global and Multi flags are the OR of its children's
 * flags.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Group akcji mo¿e byæ u¿ywane albo przez <see cref="BrowserActionList<TRecord>"/>, albo przez <see cref="ToolStripMenuItem"/>
    /// <para>
    /// W konstruktorze mo¿na u¿yæ metody <see cref="AddAction"/> do wprowadzenia akcji do grupy
    /// </para>
    /// </summary>
    public abstract class BrowserActionGroup<T> : BrowserAction<T>
        where T : IRecord
    {
        public IEnumerable<BrowserActionBase> Actions
        {
            get
            {
                return actions;
            }
        }


        /// <summary>
        /// Child actions in display order; Rebuild walks this list to create the drop-down entries.
        /// </summary>
        List<BrowserActionBase> actions;
        /// <summary>
        /// Toolbar drop-down created by BuildToolStripButton; stays null while the group has no
        /// icon or no name.
        /// </summary>
        ToolStripDropDownButton btn;
        /// <summary>
        /// Menu item created by BuildMenuItem; like btn, it is null until the group has been built.
        /// </summary>
        ToolStripMenuItem cmi;

        /// <summary>
        /// Konsturktor
        /// </summary>
        public BrowserActionGroup() : base() 
        {
            actions = new List<BrowserActionBase>();
        }

        public override bool ReadOnly
        {
            get
            {
                // True as soon as any child is read-only; an empty group yields false. For
                // children with false, true, false the result is true.
                bool res = false;
                foreach (BrowserAction<T> action in actions)
                    res |= action.ReadOnly;
                return res;
            }
        }

        public override bool Global
        {
            get
            {
                // Same OR rule: the group counts as global if at least one child is global.
                bool res = false;
                foreach (BrowserAction<T> action in actions)
                    res |= action.Global;
                return res;
            }
        }

        public override bool Multi
        {
            get
            {
                // Same OR rule: one multi-row child makes the whole group multi-row.
                bool res = false;
                foreach (BrowserAction<T> action in actions)
                    res |= action.Multi;
                return res;
            }
        }

        protected override bool RunImpl()
        {
            // Running the group itself only opens the toolbar drop-down; without a button it does
            // nothing and still reports success.
            if (btn != null)
                btn.ShowDropDown();
            return true;
        }

        /// <summary>
        /// Rejestruje akcjê w grupie
        /// </summary>
        public TAction AddAction<TAction>() where TAction : BrowserAction<T>
        {
            // The action is created through ServicesHelper and returned, so the caller can
            // configure it further.
            TAction action = ServicesHelper.Create<TAction>();
            AddAction(action);
            return action;
        }

        /// <summary>
        /// Rejestruje akcjê w grupie
        /// </summary>
        public void AddAction<TAction>(TAction action) where TAction : BrowserAction<T>
        {
            actions.Add(action);
            // Before either control exists the list is only stored, because the later build reads
            // the full list anyway.
            if (cmi != null || btn != null)
            {
                Browser.UpdateActions();
            }
        }

        /// <summary>
        /// Dodanie separatora
        /// </summary>
        public void AddSeparator()
        {
            // A separator is an ordinary child whose menu item is a ToolStripSeparator.
            AddAction<BrowserSeparator<T>>();
        }

        /// <summary>
        /// Przegl¹darka informuje, ¿e zarejestrowa³a w niej sekwencjê akcji
        /// </summary>
        protected internal override void OnRegistered()
        {
            // Children are added first, so the loop below can hand each of them the browser before
            // the base registration runs.
            RegisterActions();
            foreach (BrowserAction<T> action in actions)
            {
                action.Browser = Browser;
                action.OnRegistered();
            }
            base.OnRegistered();
        }

        protected abstract void RegisterActions();

        protected internal override void OnSelectionChanged(int cnt)
        {
            base.OnSelectionChanged(cnt);
            // After the base handling, the browser updates the children's state for the new
            // selection count.
            Browser.UpdateActions(cnt, actions);
        }

        internal override ToolStripItem BuildToolStripButton()
        {
            // Without an icon or a name no button is made, and btn keeps its earlier value.
            if (Icon == null || string.IsNullOrEmpty(Name))
                return null;
            btn = new ToolStripDropDownButton(Name, Icon);
            btn.ToolTipText = Description;
            btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btn.ShowDropDownArrow = true;
            btn.Tag = this;
            Rebuild(btn);
            return btn;
        }

        internal override ToolStripItem BuildMenuItem()
        {
            // The cast yields null if the base item is not a ToolStripMenuItem; Rebuild then skips
            // it.
            cmi = base.BuildMenuItem() as ToolStripMenuItem;
            Rebuild(cmi);
            return cmi;
        }

        /// <summary>
        /// Przebudowuje liste akcji
        /// </summary>
        public void Rebuild()
        {
            // Refreshes both controls; a control that was never built is null and is skipped.
            Rebuild(btn);
            Rebuild(cmi);
        }

        private void Rebuild(ToolStripDropDownItem parent)
        {
            if (parent != null)
            {
                // Clearing first keeps repeated rebuilds from duplicating entries.
                parent.DropDownItems.Clear();
                ToolStripItem item;
                foreach (BrowserAction<T> action in actions)
                {
                    // Each child builds its own item. Children that return null are left out, and
                    // each added item is registered back with its action.
                    item = action.BuildMenuItem();
                    if (item != null)
                    {
                        parent.DropDownItems.Add(item);
                        action.RegisterControl(item);
                    }
                }
            }
        }


    }
}
