/*
 * A two-list picker: browserAll shows the candidate records, and browserSelected shows the list
 * `selected`, which SelectedRecords also returns. The add and remove buttons change `selected`
 * from the rows highlighted in one browser, reassign it to browserSelected.Records, and raise
 * SelectedRecordsChanged only when the list really changed. The grid layout is built in OnLoad
 * from Horizontal, so Horizontal must be set before the control loads. Horizontal true stacks the
 * lists above and below the buttons, and false puts them side by side.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Komponent oferuj¹cy mo¿liwoœæ wybierania rekordów w sposób zbli¿ony do wyboru wartoœci w komponencie MS Access - po lewej stronie s¹ wszystkie rekordy, po prawej wybrane.
    /// </summary>
    /// <typeparam name="TBrowser">Typ kontrolki, ktróra ma zostaæ u¿ywan¹ do wyboru rekordów.</typeparam>
    /// <typeparam name="TRecord">Typ rekordu bazy danych, na którym pracuje kontrolka.</typeparam>
    public class RecordSelector<TBrowser, TRecord> : UserControl
        where TBrowser : BrowserBase<TRecord>
        where TRecord : IRecord
    {
        /// <summary>
        /// Zdarzenie wywo³ywane w momencie, gdy zmieni siê lista wybranych rekordów.
        /// </summary>
        public event EmptyDelegate SelectedRecordsChanged;

        TableLayoutPanel layout;
        Button btnAdd;
        Button btnRemove;
        GroupBox grpAll;
        GroupBox grpSelected;
        TBrowser browserAll;
        TBrowser browserSelected;
        /// <summary>
        /// The same instance is passed to browserSelected.Records and returned by SelectedRecords;
        /// changing it directly raises no SelectedRecordsChanged.
        /// </summary>
        List<TRecord> selected;

        /// <summary>
        /// Read only in OnLoad, so changing it later has no effect on an already loaded control.
        /// </summary>
        bool horizontal;

        /// <summary>
        /// Pobiera lub ustawia wartoœæ mówi¹c¹ o tym, czy kontrolka RecordSelector powinna byæ u³o¿ona poziomo (true) czy pionowo (false).
        /// </summary>
        public bool Horizontal
        {
            get => horizontal;
            set => horizontal = value;
        }

        /// <summary>
        /// Pobiera wewnêtrzn¹ kontrolkê listy po lewej/na górze.
        /// </summary>
        public TBrowser BrowserAll
        {
            get
            {
                return browserAll;
            }
        }

        /// <summary>
        /// Pobiera wewnêtrzn¹ kontrolkê listy po prawej/na dole.
        /// </summary>
        public TBrowser BrowserSelected
        {
            get
            {
                return browserSelected;
            }
        }

        /// <summary>
        /// Pobiera listê wybranych rekordów.
        /// </summary>
        public List<TRecord> SelectedRecords
        {
            get
            {
                return selected;
            }
        }

        /// <summary>
        /// Tworzy obiekt RecordSelector.
        /// </summary>
        public RecordSelector()
        {
            Horizontal = true;
            selected = new List<TRecord>();
            layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;

            // Both browsers are created through ServicesHelper.Create rather than new.
            browserAll = ServicesHelper.Create<TBrowser>();
            browserAll.Dock = DockStyle.Fill;

            browserSelected = ServicesHelper.Create<TBrowser>();
            // The selected list is shown read-only, and it is only changed through the two
            // buttons.
            browserSelected.ReadOnly = true;
            browserSelected.ManualMode = true;
            // Binds browserSelected to the shared list, empty at first.
            browserSelected.Records = selected;
            browserSelected.Dock = DockStyle.Fill;

            grpAll = new GroupBox();
            grpAll.Text = "Wszystkie pozycje";
            grpAll.Dock = DockStyle.Fill;
            grpAll.Controls.Add(browserAll);

            grpSelected = new GroupBox();
            grpSelected.Text = "Wybrane pozycje";
            grpSelected.Dock = DockStyle.Fill;
            grpSelected.Controls.Add(browserSelected);

            btnAdd = new Button();
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnAdd.AutoSize = true;
            btnAdd.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnAdd.Dock = DockStyle.Fill;
            // Arial is set for the buttons' arrow captions, keeping the inherited size.
            btnAdd.Font = new System.Drawing.Font("Arial", btnAdd.Font.Size);
            btnRemove = new Button();
            btnRemove.Click += new EventHandler(btnRemove_Click);
            btnRemove.AutoSize = true;
            btnRemove.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnRemove.Dock = DockStyle.Fill;
            btnRemove.Font = new System.Drawing.Font("Arial", btnRemove.Font.Size);
            Controls.Add(layout);
        }

        /// <summary>
        /// Tworzy zawartoœæ wyœwietlan¹ w kontrolce. 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            if (Horizontal)
            {
                // Horizontal layout uses three rows: all records on top across both columns, the
                // two buttons side by side in an auto-sized middle row, and the selected records
                // below.
                layout.RowCount = 3;
                layout.ColumnCount = 2;
                layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));
                layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0F));
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0F));
                layout.Controls.Add(grpAll, 0, 0);
                layout.Controls.Add(btnAdd, 0, 1);
                layout.Controls.Add(btnRemove, 1, 1);
                layout.Controls.Add(grpSelected, 0, 2);
                layout.SetColumnSpan(grpAll, 2);
                layout.SetColumnSpan(grpSelected, 2);
                btnAdd.Text = "▼ ▼ ▼";
                btnRemove.Text = "▲ ▲ ▲";
            }
            else
            {
                // Vertical layout uses three columns: all records on the left across both rows,
                // the buttons stacked in an auto-sized middle column, and the selected records on
                // the right.
                layout.RowCount = 2;
                layout.ColumnCount = 3;
                layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));
                layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50.0F));
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0F));
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50.0F));
                layout.Controls.Add(grpAll, 0, 0);
                layout.Controls.Add(btnAdd, 1, 0);
                layout.Controls.Add(btnRemove, 1, 1);
                layout.Controls.Add(grpSelected, 2, 0);
                layout.SetRowSpan(grpAll, 2);
                layout.SetRowSpan(grpSelected, 2);
                // Line breaks stack the arrows so the narrow middle column stays thin.
                btnAdd.Text = "►\n►\n►";
                btnRemove.Text = "◄\n◄\n◄";
            }
            base.OnLoad(e);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            bool changed = false;
            // IDs already chosen are collected so the records are compared by ID. For example,
            // chosen IDs {1,2} and highlighted {2,3} add only 3, and changed becomes true.
            Dictionary<long, bool> exists = new Dictionary<long, bool>();
            foreach (TRecord record in selected)
            {
                exists[record.ID] = true;
            }
            foreach (TRecord record in browserAll.SelectedRecords)
            {
                if (!exists.ContainsKey(record.ID))
                {
                    selected.Add(record);
                    changed = true;
                }
            }
            // Reassigning Records gives browserSelected the updated list, even though it is the
            // same instance.
            browserSelected.Records = selected;
            if (changed && SelectedRecordsChanged != null)
                SelectedRecordsChanged();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            bool changed = false;
            foreach (TRecord record in browserSelected.SelectedRecords)
            {
                // List.Remove matches by the record type's equality rather than by ID; changed
                // becomes true if any record was removed.
                changed |= selected.Remove(record);
            }
            browserSelected.Records = selected;
            if (changed && SelectedRecordsChanged != null)
                SelectedRecordsChanged();
        }
    }
}
