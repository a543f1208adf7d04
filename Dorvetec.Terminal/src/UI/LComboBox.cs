/*
 * Wraps a WinForms ComboBox as an LControl holding typed list items. Each access to the box either
 * goes through InvokeHelper.Invoke or is guarded by InvokeRequired. Instantiate builds the box as
 * a list-only drop-down and hooks its index change. That hook puts SelectedItemChanged on
 * Context.Queue instead of raising it directly. Items reach the box either as a bound DataSource
 * array or one at a time through AddItem, and RemoveAll undoes both.
 */
namespace Dorvetec.Terminal.UI
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class LComboBox<T> : LControl where T : LListItem
    {
        public event Handler SelectedItemChanged;

        protected ComboBox Control
        {
            get { return base.Control as ComboBox; }
        }

        public T SelectedItem
        {
            // Yields null when nothing is selected or the selected object is not a T, because the
            // as cast returns null.
            get { return InvokeHelper.Invoke(this.Control, new Handler<T>(() => (this.Control.SelectedItem as T))); }
            set
            {
                if (value == null)
                {
                    InvokeHelper.Invoke(this.Control, new Handler<int>(() => (this.Control.SelectedIndex = -1)));
                }
                else
                {
                    // IndexOf returns -1 for an item that is not in the list, which clears the
                    // selection the same way assigning null does.
                    InvokeHelper.Invoke(this.Control, new Handler<int>(() => (this.Control.SelectedIndex = this.Control.Items.IndexOf(value))));
                }
            }
        }

        public T[] Items
        {
            get
            {
                // When the control reports InvokeRequired, the getter re-enters itself through
                // InvokeHelper.Invoke, so the Items loop below only runs once that check passes.
                if (this.Control.InvokeRequired) return InvokeHelper.Invoke(this.Control, new Handler<T[]>(() => (this.Items)));

                var list = new List<T>();
                foreach (T t in this.Control.Items)
                    list.Add(t);
                return list.ToArray();
            }
            set
            {
                if (this.Control.InvokeRequired) { InvokeHelper.Invoke(this.Control, new Handler<T[]>(() => (this.Items = value))); return; }

                // Binding replaces the whole list contents with the array.
                this.Control.DataSource = value;
            }
        }

        public bool AllowText
        {
            get
            {
                if (this.Control.InvokeRequired) return InvokeHelper.Invoke(this.Control, new Handler<bool>(() => (this.AllowText)));

                return (this.Control.DropDownStyle == ComboBoxStyle.DropDown);
            }
            set
            {
                if (this.Control.InvokeRequired) { InvokeHelper.Invoke(this.Control, new Handler<bool>(() => (this.AllowText = value))); return; }

                // True selects DropDown, which lets the user type freely. False restores the
                // list-only style that Instantiate sets.
                this.Control.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }

        public LComboBox()
        {
        }

        public LComboBox(Handler selecteditemchanged)
        {
            this.SelectedItemChanged += selecteditemchanged;
        }

        protected override Control Instantiate()
        {
            this.TrackInstantiation();

            ComboBox cb = new ComboBox();
            // The box starts list-only, so AllowText reads false until it is set.
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.SelectedIndexChanged += new System.EventHandler(cb_SelectedIndexChanged);
            return cb;
        }

        private void cb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing is queued when there are no subscribers. Otherwise the handler is queued
            // rather than called, so it runs when Context.Queue processes it, not inside the
            // ComboBox event.
            if (this.SelectedItemChanged != null)
            {
                Context.Queue.Enqueue(this.SelectedItemChanged);
            }
        }

        public void AddItem(T item)
        {
            InvokeHelper.Invoke(this.Control, new Handler<int>(() => (this.Control.Items.Add(item))));
        }

        public void RemoveAll()
        {
            // DataSource is cleared first because a bound ComboBox does not allow direct changes
            // to its Items collection. Clear would fail while the box is still bound.
            InvokeHelper.Invoke(this.Control, new Handler<object>(() => (this.Control.DataSource = null)));
            InvokeHelper.Invoke(this.Control, new Handler(() => this.Control.Items.Clear()));
        }
    }
}
