/*
 * Wraps a WinForms ListBox of LListItem subclasses and routes each property and method through
 * InvokeHelper to the form's thread. Items can be bound as a whole through the Items setter, which
 * uses DataSource, or added and removed one at a time. Single-item changes first detach any
 * binding while keeping its entries. A selection change queues SelectedItemChanged on the
 * EventQueue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Dorvetec.Terminal.UI
{
    public class LListBox<T> : LControl where T : LListItem
    {
        #region events

        public event Handler SelectedItemChanged;

        #endregion
        #region MaxHeight

        public override int MaxHeight
        {
            // int.MaxValue marks the row as flexible in GridPanel without setting a practical cap.
            get { return int.MaxValue; }
        }

        #endregion

        #region Control

        protected ListBox Control
        {
            get { return base.Control as ListBox; }
        }

        #endregion

        #region SelectedItem

        public T SelectedItem
        {
            get
            {
                // The as cast turns a selected object that is not a T into null.
                T item = InvokeHelper.Invoke(Control, delegate { return Control.SelectedItem as T; });

                if (item == null)
                    return default(T);
                else
                    return item;
            }
            set
            {
                if (value == null)
                {
                    // Index -1 clears the selection.
                    InvokeHelper.Invoke(Control, () => Control.SelectedIndex = -1);
                }
                else
                {
                    // IndexOf returns -1 for an item not in the list, so selecting an absent item
                    // also clears the selection.
                    InvokeHelper.Invoke(Control, () => Control.SelectedIndex = Control.Items.IndexOf(value));
                }
            }
        }

        #endregion

        #region Items

        public T[] Items
        {
            get
            {
                // Off the UI thread, the getter re-enters itself through InvokeHelper and builds
                // the array there.
                if (Control.InvokeRequired)
                {
                    return InvokeHelper.Invoke(Control, delegate { return Items; });
                }
                else
                {
                    List<T> list = new List<T>();
                    // Each entry is cast to T while it is copied out.
                    foreach (T item in Control.Items)
                        list.Add(item);
                    return list.ToArray();
                }
            }
            set
            {
                if (Control.InvokeRequired)
                {
                    InvokeHelper.Invoke(Control, delegate
                    {
                        // The lambda returns the assigned value so that it fits the
                        // value-returning Invoke overload.
                        return Items = value;
                    });
                }
                else
                {
                    // Binding the array replaces the whole list contents.
                    Control.DataSource = value;
                }
            }
        }

        #endregion

        #region constructors

        public LListBox()
            : base()
        {
        }

        #endregion

        #region Instantiate

        protected override Control Instantiate()
        {
            TrackInstantiation();
            ListBox box = new ListBox();
            // Starting height before any layout.
            box.Height = 64;
            box.SelectedIndexChanged += new EventHandler(lst_SelectedIndexChanged);

            return box;
        }

        private void lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Queued so that subscribers run on the EventQueue worker rather than the UI thread.
            if (SelectedItemChanged != null)
                Context.Queue.Enqueue(SelectedItemChanged);
        }

        #endregion

        #region AddItem

        public void AddItem(T item)
        {
            InvokeHelper.Invoke(Control, delegate
            {
                // WinForms does not allow Items to be changed while DataSource is set, so the
                // binding is dropped first.
                DetachDataSource();
                return Control.Items.Add(item);
            });
        }

        /// <summary>
        /// Must run on the UI thread. Unbinds the DataSource and keeps its items in the list.
        /// </summary>
        private void DetachDataSource()
        {
            if (Control.DataSource == null)
                return;
            // Entries are copied before unbinding, because clearing DataSource empties the list;
            // they are then added back as plain items.
            object[] items = new object[Control.Items.Count];
            Control.Items.CopyTo(items, 0);
            Control.DataSource = null;
            Control.Items.AddRange(items);
        }

        #endregion

        #region RemoveItem

        public void RemoveItem(T item)
        {
            InvokeHelper.Invoke(Control, delegate
            {
                DetachDataSource();
                Control.Items.Remove(item);
            });
        }

        #endregion

        #region RemoveAll

        public void RemoveAll()
        {
            InvokeHelper.Invoke(Control, delegate
            {
                // Here the binding is dropped without a copy, because everything is cleared
                // anyway.
                Control.DataSource = null;
                Control.Items.Clear();
            });
        }

        #endregion
    }
}
