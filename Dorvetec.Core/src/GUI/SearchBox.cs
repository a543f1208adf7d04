/*
 * Turns a text box into a type-to-filter picker. Typing filters Items with SearchEngine into a
 * DropDown panel, which is parented to the form and placed just under the box so it can overlap
 * other controls. Arrow keys, page keys and the wheel move the highlight. Leaving the box or
 * pressing Escape commits the highlighted item into SelectedItem, the bound value. InstallVoc
 * wires an item source that runs inside a transaction (reloaded on F5) and a select action opened
 * with F2. DropDown is a custom-drawn list with its own scroll bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System.Linq.Expressions;
using System.Drawing;

namespace Dorvetec.GUI
{
    [DefaultEvent("SelectedItemChanged")]
    [DefaultProperty("SelectedItem"), DefaultBindingProperty("SelectedItem")]
    public class SearchBox : TextBox
    {
        ToolTip tip;
        DropDown dd;
        object selected;
        object[] items;

        /// <summary>
        /// Produces the item list for a transaction; set by InstallVoc and run by
        /// LoadItemsFromSource.
        /// </summary>
        System.Linq.Expressions.Func<Transaction, object[]> itemsource;
        /// <summary>
        /// Returns a chosen object or null; when set, F2 opens it and the hint tooltip is shown.
        /// </summary>
        NoArgFunc<object> itemselect;

        public object[] Items
        {
            get
            {
                return items;
            }
            set
            {
                // Resets the drop-down to the full list and re-highlights the current selection in
                // it.
                items = value;
                dd.Items = items;
                dd.SelectedItem = SelectedItem;
            }
        }

        EventHandler eSelectedItemChanged;
        /// <summary>
        /// Raised while ShowBrowser writes Text, so OnTextChanged does not refilter the list.
        /// </summary>
        bool skipTextChange;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Bindable(true)]
        public object SelectedItem
        {
            get
            {
                return selected;
            }
            set
            {
                // DBNull from a binding becomes null. The event fires on every assignment, even of
                // the same item. Text is replaced only while unfocused, so the user's typing is
                // not overwritten.
                selected = (value is DBNull) ? null : value;
                dd.SelectedItem = selected;
                if (eSelectedItemChanged != null) eSelectedItemChanged(this, EventArgs.Empty);
                if (selected != null && !Focused)
                    Text = selected.ToString();
            }
        }

        [DefaultValue(100)]
        public int DropDownHeight { get { return dd.Height; } set { dd.Height = value; } }

        public event EventHandler SelectedItemChanged
        {
            add { eSelectedItemChanged += value; }
            remove { eSelectedItemChanged -= value; }
        }


        public SearchBox()
        {
            // The drop-down has no parent yet; OnCreateControl adds it to the form.
            dd = new DropDown();
            dd.Height = 100;
            dd.Visible = false;
            dd.MouseDoubleClick += new MouseEventHandler(dd_MouseDoubleClick);
        }

        void dd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
			// Double-clicking a row moves focus on, and the resulting OnLeave commits that row.
			if (dd.SelectedIndex == -1) return;
            MoveFocus(true);
        }

        protected override void OnCreateControl()
        {
            // The tooltip exists in the designer, or when the "tooltips" setting is on (default
            // true).
            if (DesignMode || ServiceProvider.Services.Get<IConfiguration>().GetBool("tooltips", true))
            {
                tip = new ToolTip() { UseFading = true };
            }
            if (!DesignMode)
            {
                // The drop-down joins the form's own controls rather than this box's parent, so it
                // can draw over neighbours. This requires the box to already sit on a form.
                dd.TabIndex = TabIndex;
                Form f = FindForm();
                f.Controls.Add(dd);
                dd.BringToFront();
                
                UpdateLocation();
            }

            base.OnCreateControl();
        }

        /// <summary>
        /// Takes the box's bottom-left corner (0, Height) to screen coordinates, then into the
        /// drop-down parent's client space. For example, a 22-pixel-high box at form client point
        /// (10, 20) puts the list at (10, 42). The width always follows the box.
        /// </summary>
        void UpdateLocation()
        {
            if (dd.Parent != null)
            {
                Form f = FindForm();
                Point p = new Point(0, Height);
                Point lp = PointToScreen(p);
                Point tp = dd.Parent.PointToClient(lp);
                dd.Location = tp;
            }
            dd.Width = Width;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            dd.Font = Font;
        }

        private void SelectPrev()
        {
			// From no highlight (-1) or the first row this lands on row 0. Each step writes
			// SelectedItem at once, so the bound value follows the arrow keys.
			if (dd.Items == null || dd.Items.Length == 0)
				return;
            if (!dd.Visible) dd.Visible = true;
            if (dd.SelectedIndex > 0) dd.SelectedIndex -= 1;
            else dd.SelectedIndex = 0;
            SelectedItem = dd.SelectedItem;
        }

        private void SelectNext()
        {
			if (dd.Items == null || dd.Items.Length == 0)
				return;
            if (!dd.Visible) dd.Visible = true;
            // Stays on the last row at the end; from -1 it moves to row 0.
            if (dd.SelectedIndex == dd.Items.Length - 1) dd.SelectedIndex = dd.Items.Length - 1;
            else dd.SelectedIndex += 1;
            SelectedItem = dd.SelectedItem;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SelectPrev();
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Down)
            {
                SelectNext();
                e.Handled = true;
                return;
            }
			// Prior and Next are Page Up and Page Down; they move only the drop-down highlight,
			// not SelectedItem.
			if (e.KeyCode == Keys.Prior)
            {
				dd.PrevPage();
                e.Handled = true;
                return;
            }
			if (e.KeyCode == Keys.Next)
            {
				dd.NextPage();
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.F2 && itemselect != null)
            {
                e.Handled = true;
                ShowBrowser();
                return;
            }
            if (e.KeyCode == Keys.F5)
            {
                e.Handled = true;
                LoadItemsFromSource();
                return;
            }
            // Return moves to the next control, and with any modifier held, to the previous one.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                MoveFocus(e.Modifiers == Keys.None);
                return;
            }
            // Escape commits without moving focus and skips base handling.
            if (e.KeyCode == Keys.Escape)
            {
                CommitSelection();
                return;
            }
            base.OnKeyDown(e);
        }

        private void MoveFocus(bool forward)
        {
            FindForm().SelectNextControl(this, forward, true, true, true);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // While the list is open, Return and Escape come to OnKeyDown; otherwise they take the
            // form's normal dialog-key route.
            if (dd.Visible && (keyData == Keys.Return || keyData == Keys.Escape)) return true;
            else return base.IsInputKey(keyData);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateLocation();
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            UpdateLocation();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            UpdateLocation();
            ShowDropDown();
        }

        public void ShowBrowser()
        {
            if (itemselect == null)
                return;
            // After a pick, items are reloaded so a record created in the browser is in the list.
            // Text is then set with refiltering suppressed.
            object o = itemselect();
            if (o != null)
            {
                LoadItemsFromSource();
                SelectedItem = o;
                skipTextChange = true;
                Text = o.ToString();
                skipTextChange = false;
            }
        }

        public void ShowDropDown()
        {
            if (Items == null)
                return;
            // With no selection the list is filtered by the current text; with one, the full list
            // is shown with the selection highlighted.
            if (SelectedItem == null)
                dd.Items = FilteredItems();
            else dd.Items = Items;
            dd.Visible = true;
            if (tip != null && itemselect != null)
            {
                tip.Active = true;
                // The hint appears at the drop-down's bottom-left corner.
                tip.Show(DorvetecLocale.Current.Components_Voc_Hint, dd, 0, dd.Height);
            }
            if (SelectedItem != null)
                dd.SelectedItem = SelectedItem;
        }

        private void CommitSelection()
        {
            // Takes whatever the drop-down highlights, possibly null, as the new value. Text is
            // rewritten only for a real item, so unmatched typed text stays in the box.
            SelectedItem = dd.SelectedItem;
            if (SelectedItem != null)
            {
                Text = SelectedItem.ToString();
            }
            dd.Visible = false;
            if (tip != null) tip.Hide(dd);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            CommitSelection();
        }

        protected override void Dispose(bool disposing)
        {
            // The drop-down lives in the form's controls, not this box's, so it is disposed here
            // explicitly.
            dd.Dispose();
            if (tip != null) tip.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel up moves the highlight up and wheel down moves it down; base handling is
            // skipped.
            if (e.Delta > 0) {
                SelectPrev();
            }
            if (e.Delta < 0)
            {
                SelectNext();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!dd.Visible) ShowDropDown();
        }

        private object[] FilteredItems()
        {
            // Filters the full Items by the current text; null when there are no items.
            if (Items == null) return null;
            else return new SearchEngine<object>(Text).Filter(Items).ToArray();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (skipTextChange) return;
            dd.Items = FilteredItems();
            if (dd.Items == null) return;
            // A single match is highlighted automatically; otherwise nothing is. SelectedItem
            // changes only on commit.
            if (dd.Items.Length == 1) dd.SelectedIndex = 0; else dd.SelectedIndex = -1;
        }

        private void LoadItemsFromSource()
        {
            if (itemsource == null) return;
            // The array is built inside the using block, so enumeration finishes before the
            // transaction is disposed.
            using (var tr = Services.BeginTransaction())
            {
                var res = itemsource(tr);
                Items = res.ToArray();
            }
        }

        private static System.Linq.Expressions.Func<Transaction, object[]> ItemSourceAdapter<T>(System.Linq.Expressions.Func<Transaction, IEnumerable<T>> typed) where T : class
        {
            // Because T is a reference type, the T[] can be viewed as object[] through array
            // covariance.
            return tr => (object[])typed(tr).ToArray();
        }

        public void InstallVoc<TRecord>() where TRecord : class, IRecord
        {
            // The default source loads every record of the type through IPersistence.
            InstallVoc<TRecord>(tr => tr.Get<IPersistence>().GetAll<TRecord>());
        }

        public void InstallVoc<TRecord>(System.Linq.Expressions.Func<Transaction, IEnumerable<TRecord>> getter) where TRecord : class, IRecord
        {
            itemsource = ItemSourceAdapter(getter);
            LoadItemsFromSource();
        }

        private IEnumerable<TRecord> DefaultGetData<TRecord, TBrowser>(TBrowser browser, Transaction tr) where TRecord : class, IRecord where TBrowser : BrowserBase<TRecord>
        {
            return browser.GetData(tr);
        }

        public void InstallVoc<TRecord, TBrowser>() where TRecord : class, IRecord where TBrowser : BrowserBase<TRecord>
        {
            InstallVoc<TRecord, TBrowser>(null, null);
        }

        public void InstallVoc<TRecord, TBrowser>(System.Linq.Expressions.Func<Transaction, IEnumerable<TRecord>> getter)
            where TRecord : class, IRecord
            where TBrowser : BrowserBase<TRecord>
        {
            InstallVoc<TRecord, TBrowser>(getter, null);
        }

        public void InstallVoc<TRecord, TBrowser>(System.Linq.Expressions.Func<Transaction, IEnumerable<TRecord>> getter, NoArgFunc<TBrowser> createBrowser)
            where TRecord : class, IRecord
            where TBrowser : BrowserBase<TRecord>
        {
            // Without a getter, items come from the GetData of a browser made by createBrowser, or
            // else by Voc's DefaultCreateBrowser.
            InstallVoc<TRecord>(getter ?? (tr => DefaultGetData<TRecord, TBrowser>((createBrowser ?? Voc<TRecord, TBrowser>.DefaultCreateBrowser)(), tr)));
            // F2 opens a Voc dialog that starts on the current selection and returns its Result on
            // OK, otherwise null.
            InstallSelectAction(() =>
            {
                var dialog = new GUI.Voc<TRecord, TBrowser>(createBrowser);
                dialog.InitialRecord = SelectedItem as TRecord;
                if (dialog.ShowDialog() == DialogResult.OK) return dialog.Result;
                else return null;
            });
        }

        public void InstallSelectAction(NoArgFunc<object> func)
        {
            itemselect = func;
        }
    }

    /// <summary>
    /// A bordered panel that draws items as text rows of one measured height, with a vertical
    /// scroll bar counted in pixels. It tracks one highlighted index and redraws on every change.
    /// </summary>
    class DropDown : Panel
    {
        object[] items;
        VScrollBar sb;
        /// <summary>
        /// Highlighted row, -1 for none.
        /// </summary>
        int selected;
        /// <summary>
        /// Row height in pixels, measured from the current font.
        /// </summary>
        float itemHeight;

        public object[] Items
        {
            get { return items; }
            set { items = value; UpdateItems(); }
        }

        public int SelectedIndex
        {
            get { return selected; }
            set { selected = value; ScrollToSelected(); }
        }

        public object SelectedItem
        {
            get
            {
                // An index outside the list reads as no item.
                if (items != null)
                    if (selected >= 0 && selected < items.Length) return items[selected];
                return null;
            }
            set
            {
                if (items == null) return;
                // An item not in the list gives -1, which clears the highlight.
                selected = Array.IndexOf(items, value);
                ScrollToSelected();
            }
        }

        public DropDown()
        {
            selected = -1;
            DoubleBuffered = true;
            sb = new VScrollBar();
            // The scroll bar sits at the right edge and stretches with the panel's height.
            sb.Location = new Point(Width - sb.Width, 0);
            sb.Height = Height;
            sb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            sb.Visible = false;
            sb.ValueChanged += new EventHandler(sb_ValueChanged);
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(sb);
            MeasureItemHeight();
        }

        private void MeasureItemHeight()
        {
            using (Graphics g = this.CreateGraphics())
            {
                // Row height is the measured height of a sample string; one LargeChange scrolls
                // one row.
                var s = g.MeasureString("Probe", Font);
                this.itemHeight = s.Height;
            }
            sb.LargeChange = (int)itemHeight;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            MeasureItemHeight();
        }

        private void ScrollToSelected()
        {
            // Scrolling applies only when the bar is shown and a row is highlighted; otherwise it
            // just repaints.
            if (!sb.Visible || selected == -1)
            {
                Invalidate();
                return;
            }
            int top = sb.Value;
            int bottom = top + Height;
            // For example, with 15-pixel rows, a 100-pixel view at offset 0, and row 10
            // highlighted, tops is 150. Since 165 > 100, Value becomes 165 - 100 + 5 = 70.
            int tops = (int)( itemHeight * selected );
            if (tops < top)
            {
                sb.Value = tops;
            }
            else if (tops + itemHeight > bottom)
            {
                sb.Value = (int)(tops + itemHeight - Height + 5);
            }
            Invalidate();
        }

        void sb_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void UpdateItems()
        {
            if (Items == null) return;
            Invalidate();
            // The range is the height of all rows plus one spare, minus the view. With 20 rows of
            // 15 in a 100-pixel panel, h is 21 × 15 - 100 = 215, so Maximum is 217; if h ≤ 0,
            // everything fits and the bar hides.
            float h = (Items.Length + 1) * itemHeight - Height;
            if (h <= 0)
            {
                sb.Visible = false;
            }
            else
            {
                sb.Maximum = (int)h + 2;
                sb.Visible = true;
            }
        }

        private int ItemTop(int index)
        {
            // Rows start one pixel down, below the border.
            int top = 0;
            top++;
            top += (int)(itemHeight * index);
            if (sb.Visible) top -= sb.Value;
            return top;
        }

        private int ItemAt(int y)
        {
            // Inverse of ItemTop: adds the scroll offset, drops the border pixel, and divides by
            // the row height.
            if (sb.Visible) y += sb.Value;
            y--;
            int index = (int)(y / itemHeight);
            return index;
        }

        public void NextPage()
        {
			if (Items == null || Items.Length == 0)
				return;
            // A page is the number of whole rows that fit; the result is clamped to the last row.
            int newselect = SelectedIndex + (int)(Height / itemHeight);
            if (newselect >= Items.Length) newselect = Items.Length - 1;
            SelectedIndex = newselect;
        }

        public void PrevPage()
        {
			if (Items == null || Items.Length == 0)
				return;
            int newselect = SelectedIndex - (int)(Height / itemHeight);
            if (newselect < 0) newselect = 0;
            SelectedIndex = newselect;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Items != null)
            {
                // Draws from the row under the top edge, one more row than fits, cut at the end of
                // the list.
                int start = ItemAt(0);
                int count = (int)(Height / itemHeight + 1);
                if (count + start > items.Length) count = items.Length - start;
                for (int index = start; index < start + count; index++)
                {
                    int top = ItemTop(index);
                    var s = Items[index].ToString();
                    var r = new RectangleF(0, top, Width, itemHeight);
                    e.Graphics.DrawString(s, Font, SystemBrushes.WindowText, r);
                }
                if (selected >= start && selected < start + count)
                {
                    int top = ItemTop(selected);
                    var s = Items[selected].ToString();
                    var size = e.Graphics.MeasureString(s, Font, Width);
                    // The highlight covers the wrapped text height rounded to whole rows, so long
                    // entries get taller bars.
                    float height = (float)Math.Round(size.Height / itemHeight) * itemHeight;
                    var r = new RectangleF(0, top, Width, height);
                    e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, 1, top, Width - 2, height);
                    e.Graphics.DrawString(s, Font, SystemBrushes.HighlightText, r);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int index = ItemAt(e.Y);
            // Clicking or dragging moves only the highlight; the search box reads it back on
            // commit.
            if (index >= 0 && index < Items.Length)
            {
				selected = index;
				Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            int index = ItemAt(e.Y);
            if (index >= 0 && index < Items.Length)
            {
				selected = index;
				Invalidate();
            }
        }
    }

}
