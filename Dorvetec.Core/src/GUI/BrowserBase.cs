using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// List of records: a toolbar of actions above a grid placed by the subclass in pnlContent, and a
	/// status line below it. Holds the standard buttons and events, the filter and search panels, the
	/// keyboard shortcuts and the state of the actions.
	/// </summary>
	public abstract class BrowserBase : UserControl
	{
		/// <summary>
		/// Header colours of the first and the second column of the sort.
		/// </summary>
		public static Color colorPrimarySorted = Color.FromArgb(190, 215, 240), colorSecondarySorted = Color.FromArgb(215, 230, 245);

		protected BindingSource source;
		protected Panel pnlContent;
		protected ToolStrip tsActions;
		protected Label lblStatus;
		protected ProgressBar pbLoading;
		protected LinkLabel lnkLimit;
		protected ToolStripButton btnInsert, btnModify, btnDelete, btnFilter, btnSearch, btnPrint;
		protected DataGridView dgvCache;
		/// <summary>
		/// Fixed row filter and default sort (DataView syntax), combined with the user's filter panels.
		/// </summary>
		protected string baseFilter, baseSort;
		internal Dorvetec.Reports.ReportParams reportParams;
		internal readonly List<BrowserActionBase> actions = new List<BrowserActionBase>();
		internal readonly ContextMenuStrip cmsActions = new ContextMenuStrip();
		private readonly List<FilterPanel> filterPanels = new List<FilterPanel>();
		private SearchPanel searchPanel;
		private bool readOnly, editable, closeOnEscape, gridHooked, showToolbar = true, loading;
		private int selectionSuspended;
		private int limit;

		public event BrowserActionEvent Insert, Modify, View, Delete, Print, Selected;

		protected BrowserBase()
		{
			InitializeComponent();
			cmsActions.Opening += delegate (object s, CancelEventArgs e) { e.Cancel = cmsActions.Items.Count == 0; };
			if (DorvetecEnv.Design) return;
			btnInsert.Text = DorvetecLocale.Current.Browser_Insert;
			btnInsert.ToolTipText = DorvetecLocale.Current.Browser_Insert_Hint;
			btnModify.Text = DorvetecLocale.Current.Browser_Modify;
			btnModify.ToolTipText = DorvetecLocale.Current.Browser_Modify_Hint;
			btnDelete.Text = DorvetecLocale.Current.Browser_Delete;
			btnDelete.ToolTipText = DorvetecLocale.Current.Browser_Delete_Hint;
			btnFilter.Text = DorvetecLocale.Current.Browser_Filter;
			btnFilter.ToolTipText = DorvetecLocale.Current.Browser_Filter_Hint;
			btnSearch.Text = DorvetecLocale.Current.Browser_Search;
			btnSearch.ToolTipText = DorvetecLocale.Current.Browser_Search_Hint;
			lblStatus.Text = DorvetecLocale.Current.Browser_Loading;
		}

		/// <summary>
		/// The grid of the browser: dgvCache, or the first grid found in pnlContent.
		/// </summary>
		[Browsable(false)]
		public DataGridView Browser
		{
			get
			{
				if (dgvCache == null)
					dgvCache = FindGrid(pnlContent);
				return dgvCache;
			}
		}

		private static DataGridView FindGrid(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				DataGridView g = c as DataGridView ?? FindGrid(c);
				if (g != null) return g;
			}
			return null;
		}

		/// <summary>
		/// Read-only browsers hide the standard editing buttons and disable actions that modify data.
		/// </summary>
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; UpdateStandardButtons(); UpdateActions(); }
		}

		/// <summary>
		/// Inline editing in the grid; an edited row is saved when the grid leaves it.
		/// </summary>
		[DefaultValue(false)]
		public bool Editable
		{
			get { return editable; }
			set { editable = value; if (Browser != null) Browser.ReadOnly = !value; }
		}

		[DefaultValue(false)]
		public bool CloseOnEscape
		{
			get { return closeOnEscape; }
			set { closeOnEscape = value; }
		}

		/// <summary>
		/// Shows or hides the toolbar; the content takes its place.
		/// </summary>
		[DefaultValue(true)]
		public bool ShowToolbar
		{
			get { return showToolbar; }
			set
			{
				if (showToolbar == value) return;
				showToolbar = value;
				int bottom = pnlContent.Bottom;
				tsActions.Visible = value;
				pnlContent.Top = value ? tsActions.Bottom + 3 : 3;
				pnlContent.Height = bottom - pnlContent.Top;
			}
		}

		/// <summary>
		/// Row limit of a load (0 = none); the status link then offers loading everything.
		/// </summary>
		[DefaultValue(0)]
		public int Limit
		{
			get { return limit; }
			set { limit = value; }
		}

		/// <summary>
		/// Loads the records again, keeping the current one.
		/// </summary>
		public abstract void Reload();

		/// <summary>
		/// Number of selected records, as the actions see it.
		/// </summary>
		protected abstract int SelectionCount { get; }

		/// <summary>
		/// Records the state of every action for the current selection.
		/// </summary>
		public void UpdateActions()
		{
			UpdateActions(SelectionCount, actions);
		}

		/// <summary>
		/// An action is available when the browser is writable or the action only reads, and when it
		/// needs no selection (Global), exactly one record, or several records and takes several (Multi).
		/// </summary>
		public void UpdateActions(int selectedCount, IEnumerable<BrowserActionBase> actions)
		{
			foreach (BrowserActionBase a in actions)
			{
				a.Available = (!readOnly || a.ReadOnly) && (a.Global || selectedCount == 1 || (selectedCount > 1 && a.Multi));
				a.OnSelectionChanged(selectedCount);
			}
		}

		public void SuspendSelectionChange() { selectionSuspended++; }

		public void ResumeSelectionChange()
		{
			if (--selectionSuspended <= 0)
			{
				selectionSuspended = 0;
				OnSelectionChanged();
			}
		}

		protected virtual void OnSelectionChanged()
		{
			if (selectionSuspended > 0) return;
			UpdateActions();
			UpdateStatus();
		}

		/// <summary>
		/// Adds a filter row above the grid and returns it; closing it removes its condition.
		/// </summary>
		public FilterPanel CreateFilterPanel()
		{
			FilterPanel panel = new FilterPanel();
			panel.Dock = DockStyle.Top;
			panel.Browser = Browser;
			panel.FilterChanged += DoFilter;
			panel.VisibleChanged += delegate
			{
				if (panel.Visible) return;
				filterPanels.Remove(panel);
				pnlContent.Controls.Remove(panel);
				DoFilter();
				Browser.Focus();
			};
			filterPanels.Add(panel);
			pnlContent.Controls.Add(panel);
			Browser.BringToFront();
			return panel;
		}

		public FilterParams[] SaveFilterSettings()
		{
			List<FilterParams> result = new List<FilterParams>();
			foreach (FilterPanel panel in filterPanels)
				result.Add(FilterParams.FromFilter(panel));
			return result.ToArray();
		}

		/// <summary>
		/// Replaces the filter rows with the given ones.
		/// </summary>
		public void LoadFilterSettings(FilterParams[] filters)
		{
			foreach (FilterPanel panel in filterPanels.ToArray())
				panel.Visible = false;
			if (filters != null)
				foreach (FilterParams f in filters)
					f.SetOnFilter(CreateFilterPanel());
			DoFilter();
		}

		/// <summary>
		/// Applies baseFilter and the conditions of all filter rows to the grid.
		/// </summary>
		public void DoFilter()
		{
			if (!(source.DataSource is DataTable)) return;
			List<string> parts = new List<string>();
			if (!string.IsNullOrEmpty(baseFilter)) parts.Add("(" + baseFilter + ")");
			foreach (FilterPanel panel in filterPanels)
			{
				string f = panel.RowFilter;
				if (!string.IsNullOrEmpty(f)) parts.Add("(" + f + ")");
			}
			string filter = parts.Count == 0 ? null : string.Join(" AND ", parts.ToArray());
			if (source.Filter != filter)
				source.Filter = filter;
			OnRecordsChanged();
		}

		protected virtual void OnRecordsChanged()
		{
			UpdateStatus();
			UpdateActions();
		}

		/// <summary>
		/// Number of rows loaded into the table (before filtering).
		/// </summary>
		protected abstract int LoadedCount { get; }

		private void UpdateStatus()
		{
			if (loading) return;
			int visible = source.Count, all = LoadedCount;
			string text = visible == all ? Expanders.F(DorvetecLocale.Current.Browser_Count, all)
				: visible == 0 ? Expanders.F(DorvetecLocale.Current.Browser_NoMatching, all)
				: Expanders.F(DorvetecLocale.Current.Browser_Filtered, visible, all);
			int selected = SelectionCount;
			if (selected > 1) text += Expanders.F(DorvetecLocale.Current.Browser_Selected, selected);
			lblStatus.Text = text;
			lnkLimit.Left = lblStatus.Right + 6;
			lnkLimit.Visible = limit > 0 && all >= limit;
		}

		/// <summary>
		/// Shows or hides the loading indicator.
		/// </summary>
		protected void SetLoading(bool loading)
		{
			this.loading = loading;
			pbLoading.Visible = loading;
			if (loading)
			{
				lblStatus.Text = DorvetecLocale.Current.Browser_Loading;
				lnkLimit.Visible = false;
			}
			else
				UpdateStatus();
		}

		protected void OnInsert() { if (Insert != null) Insert(this); }
		protected void OnModify() { if (Modify != null) Modify(this); }
		protected void OnDelete() { if (Delete != null) Delete(this); }
		protected void OnPrint() { if (Print != null) Print(this); }

		/// <summary>
		/// Enter or double click: Selected when someone picks records (a vocabulary), else View, else Modify.
		/// </summary>
		protected void OnSelected()
		{
			if (Selected != null) Selected(this);
			else if (View != null) View(this);
			else if (Modify != null && !readOnly) Modify(this);
		}

		private void UpdateStandardButtons()
		{
			btnInsert.Available = Insert != null && !readOnly;
			btnModify.Available = Modify != null && !readOnly;
			btnDelete.Available = Delete != null && !readOnly;
			btnPrint.Available = btnPrint.Available && Print != null;
		}

		/// <summary>
		/// Attaches the grid once: fills the content, takes the action menu and reports selection,
		/// keys, double clicks, cell styles and sorting.
		/// </summary>
		protected void HookGrid()
		{
			DataGridView g = Browser;
			if (gridHooked || g == null) return;
			gridHooked = true;
			if (g.Dock == DockStyle.None) g.Dock = DockStyle.Fill;
			g.AllowUserToAddRows = false;
			g.AllowUserToDeleteRows = false;
			g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			g.MultiSelect = true;
			g.ReadOnly = !editable;
			g.ContextMenuStrip = cmsActions;
			g.SelectionChanged += delegate { OnSelectionChanged(); };
			g.KeyDown += delegate (object s, KeyEventArgs e) { ProcessBrowserKey(e); };
			g.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) OnSelected(); };
			g.CellFormatting += Grid_CellFormatting;
			g.RowValidated += delegate (object s, DataGridViewCellEventArgs e) { if (editable) SaveRow(e.RowIndex); };
			g.RowLeave += delegate (object s, DataGridViewCellEventArgs e) { if (editable) SaveRow(e.RowIndex); }; // Mono raises no RowValidated
			g.Sorted += delegate { MarkSortedColumns(); OnRecordsChanged(); };
			ApplyColumnLayout();
			// Only what the user drags with the mouse is stored, not widths set by code or by resizing.
			g.ColumnWidthChanged += delegate { if (Control.MouseButtons == MouseButtons.Left) SaveColumnLayout(); };
			g.ColumnDisplayIndexChanged += delegate { if (Control.MouseButtons == MouseButtons.Left) SaveColumnLayout(); };
			g.ColumnHeaderMouseClick += delegate (object s, DataGridViewCellMouseEventArgs e)
			{
				if (e.Button == MouseButtons.Right && e.ColumnIndex >= 0)
					BuildColumnMenu(g.Columns[e.ColumnIndex]).Show(g, g.PointToClient(Control.MousePosition));
			};
		}

		private BrowserProperties columnLayout;
		private List<ColumnProperties> defaultLayout;
		private bool applyingLayout;

		/// <summary>
		/// Remembers the designer's column layout and applies the one the user saved for this browser.
		/// </summary>
		private void ApplyColumnLayout()
		{
			defaultLayout = new List<ColumnProperties>();
			foreach (DataGridViewColumn c in Browser.Columns)
				defaultLayout.Add(new ColumnProperties(c.Name) { Width = c.Width, DisplayIndex = c.DisplayIndex, Visible = c.Visible });
			if (DorvetecEnv.Design) return;
			columnLayout = BrowserPropertiesStore.Instance.Get(GetType());
			applyingLayout = true;
			try
			{
				foreach (DataGridViewColumn c in Browser.Columns)
				{
					ColumnProperties cp = columnLayout.GetColumn(c);
					// Only columns whose settings were stored carry a width.
					if (cp.Width < 0) continue;
					c.Width = cp.Width;
					c.Visible = cp.Visible;
					c.DisplayIndex = Math.Min(cp.DisplayIndex, Browser.Columns.Count - 1);
				}
			}
			finally
			{
				applyingLayout = false;
			}
		}

		private void SaveColumnLayout()
		{
			if (applyingLayout || columnLayout == null) return;
			foreach (DataGridViewColumn c in Browser.Columns)
			{
				ColumnProperties cp = columnLayout.GetColumn(c);
				cp.Width = c.Width;
				cp.DisplayIndex = c.DisplayIndex;
				cp.Visible = c.Visible;
			}
			BrowserPropertiesStore.Instance.Save(columnLayout);
		}

		/// <summary>
		/// Menu of a column header: sort, add to the sort, visible, frozen, font, show all, reset.
		/// </summary>
		private ContextMenuStrip BuildColumnMenu(DataGridViewColumn column)
		{
			DataGridView g = Browser;
			ContextMenuStrip menu = new ContextMenuStrip();
			string field = "[" + column.DataPropertyName + "]";
			bool sortable = !string.IsNullOrEmpty(column.DataPropertyName) && source.DataSource is DataTable;
			menu.Items.Add(DorvetecLocale.Current.Browser_Sort, null, delegate { source.Sort = field; MarkSortedColumns(); OnRecordsChanged(); }).Enabled = sortable;
			menu.Items.Add(DorvetecLocale.Current.Browser_AddToSort, null, delegate
			{
				source.Sort = string.IsNullOrEmpty(source.Sort) ? field : source.Sort + ", " + field;
				MarkSortedColumns();
				OnRecordsChanged();
			}).Enabled = sortable;
			menu.Items.Add(new ToolStripSeparator());
			ToolStripMenuItem visible = new ToolStripMenuItem(DorvetecLocale.Current.Browser_Visible, null, delegate { column.Visible = false; SaveColumnLayout(); });
			visible.Checked = true;
			menu.Items.Add(visible);
			ToolStripMenuItem frozen = new ToolStripMenuItem(DorvetecLocale.Current.Browser_Freeze, null, delegate { column.Frozen = !column.Frozen; });
			frozen.Checked = column.Frozen;
			menu.Items.Add(frozen);
			menu.Items.Add(DorvetecLocale.Current.Browser_Font, null, delegate
			{
				using (FontDialog fd = new FontDialog())
				{
					fd.Font = g.Font;
					if (fd.ShowDialog(this) == DialogResult.OK) g.Font = fd.Font;
				}
			});
			menu.Items.Add(new ToolStripSeparator());
			menu.Items.Add(DorvetecLocale.Current.Browser_ShowAll, null, delegate
			{
				foreach (DataGridViewColumn c in g.Columns) c.Visible = true;
				SaveColumnLayout();
			});
			menu.Items.Add(DorvetecLocale.Current.Browser_Reset, null, delegate
			{
				applyingLayout = true;
				foreach (ColumnProperties cp in defaultLayout)
				{
					DataGridViewColumn c = g.Columns[cp.Name];
					if (c == null) continue;
					c.Width = cp.Width;
					c.Visible = cp.Visible;
					c.DisplayIndex = cp.DisplayIndex;
				}
				applyingLayout = false;
				SaveColumnLayout();
			});
			return menu;
		}

		protected abstract void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e);

		/// <summary>
		/// Saves an inline edited row.
		/// </summary>
		protected abstract void SaveRow(int rowIndex);

		/// <summary>
		/// Tints the headers of the sorted columns (first and second sort key).
		/// </summary>
		protected void MarkSortedColumns()
		{
			DataGridView g = Browser;
			if (g == null) return;
			List<string> keys = new List<string>();
			foreach (string part in (source.Sort ?? "").Split(','))
			{
				string k = part.Trim();
				int sp = k.LastIndexOf(' ');
				if (sp > 0 && (k.EndsWith(" ASC", StringComparison.OrdinalIgnoreCase) || k.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase)))
					k = k.Substring(0, sp).Trim();
				keys.Add(k.Trim('[', ']'));
			}
			g.EnableHeadersVisualStyles = false;
			foreach (DataGridViewColumn c in g.Columns)
			{
				int i = keys.IndexOf(c.DataPropertyName);
				c.HeaderCell.Style.BackColor = i == 0 ? colorPrimarySorted : i == 1 ? colorSecondarySorted : Color.Empty;
			}
		}

		/// <summary>
		/// Shortcuts of the actions first, then the standard keys: Insert, F2/M, Delete, F4/Ctrl+G
		/// (filter), F3/Ctrl+F (search), Ctrl+P (print), Enter (select) and Escape.
		/// </summary>
		protected void ProcessBrowserKey(KeyEventArgs e)
		{
			foreach (BrowserActionBase a in actions.ToArray())
			{
				a.ProcessKeyDown(e);
				if (e.Handled) return;
			}
			bool plain = !e.Control && !e.Shift && !e.Alt;
			bool handled = true;
			if (e.KeyCode == Keys.Insert && plain && btnInsert.Available && btnInsert.Enabled) OnInsert();
			else if ((e.KeyCode == Keys.F2 || (e.KeyCode == Keys.M && !editable)) && plain && btnModify.Available && btnModify.Enabled) OnModify();
			else if (e.KeyCode == Keys.Delete && plain && !editable && btnDelete.Available && btnDelete.Enabled) OnDelete();
			else if ((e.KeyCode == Keys.F4 && plain) || (e.KeyCode == Keys.G && e.Control)) { if (btnFilter.Available) CreateFilterPanel(); }
			else if ((e.KeyCode == Keys.F3 && plain) || (e.KeyCode == Keys.F && e.Control)) ShowSearch();
			else if (e.KeyCode == Keys.P && e.Control && btnPrint.Available && btnPrint.Enabled) OnPrint();
			else if (e.KeyCode == Keys.Return && plain && !editable) OnSelected();
			else if (e.KeyCode == Keys.Escape && closeOnEscape && FindForm() != null)
			{
				FindForm().DialogResult = DialogResult.Cancel;
				FindForm().Close();
			}
			else handled = false;
			if (handled)
				e.Handled = e.SuppressKeyPress = true;
		}

		/// <summary>
		/// Shows the search panel above the grid.
		/// </summary>
		public void ShowSearch()
		{
			if (searchPanel == null)
			{
				searchPanel = new SearchPanel();
				searchPanel.Dock = DockStyle.Top;
				searchPanel.Browser = Browser;
				searchPanel.browserBase = this;
				pnlContent.Controls.Add(searchPanel);
				Browser.BringToFront();
			}
			searchPanel.Visible = true;
			searchPanel.OnShown();
		}

		private void InitializeComponent()
		{
			this.source = new BindingSource();
			this.tsActions = new ToolStrip();
			this.btnInsert = new ToolStripButton();
			this.btnModify = new ToolStripButton();
			this.btnDelete = new ToolStripButton();
			this.btnFilter = new ToolStripButton();
			this.btnSearch = new ToolStripButton();
			this.btnPrint = new ToolStripButton();
			this.pnlContent = new Panel();
			this.lblStatus = new Label();
			this.lnkLimit = new LinkLabel();
			this.pbLoading = new ProgressBar();
			((ISupportInitialize)(this.source)).BeginInit();
			this.tsActions.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsActions
			// 
			this.tsActions.GripStyle = ToolStripGripStyle.Hidden;
			this.tsActions.ImageScalingSize = new Size(32, 32);
			this.tsActions.Items.AddRange(new ToolStripItem[] { this.btnInsert, this.btnModify, this.btnDelete, this.btnFilter, this.btnSearch, this.btnPrint });
			this.tsActions.Location = new Point(0, 0);
			this.tsActions.Name = "tsActions";
			this.tsActions.Size = new Size(572, 39);
			this.tsActions.TabIndex = 0;
			// 
			// btnInsert
			// 
			this.btnInsert.Image = Dorvetec.Core.Resources.Icons.insert;
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Visible = false;
			this.btnInsert.Click += delegate { OnInsert(); };
			// 
			// btnModify
			// 
			this.btnModify.Image = Dorvetec.Core.Resources.Icons.modify;
			this.btnModify.Name = "btnModify";
			this.btnModify.Visible = false;
			this.btnModify.Click += delegate { OnModify(); };
			// 
			// btnDelete
			// 
			this.btnDelete.Image = Dorvetec.Core.Resources.Icons.delete;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Visible = false;
			this.btnDelete.Click += delegate { OnDelete(); };
			// 
			// btnFilter
			// 
			this.btnFilter.Image = Dorvetec.Core.Resources.Icons.find;
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Click += delegate { CreateFilterPanel(); };
			// 
			// btnSearch
			// 
			this.btnSearch.Image = Dorvetec.Core.Resources.Icons.search;
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Click += delegate { ShowSearch(); };
			// 
			// btnPrint
			// 
			this.btnPrint.Image = Dorvetec.Core.Resources.Icons.print;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Text = "Drukuj";
			this.btnPrint.Click += delegate { OnPrint(); };
			// 
			// pnlContent
			// 
			this.pnlContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlContent.Location = new Point(0, 42);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new Size(572, 245);
			this.pnlContent.TabIndex = 1;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new Point(3, 292);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size(122, 13);
			this.lblStatus.TabIndex = 2;
			// 
			// lnkLimit
			// 
			this.lnkLimit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lnkLimit.AutoSize = true;
			this.lnkLimit.Location = new Point(140, 292);
			this.lnkLimit.Name = "lnkLimit";
			this.lnkLimit.TabIndex = 3;
			this.lnkLimit.Visible = false;
			this.lnkLimit.LinkClicked += delegate { limit = 0; Reload(); };
			// 
			// pbLoading
			// 
			this.pbLoading.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.pbLoading.Location = new Point(467, 291);
			this.pbLoading.Name = "pbLoading";
			this.pbLoading.Size = new Size(100, 16);
			this.pbLoading.Style = ProgressBarStyle.Marquee;
			this.pbLoading.Visible = false;
			// 
			// BrowserBase
			// 
			this.Controls.Add(this.pnlContent);
			this.Controls.Add(this.tsActions);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lnkLimit);
			this.Controls.Add(this.pbLoading);
			this.Name = "BrowserBase";
			this.Size = new Size(572, 312);
			((ISupportInitialize)(this.source)).EndInit();
			this.tsActions.ResumeLayout(false);
			this.tsActions.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void OnLoad(EventArgs e)
		{
			HookGrid();
			UpdateStandardButtons();
			lnkLimit.Text = Expanders.F(DorvetecLocale.Current.Browser_Count_Limit, limit);
			base.OnLoad(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				cmsActions.Dispose();
			base.Dispose(disposing);
		}
	}
}
