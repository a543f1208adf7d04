/*
 * A search bar for a DataGridView: it builds a filter expression in DataColumn expression syntax
 * (brackets, CONVERT, LIKE with * wildcards) from the chosen column, the chosen operator and the
 * typed text. Assigning Browser fills the column list, and RowFilter turns the current settings
 * into the expression. Edits to the text or either combo box restart a one-second timer, and when
 * it ticks or Enter is pressed the FilterChanged event tells the owner to read RowFilter. A grey
 * prompt fills the empty text box, and searchHintVisible keeps that prompt from ever being taken
 * as a search value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Kontrolka umo¿liwiaj¹ca okreœlenie kryterium filtrowania dla kontrolki DataGridView, w której informacje uzyskiwane s¹ z pól obiektów.
    /// </summary>
    public partial class FilterPanel : UserControl
    {
        /// <summary>
        /// Holds the parent form's AcceptButton while the text box has focus, so it can be put back
        /// on Leave.
        /// </summary>
        IButtonControl prevAcceptButton = null;
        DataGridView browser = null;
        /// <summary>
        /// True while txtContent shows the grey prompt rather than user input.
        /// </summary>
        bool searchHintVisible = false;

        /// <summary>
        /// The columns that can be filtered, in grid order, without the "any" entry;
        /// FilterForValue(string) ORs across these.
        /// </summary>
        List<ColumnInfo> columns;
        /// <summary>
        /// Zdarzenie wywo³ywane pod koniec pisania kryterium (po 1 sekundzie przerwy) lub naciœniêciu klawisza Enter.
        /// </summary>
        public event EmptyDelegate FilterChanged;
        /// <summary>
        /// Zdarzenie wywo³ywane wtedy, gdy uj¿ytkownik nacisnie kombinacjê CTRL+G
        /// </summary>
        public event EmptyDelegate FilterInvoked;

        /// <summary>
        /// Pobiera lub ustawia obiekt kontrolki DataGridView, na której dzia³a obiekt FilterPanel, pobierajx z niej informacjê o kontrolkach.
        /// </summary>
        public DataGridView Browser
        {
            get
            {
                return browser;
            }
            set
            {
                // Assumes the grid's columns already exist; columns added to the grid later are
                // not offered.
                browser = value;
                cbField.Items.Clear();
                // Item 0 has a null propname, which FilterForValue reads as "search every listed
                // column".
                cbField.Items.Add(new ColumnInfo(null, null, DorvetecLocale.Current.Browser_Filter_Any));
                columns.Clear();
                foreach (DataGridViewColumn column in browser.Columns)
                {
                    // Hidden columns and columns with no DataPropertyName are skipped, since the
                    // expression needs a bound property name.
                    if (!column.Visible) continue;
                    if (string.IsNullOrEmpty(column.DataPropertyName))
                        continue;
                    ColumnInfo ci = new ColumnInfo(column.DataPropertyName, column.Name, column.HeaderText);
                    cbField.Items.Add(ci);
                    columns.Add(ci);
                }
                cbField.SelectedIndex = 0;
                // Index 4 is Contains, following the order of the items added in the constructor.
                cbOperator.SelectedIndex = 4;
            }
        }

        /// <summary>
        /// Pobiera lub ustawia kryterium wyszukiwania.
        /// </summary>
        public string Value
        {
            get
            {
                return txtContent.Text;
            }
            set
            {
                // The hint flag is cleared before Text is set, so txtContent_TextChanged does not
                // ignore the change and the filter timer starts.
                txtContent.ForeColor = Color.Black;
                searchHintVisible = false;
                txtContent.Text = value;
            }
        }

        /// <summary>
        /// Pobiera lub ustawia nazwê pola wyszukiwania.
        /// </summary>
        public string Field
        {
            get
            {
                // Returns null when the "any column" entry is selected.
                return (cbField.SelectedItem as ColumnInfo).propname;
            }
            set
            {
                // If no item has the given propname, the current selection is kept.
                foreach (ColumnInfo ci in cbField.Items)
                {
                    if (ci.propname == value)
                    {
                        cbField.SelectedItem = ci;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pobiera lub ustawia identyfikator operatora we wyra¿eniu filtruj¹cym.
        /// </summary>
        public int Operator
        {
            get
            {
                return cbOperator.SelectedIndex;
            }
            set
            {
                // Indices follow the constructor's order: 0 Equal, 1 NotEqual, 2 Greater, 3 Less,
                // 4 Contains, 5 Empty, 6 StartsWith, 7 EndsWith.
                cbOperator.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Tworzy obiekt FilterPanel.
        /// </summary>
        public FilterPanel()
        {
            InitializeComponent();
            // The order of these items sets the index numbers that FilterForValue and RowFilter
            // test.
            cbOperator.Items.Add(DorvetecLocale.Current.Browser_Filter_Equal);
            cbOperator.Items.Add(DorvetecLocale.Current.Browser_Filter_NotEqual);
            cbOperator.Items.Add(DorvetecLocale.Current.Browser_Filter_Greater);
            cbOperator.Items.Add(DorvetecLocale.Current.Browser_Filter_Less);
            cbOperator.Items.Add(DorvetecLocale.Current.Browser_Filter_Contains);
            cbOperator.Items.Add(DorvetecLocale.Current.Browser_Filter_Empty);
            cbOperator.Items.Add(DorvetecLocale.Current.Browser_Filter_StartsWith);
            cbOperator.Items.Add(DorvetecLocale.Current.Browser_Filter_EndsWith);
            // Shows the prompt at start-up; ParentForm is still null here, so the AcceptButton
            // part returns early.
            txtContent_Leave(null, null);
            lblFiltr.Text = DorvetecLocale.Current.Browser_Filter_Filtering;

            // Runs together with the designer's txtContent_KeyDown, so the text box handles both
            // sets of keys.
            txtContent.KeyDown += new KeyEventHandler(ctl_KeyDown);
            cbField.KeyDown += new KeyEventHandler(ctl_KeyDown);
            cbOperator.KeyDown += new KeyEventHandler(ctl_KeyDown);
            columns = new List<ColumnInfo>();
        }

        private void ctl_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the whole panel from any of its three input controls.
            if (e.KeyCode == Keys.Escape)
            {
                Visible = false;
            }
            else if (e.KeyCode == Keys.G && e.Control)
            {
                if (FilterInvoked != null)
                    FilterInvoked();
            }
        }

        private string FilterForValue(string content)
        {
            string propname = (cbField.SelectedItem as ColumnInfo).propname;
            if (propname == null)
            {
                // "0=1" is always false, so it seeds an OR chain. For example, with columns Name
                // and City, Contains and "ab", the result is "(0=1 OR CONVERT([Name],
                // System.String) LIKE '*ab*' OR CONVERT([City], System.String) LIKE '*ab*')". With
                // no columns, "(0=1)" matches no rows.
                string result = "(0=1";
                foreach (ColumnInfo ci in columns)
                {
                    result += " OR " + FilterForValue(ci.propname, content);
                }
                result += ")";
                return result;
            }
            else
            {
                return FilterForValue(propname, content);
            }
        }

        private string FilterForValue(string field, string content)
        {
            // Doubling single quotes keeps the value inside the quoted literal of the expression.
            content = content.Replace("'", "''");
            if (cbOperator.SelectedIndex == 4)
            { // contains
                return "CONVERT(["+field+"], System.String) LIKE '*" + content + "*'";
            }
            else if (cbOperator.SelectedIndex == 5 || (cbOperator.SelectedIndex == 0 && string.IsNullOrEmpty(content)))
            { // empty or is set to empty string while equal is chosen
                return "(CONVERT(["+field+"], System.String) = '' OR [" + field + "] IS NULL)";
            }
            else if (cbOperator.SelectedIndex == 6)
            { // starts with
                return "CONVERT(["+field+"], System.String) LIKE '" + content + "*'";
            }
            else if (cbOperator.SelectedIndex == 7)
            { // ends with
                return "CONVERT(["+field+"], System.String) LIKE '*" + content + "'";
            }
            else if (cbOperator.SelectedIndex == 0)
            { // equal
                return "CONVERT(["+field+"], System.String) = '" + content + "'";
            }
            else if (cbOperator.SelectedIndex == 1)
            { // not equal
                return "CONVERT(["+field+"], System.String) <> '" + content + "'";
            }
            else
            { // < or >, good only for numbers
                // If several columns share the DataPropertyName, the last one's ValueType wins; if
                // none match, the type stays object and the filter becomes "0=1".
                Type t = typeof(object);
                foreach (DataGridViewColumn column in Browser.Columns)
                {
                    if (column.DataPropertyName == field) t = column.ValueType;
                }
                // Only int, decimal and long columns are compared. For any other type "0=1" is
                // returned, so no rows match.
                if (t != typeof(int) && t != typeof(decimal) && t != typeof(long)) return "0=1"; // pole nie liczbowe
                string result = "[" + field + "]";
                if (cbOperator.SelectedIndex == 2) result += " > ";
                if (cbOperator.SelectedIndex == 3) result += " < ";
                // For example, Greater, field Price and text 10 give "[Price] > '10'".
                result += "'" + content + "'";
                return result;
            }
        }

        /// <summary>
        /// Zwraca filtr dla bie¿¹cych ustawieñ kontrolki.
        /// </summary>
        public string RowFilter
        {
            get
            {
                string content = txtContent.Text;
                // The prompt text is never used as a search value.
                if (searchHintVisible)
                    content = "";
                // Empty text yields no filter (null) for Greater, Less, StartsWith and EndsWith;
                // Equal and Empty give the empty/NULL test, and Contains gives LIKE '**'.
                if (content == "" && cbOperator.SelectedIndex != 0 && cbOperator.SelectedIndex != 1 &&
                    cbOperator.SelectedIndex != 4 && cbOperator.SelectedIndex != 5)
                    return null;
                if (content.Contains(";"))
                {
                    // Semicolons separate alternatives, and each trimmed piece is ORed. For
                    // example, "a; b" gives "(0=1 OR <filter a> OR <filter b>)", and ";" alone
                    // gives "(0=1)".
                    string[] exact = content.Split(new char[] { ';' });
                    StringBuilder result = new StringBuilder("(0=1");
                    foreach (string c in exact)
                    {
                        if (c == "") continue;
                        result.Append(" OR ");
                        result.Append(FilterForValue(c.Trim()));
                    }
                    result.Append(")");
                    return result.ToString();
                }
                else
                {
                    string result = FilterForValue(content);
                    return result;
                }
            }
        }

        private void txtContent_Enter(object sender, EventArgs e)
        {
            if (searchHintVisible && !DorvetecEnv.Design)
            {
                txtContent.Text = "";
                txtContent.ForeColor = Color.Black;
                searchHintVisible = false;
            }
            // Clearing AcceptButton lets Enter reach txtContent_KeyDown instead of clicking the
            // form's default button; txtContent_Leave puts it back.
            if (ParentForm == null) return;
            this.prevAcceptButton = ParentForm.AcceptButton;
            ParentForm.AcceptButton = null;
        }

        private void txtContent_Leave(object sender, EventArgs e)
        {
            if (txtContent.Text == "" && !DorvetecEnv.Design)
            {
                // The flag is set before Text so that txtContent_TextChanged ignores the prompt
                // and no filter is scheduled.
                searchHintVisible = true;
                txtContent.Text = DorvetecLocale.Current.Browser_Filter_Prompt;
                txtContent.ForeColor = Color.Gray;
            }
            if (ParentForm == null) return;
            ParentForm.AcceptButton = prevAcceptButton;
            prevAcceptButton = null;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Visible = false;
        }

        private void ScheduleFilterChange()
        {
            // Turning the timer off and on restarts its 1000 ms interval, so the filter fires one
            // second after the last change.
            if (timerFilter.Enabled)
                timerFilter.Enabled = false;
            timerFilter.Enabled = true;
        }

        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            if (searchHintVisible) return;
            ScheduleFilterChange();
        }

        private void cbOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScheduleFilterChange();
            // Empty needs no value, so typing is blocked while it is chosen.
            txtContent.ReadOnly = cbOperator.SelectedIndex == 5;
        }

        private void cbField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScheduleFilterChange();
        }

        private void FilterPanel_Load(object sender, EventArgs e)
        {
            txtContent.SelectAll();
            txtContent.Focus();
        }

        private void txtContent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                // Up and Down move focus to the grid; Browser must be set by then.
                Browser.Focus();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Stopping the timer first keeps a pending tick from raising FilterChanged a
                // second time.
                timerFilter.Enabled = false;
                FireFilterChanged();
            }
        }

        private void timerFilter_Tick(object sender, EventArgs e)
        {
            // The timer is used once per schedule: each tick turns it off.
            timerFilter.Enabled = false;
            FireFilterChanged();
        }

        private void FireFilterChanged()
        {
            try
            {
                // Only an EvaluateException thrown by a FilterChanged handler is caught; it tints
                // the text box pink. A later successful call sets it back to the window colour.
                if (FilterChanged != null) FilterChanged();
                txtContent.BackColor = SystemColors.Window;
            }
            catch (System.Data.EvaluateException)
            {
                txtContent.BackColor = Color.FromArgb(255, 255, 210, 210);
            }
        }
    }
}
