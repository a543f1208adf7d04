/*
 * Finds rows of a DataGridView whose cell text contains what the user types, in all columns or in
 * one chosen column. Typing restarts a search from the current row; Enter and F3 search again from
 * the row after it. The scan runs on a BackgroundWorker that reads cells through InvokeHelper on
 * the grid's thread, and a new search typed while one is running is queued and started when the
 * running one completes. The found row becomes the grid's current cell; the Select button instead
 * selects every matching row at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    internal partial class SearchPanel : UserControl
    {
        /// <summary>
        /// Form's AcceptButton saved while the text box has focus, so Enter reaches KeyPress as
        /// find-next instead of clicking the dialog button; restored on Leave.
        /// </summary>
        IButtonControl prevAcceptButton = null;

        DataGridView browser = null;

        /// <summary>
        /// Row index where the next scan begins. It is set on the UI thread and read by the worker
        /// thread.
        /// </summary>
        int start;

        /// <summary>
        /// Column to search; null means all columns.
        /// </summary>
        ColumnInfo column;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridView Browser { get { return browser; } set { browser = value; } }

        /// <summary>
        /// Newest search text waiting for the running worker to finish; only the last value typed
        /// is kept.
        /// </summary>
        string pendingSearch;

        /// <summary>
        /// Used only when a found row becomes current, to suspend selection-change handling around
        /// that move.
        /// </summary>
        internal BrowserBase browserBase;

        public SearchPanel()
        {
            InitializeComponent();
            lblWyszukiwanie.Text = DorvetecLocale.Current.Browser_Search_Searching;
            txtZawartosc.HintText = DorvetecLocale.Current.Browser_Search_Prompt;
            btnSelect.Text = DorvetecLocale.Current.Browser_Search_Select;
            txtZawartosc.Enter += new EventHandler(txtZawartosc_Enter);
            txtZawartosc.Leave += new EventHandler(txtZawartosc_Leave);
        }

        void txtZawartosc_Leave(object sender, EventArgs e)
        {
            if (ParentForm == null) return;
            ParentForm.AcceptButton = prevAcceptButton;
            prevAcceptButton = null;
        }

        void txtZawartosc_Enter(object sender, EventArgs e)
        {
            if (ParentForm == null) return;
            prevAcceptButton = ParentForm.AcceptButton;
            ParentForm.AcceptButton = null;
        }

        /// <summary>
        /// Copies the cells to be matched into an array, either every column or only the chosen
        /// one, so the multithreaded scan can match them off the UI thread. Returns null while the
        /// panel is hidden.
        /// </summary>
        object[] GetValues (DataGridViewRow row)
        {
            if (!Visible) return null;
            object[] tmp;
            if (column == null)
            {
                int cc = Browser.Columns.Count;
                tmp = new object[cc];
                for (int i = 0; i < cc; i++)
                {
                    tmp[i] = row.Cells[i].Value;
                }
            }
            else
            {
                tmp = new object[1];
                tmp[0] = row.Cells[column.dgvcname].Value;
            }
            return tmp;
        }

        public bool Match (DataGridViewRow row)
        {
            return Match(row, txtZawartosc.Text);
        }

        /// <summary>
        /// An empty needle never matches, so clearing the text finds nothing. With no chosen
        /// column, every column is tested, hidden ones included, and the first hit wins.
        /// </summary>
        public bool Match (DataGridViewRow row, string value)
        {
            if (!Visible) return false;
            if (value == "") return false;

            if (column == null)
            {
                int cc = Browser.Columns.Count;
                for (int i = 0; i < cc; i++)
                {
                    if (Match(row.Cells[i].Value, value)) return true;
                }
            }
            else
            {
                return Match(row.Cells[column.dgvcname].Value, value);
            }
            return false;
        }

        /// <summary>
        /// Case-insensitive substring test in the current culture, e.g. a cell "Kowalski" matches
        /// "kow"; a null cell never matches.
        /// </summary>
        private bool Match (object haystack, string needle)
        {
            if (haystack == null) return false;
            string s = haystack.ToString();
            if (s == null) return false;
            return s.IndexOf(needle, StringComparison.CurrentCultureIgnoreCase) != -1;
        }
 
        /// <summary>
        /// Item 0 is the plain "all" string, followed by visible columns bound to a data property.
        /// Selecting index 0 fires SelectedIndexChanged, which resets column to null.
        /// </summary>
        internal void OnShown ()
        {
            cbPole.Items.Clear();
            cbPole.Items.Add(DorvetecLocale.Current.Browser_Search_All);
            foreach (DataGridViewColumn col in Browser.Columns)
            {
                if (!col.Visible)
                {
                    //invisible columns won't get search panels
                    continue;
                }
                if (string.IsNullOrEmpty(col.DataPropertyName))
                {
                    //no databinding, no search panel
                    continue;
                }
                cbPole.Items.Add(new ColumnInfo(col.DataPropertyName, col.Name, col.HeaderText));
            }
            cbPole.SelectedIndex = 0;
            txtZawartosc.Focus();
            txtZawartosc.SelectAll();
        }

        private void btnCloseSearch_Click(object sender, EventArgs e)
        {
            Visible = false;
        }

        private void txtZawartosc_TextChanged(object sender, EventArgs e)
        {
            if (Browser == null) return;
            Search(txtZawartosc.Text);
            Browser.Invalidate();
        }

        /// <summary>
        /// Szuka rekordu w browsowanej tabeli
        /// </summary>
        /// <param name="value">Czego szukamy</param>
        public void Search(string value)
        {
            Search(value, false);
        }

        /// <summary>
        /// The busy check and the assignments to start and pendingSearch are done under one lock. A
        /// busy worker is cancelled rather than waited for, and its completion handler starts the
        /// queued text. With next set, start moves one row on and wraps: with 10 rows and the
        /// current row at 9, the scan starts at 0.
        /// </summary>
        void Search(string value, bool next)
        {
            if (Browser == null || Browser.RowCount == 0) return;

            lock (this)
            {
                if (bgSearcher.IsBusy)
                {
                    DorvetecTrace.UI.TraceVerbose("Kolejkowanie " + value);
                    pendingSearch = value;
                    bgSearcher.CancelAsync();
                }
                else
                {
                    if (Browser.CurrentRow == null)
                        start = 0;
                    else start = Browser.CurrentRow.Index;

                    if (next) start = (start + 1) % Browser.Rows.Count;
                    DorvetecTrace.UI.TraceVerbose("Szukanie " + value + " od " + start);
                    bgSearcher.RunWorkerAsync(value);
                }
            }
        }

        private void txtZawartosc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                start++;
                Search(txtZawartosc.Text, true);
            }
        }

        private void txtZawartosc_KeyDown(object sender, KeyEventArgs e)
        {
            // Navigation keys hand focus to the grid, so the user can move through results there.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
            {
                Browser.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Visible = false;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F3)
            {
                e.Handled = true;
                start++;
                Search(txtZawartosc.Text, true);
            }
        }

        private void cbPole_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Visible = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. A cancelled scan leaves e.Result null, so its row is never
        /// shown.
        /// </summary>
        private void bgSearcher_DoWork(object sender, DoWorkEventArgs e)
        {
            string value = e.Argument as string;
            int count = Browser.Rows.Count;
            DorvetecTrace.UI.TraceVerbose("Szukanie " + value + " od " + start + " przez " + count);
            TraceStopwatch sw = TraceStopwatch.StartNew();
            DataGridViewRow row;
            if (DorvetecEnv.MultiThread)
                row = SearchMultithread(value);
            else
                row = SearchSinglethread(value);

            if (!bgSearcher.CancellationPending) e.Result = row;
            sw.Stop();
            DorvetecTrace.UI.TraceVerbose("Koniec szukania " + value + " po " + sw.ElapsedMilliseconds + "ms");
        }

        /// <summary>
        /// Visits rows in wrapped order from start: with 5 rows and start 3, it checks 3, 4, 0, 1,
        /// 2. Each match is run on the grid's thread, and cancellation is checked after every row.
        /// </summary>
        private DataGridViewRow SearchSinglethread(string value)
        {
            int count = Browser.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                int idx = (start + i) % count;
                DataGridViewRow row = Browser.Rows[idx];

                bool match = InvokeHelper.Invoke(Browser, (ignored) => Match(row, value));
                if (match)
                {
                    DorvetecTrace.UI.TraceVerbose("Znaleziono " + value + " na " + row.Index);
                    return row;
                }
                if (bgSearcher.CancellationPending) break;
            }
            return null;
        }

        /// <summary>
        /// Each index fetches its row's values on the grid's thread through GetValues and matches
        /// them on the calling thread. The lambda returns the row on a hit and null otherwise.
        /// </summary>
        private DataGridViewRow SearchMultithread(string value)
        {
            int count = Browser.Rows.Count;
            DataGridViewRow row = Parallel.For(0, count, i =>
            {
                int idx = (start + i) % Browser.Rows.Count;
                DataGridViewRow row_ = Browser.Rows[idx];
                object[] cells = InvokeHelper.Invoke(Browser, (x) => GetValues(row_));
                bool match = false;
                for (int j = 0; j < cells.Length; j++)
                {
                    match |= Match(cells[j], value);
                }
                if (match)
                {
                    DorvetecTrace.UI.TraceVerbose("Znaleziono " + value + " na " + row_.Index);
                    return row_;
                }

                //We still have to complete the job we've started
                //or DataGridView will keep throwing exceptions about changing it's cells
                //from a background thread.
                if (bgSearcher.CancellationPending) return row_;
                return null;
            });
            return row;
        }

        /// <summary>
        /// A queued search takes priority, and the result of the cancelled run is dropped. With no
        /// hit and non-empty text the box turns pink; a hit turns it white.
        /// </summary>
        private void bgSearcher_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (pendingSearch != null)
            {
                DorvetecTrace.UI.TraceVerbose("Odpalanie zakolejkowanego " + pendingSearch);
                string tmp = pendingSearch;
                pendingSearch = null;
                Search(tmp);
                return;
            }
            DataGridViewRow row = e.Result as DataGridViewRow;
            if (row == null)
            {
                if (txtZawartosc.Text != "")
                {
                    txtZawartosc.BackColor = Color.FromArgb(255, 255, 210, 210);
                }
            }
            else
            {
                txtZawartosc.BackColor = Color.White;
                //Szukamy pierwszej widocznej komórki
                int idx = 0;
                // CurrentCell must be a visible cell, so the first visible one in the row is used.
                while (!row.Cells[idx].Visible)
                    idx++;

                browserBase.SuspendSelectionChange();
                Browser.CurrentCell = row.Cells[idx];
                browserBase.ResumeSelectionChange();
            }
        }

        private void cbPole_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "all" entry is a string, so the as-cast yields null and all columns are
            // searched.
            column = cbPole.SelectedItem as ColumnInfo;
        }

        /// <summary>
        /// Runs synchronously on the UI thread and visits every row, so the result does not depend
        /// on start; any previous selection is cleared first.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            string value = txtZawartosc.Text;
            int count = Browser.Rows.Count;
            Browser.ClearSelection();
            for (int i = 0; i < count; i++)
            {
                int idx = (start + i) % count;
                DataGridViewRow row = Browser.Rows[idx];
                if (Match(row, value))
                {
                    row.Selected = true;
                }
            }
        }
    }
}
