using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Browser of records of T. LoadData fills the grid's table (in the background when
	/// DorvetecEnv.MultiThread is on); in ManualMode the records come from Records instead.
	/// </summary>
	public class BrowserBase<T> : BrowserBase where T : IRecord
	{
		private RecordDataTable<T> table;
		private Transaction transaction;
		private IRecord parentRecord;
		private List<T> manualRecords;
		private bool manualMode, allowMultiEdit, loadStarted, reloadPending;
		private BackgroundWorker worker;
		private long? pendingCurrentId;

		public event RecordsChangedEventHandler<T> RecordsChanged;

		/// <summary>
		/// Table behind the grid (null before the first load).
		/// </summary>
		[Browsable(false)]
		public RecordDataTable<T> Table
		{
			get { return table; }
		}

		/// <summary>
		/// Transaction the browser and its actions work in; null = each action opens its own.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Transaction Transaction
		{
			get { return transaction; }
			set { transaction = value; }
		}

		/// <summary>
		/// Record the shown records belong to; setting it reloads the browser.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IRecord ParentRecord
		{
			get { return parentRecord; }
			set { parentRecord = value; OnParentRecordChanged(); }
		}

		[DefaultValue(false)]
		public bool ManualMode
		{
			get { return manualMode; }
			set { manualMode = value; }
		}

		[DefaultValue(false)]
		public bool AllowMultiEdit
		{
			get { return allowMultiEdit; }
			set { allowMultiEdit = value; }
		}

		[Browsable(false)]
		public Type DataType
		{
			get { return typeof(T); }
		}

		protected virtual void OnParentRecordChanged()
		{
			Reload();
		}

		/// <summary>
		/// Copies the link to the parent record into a new child before it is edited.
		/// </summary>
		protected internal virtual void CopyFromParent(IRecord parent, T child)
		{
		}

		/// <summary>
		/// Cell style hook called for every cell painted, with the record of its row.
		/// </summary>
		protected virtual void SetCellStyleForPainting(T record, int column, DataGridViewCellStyle style)
		{
		}

		/// <summary>
		/// Fills the table with the records to show: by default all records of T (up to Limit).
		/// </summary>
		protected virtual void LoadData(RecordDataTable<T> table)
		{
			using (IPersistence p = Services.Get<IPersistence>(transaction))
			{
				if (Limit > 0)
					p.FillAll(Limit, table);
				else
					p.FillAll(table);
			}
		}

		/// <summary>
		/// The records LoadData shows, read without a grid, within the given transaction.
		/// </summary>
		public IEnumerable<T> GetData(Transaction tr)
		{
			if (manualMode) return new List<T>(manualRecords ?? new List<T>());
			Transaction previous = transaction;
			transaction = tr ?? transaction;
			try
			{
				RecordDataTable<T> t = new RecordDataTable<T>();
				LoadData(t);
				List<T> result = new List<T>();
				for (int i = 0; i < t.Rows.Count; i++)
					result.Add(t.GetRecord(i));
				return result;
			}
			finally
			{
				transaction = previous;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (DorvetecEnv.Design || DesignMode) return;
			loadStarted = true;
			Reload();
		}

		/// <summary>
		/// Loads the records again and keeps the current one. A reload asked for while a background
		/// load runs follows when it ends.
		/// </summary>
		public override void Reload()
		{
			if (!loadStarted) return;
			if (worker != null)
			{
				reloadPending = true;
				return;
			}
			T current = CurrentRecord;
			if (!pendingCurrentId.HasValue && current != null)
				pendingCurrentId = current.ID;
			RecordDataTable<T> t = new RecordDataTable<T>();
			SetLoading(true);
			if (!manualMode && DorvetecEnv.MultiThread)
			{
				worker = new BackgroundWorker();
				worker.DoWork += delegate { LoadData(t); };
				worker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
				{
					worker = null;
					if (e.Error != null)
						LoadFailed(e.Error);
					else
						Loaded(t);
					if (reloadPending)
					{
						reloadPending = false;
						Reload();
					}
				};
				worker.RunWorkerAsync();
				return;
			}
			try
			{
				if (manualMode)
					using (IPersistence p = Services.Get<IPersistence>(transaction))
						p.Fill(t, manualRecords ?? new List<T>());
				else
					LoadData(t);
			}
			catch (Exception e)
			{
				LoadFailed(e);
				return;
			}
			Loaded(t);
		}

		private void LoadFailed(Exception e)
		{
			SetLoading(false);
			Services.Get<IErrorHandler>().Handle(e, true);
		}

		private void Loaded(RecordDataTable<T> t)
		{
			HookGrid();
			table = t;
			SuspendSelectionChange();
			// The sort (the user's, else baseSort) is put on the new table's view before binding, as
			// Mono's BindingSource does not carry it over to a new list.
			string sort = string.IsNullOrEmpty(source.Sort) ? baseSort : source.Sort;
			if (!string.IsNullOrEmpty(sort))
				t.DefaultView.Sort = sort;
			source.DataSource = t;
			if (!string.IsNullOrEmpty(sort))
				source.Sort = sort.Replace("[", "").Replace("]", ""); // the binding source takes plain property names
			// The grid is bound again: Mono's grid does not pick up the new list's columns otherwise.
			DataGridView g = Browser;
			if (g != null && g.DataSource == source)
			{
				g.DataSource = null;
				g.DataSource = source;
			}
			SetLoading(false);
			MarkSortedColumns();
			DoFilter();
			if (pendingCurrentId.HasValue)
				SelectById(pendingCurrentId.Value);
			pendingCurrentId = null;
			ResumeSelectionChange();
		}

		protected override void OnRecordsChanged()
		{
			base.OnRecordsChanged();
			if (RecordsChanged != null) RecordsChanged(this);
		}

		protected override int LoadedCount
		{
			get { return table == null ? 0 : table.Rows.Count; }
		}

		private T RecordOf(DataGridViewRow row)
		{
			DataRowView v = row == null || table == null ? null : row.DataBoundItem as DataRowView;
			return v == null ? default(T) : table.GetRecord(v.Row);
		}

		private void SelectById(long id)
		{
			DataGridView g = Browser;
			foreach (DataGridViewRow row in g.Rows)
			{
				T r = RecordOf(row);
				if (r == null || r.ID != id) continue;
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (!cell.Visible) continue;
					g.ClearSelection();
					g.CurrentCell = cell;
					row.Selected = true;
					return;
				}
			}
		}

		/// <summary>
		/// Record of the current grid row; setting it moves to the row with the same ID (after the
		/// load in progress, if any).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public T CurrentRecord
		{
			get { return Browser == null ? default(T) : RecordOf(Browser.CurrentRow); }
			set
			{
				if (value == null) return;
				if (table == null || worker != null)
					pendingCurrentId = value.ID;
				else
					SelectById(value.ID);
			}
		}

		/// <summary>
		/// Records of the selected rows in grid order, or the current record when no row is selected.
		/// </summary>
		[Browsable(false)]
		public IList<T> SelectedRecords
		{
			get
			{
				List<T> result = new List<T>();
				DataGridView g = Browser;
				if (g == null || table == null) return result;
				List<DataGridViewRow> rows = new List<DataGridViewRow>();
				foreach (DataGridViewRow row in g.SelectedRows)
					rows.Add(row);
				if (rows.Count == 0 && g.CurrentRow != null)
					rows.Add(g.CurrentRow);
				rows.Sort(delegate (DataGridViewRow a, DataGridViewRow b) { return a.Index.CompareTo(b.Index); });
				foreach (DataGridViewRow row in rows)
				{
					T r = RecordOf(row);
					if (r != null) result.Add(r);
				}
				return result;
			}
		}

		protected override int SelectionCount
		{
			get
			{
				DataGridView g = Browser;
				if (g == null || table == null) return 0;
				return g.SelectedRows.Count > 0 ? g.SelectedRows.Count : g.CurrentRow != null ? 1 : 0;
			}
		}

		/// <summary>
		/// Records shown (after filtering) in their order. Setting it (ManualMode) shows the given records.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IList<T> Records
		{
			get
			{
				List<T> result = new List<T>();
				if (table == null) return manualRecords == null ? result : new List<T>(manualRecords);
				foreach (object o in source.List)
				{
					DataRowView v = o as DataRowView;
					if (v != null) result.Add(table.GetRecord(v.Row));
				}
				return result;
			}
			set
			{
				manualRecords = value == null ? null : value as List<T> ?? new List<T>(value);
				Reload();
			}
		}

		/// <summary>
		/// Records behind the visible grid rows, in display order.
		/// </summary>
		public IEnumerable<IRow> GetVisibleRows()
		{
			DataGridView g = Browser;
			if (g == null) yield break;
			foreach (DataGridViewRow row in g.Rows)
			{
				T r = RecordOf(row);
				if (row.Visible && r != null) yield return r;
			}
		}

		protected override void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0) return;
			T r = RecordOf(Browser.Rows[e.RowIndex]);
			if (r != null) SetCellStyleForPainting(r, e.ColumnIndex, e.CellStyle);
		}

		/// <summary>
		/// Writes the changed cells of an inline edited row into its record and updates it.
		/// </summary>
		protected override void SaveRow(int rowIndex)
		{
			if (rowIndex < 0 || table == null) return;
			DataRowView v = Browser.Rows[rowIndex].DataBoundItem as DataRowView;
			if (v == null) return;
			v.EndEdit();
			if (v.Row.RowState != DataRowState.Modified) return;
			DataRow row = v.Row;
			T record = table.GetRecord(row);
			try
			{
				using (Transaction tr = Services.BeginOrWrapTransaction(transaction))
				{
					IPersistence p = tr.Get<IPersistence>();
					foreach (DataColumn c in table.Columns)
						if (!Equals(row[c, DataRowVersion.Original], row[c]))
							record[c.ColumnName] = row[c] == DBNull.Value ? null : row[c];
					p.Update(record);
					tr.Commit();
				}
				row.AcceptChanges();
			}
			catch (Exception e)
			{
				row.RejectChanges();
				Services.Get<IErrorHandler>().Handle(e, true);
			}
		}

		/// <summary>
		/// Creates and registers an action: its toolbar button, its context menu item and its state.
		/// </summary>
		public TAction AddAction<TAction>() where TAction : BrowserAction<T>
		{
			TAction action = ServicesHelper.Create<TAction>();
			action.Browser = this;
			actions.Add(action);
			action.OnRegistered();
			ToolStripItem button = action.BuildToolStripButton();
			if (button != null)
			{
				tsActions.Items.Add(button);
				action.RegisterControl(button);
			}
			ToolStripItem item = action.BuildMenuItem();
			if (item != null)
			{
				cmsActions.Items.Add(item);
				action.RegisterControl(item);
			}
			UpdateActions(SelectionCount, new BrowserActionBase[] { action });
			return action;
		}

		/// <summary>
		/// Registers insert, modify, view and delete through the given form.
		/// </summary>
		public void AddStandardActions<TForm>() where TForm : RecEdit<T>
		{
			AddAction<BrowserInsert<T, TForm>>();
			AddAction<BrowserModify<T, TForm>>();
			AddAction<BrowserView<T, TForm>>();
			AddAction<BrowserDelete<T>>();
		}

		private bool RunAction(BrowserAction<T> action)
		{
			action.Browser = this;
			action.Available = true;
			return action.Run();
		}

		public bool RunInsert<TForm>() where TForm : RecEdit<T>
		{
			return RunAction(ServicesHelper.Create<BrowserInsert<T, TForm>>());
		}

		public bool RunModify<TForm>() where TForm : RecEdit<T>
		{
			return RunAction(ServicesHelper.Create<BrowserModify<T, TForm>>());
		}

		public bool RunView<TForm>() where TForm : RecEdit<T>
		{
			return RunAction(ServicesHelper.Create<BrowserView<T, TForm>>());
		}

		public bool RunDelete()
		{
			return RunAction(ServicesHelper.Create<BrowserDelete<T>>());
		}
	}
}
