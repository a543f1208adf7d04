/*
 * Shows records of one record type in a grid whose columns are declared by handlers of static
 * events, and loads the rows inside a transaction. The constructor builds the grid, then raises
 * CreateColumns and RegisterParentTypes. RegisterActions is raised later, when the control is
 * created. AddBoundColumn records property names and AddComputedColumn stores a string formatter
 * under a generated "$CC" name. LoadData uses both lists to add and fill table columns that Fill
 * did not produce. Registered parent types map a parent record type to a field on TRecord; that
 * map both filters the default query and sets the field on new children.
 */
namespace Dorvetec.GUI
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using Dorvetec.ServiceProvider;

    public class AutoBrowser<TRecord> : BrowserBase<TRecord> where TRecord : RecordBase
    {
        /// <summary>
        /// Maps a parent record type to the name of the TRecord field that holds the parent;
        /// OnCreateQuery and CopyFromParent apply the same matching rule to it.
        /// </summary>
        private Dictionary<Type, string> parentTypes;
        /// <summary>
        /// Formatters of computed columns, keyed by their generated column names ("$CC0", "$CC1",
        /// ...); LoadData calls each one once for every row.
        /// </summary>
        private Dictionary<string, System.Linq.Expressions.Func<TRecord, string>> expressions;
        /// <summary>
        /// Property names of bound grid columns; LoadData supplies values only for those the filled
        /// table lacks.
        /// </summary>
        private Set<string> boundColumns;

        /// <summary>
        /// When it has a handler, that handler replaces the default query in OnGetRecords and
        /// receives the transaction, the persistence service and the parent record.
        /// </summary>
        public event GetRecordsDelegate<TRecord> GetRecords;

        /// <summary>
        /// 当创建各列时激发此事件。
        /// </summary>
        public static event AutoBrowserEventHandler<TRecord> CreateColumns;

        /// <summary>
        /// 当注册动作时激发此事件。
        /// </summary>
        public static event AutoBrowserEventHandler<TRecord> RegisterActions;

        /// <summary>
        /// 当注册父记录类型时激发此事件。
        /// </summary>
        public static event AutoBrowserEventHandler<TRecord> RegisterParentTypes;

        /// <summary>
        /// 初始化 <see cref="AutoBrowser"/> 的新实例。
        /// </summary>
        public AutoBrowser()
        {
            // for working around C#'s weird class binding rule
            this.InitializeComponent();

            this.expressions = new Dictionary<string, System.Linq.Expressions.Func<TRecord, string>>();
            this.parentTypes = new Dictionary<Type, string>();
            this.boundColumns = new Set<string>();

            // Columns are created only after InitializeComponent has made dgvCache, because
            // AddBoundColumn and AddComputedColumn add to it. The events are static, so the
            // handlers are shared by every AutoBrowser built for the same TRecord.
            this.OnCreateColumns();

            // Parent types are registered once per instance, after the columns exist.
            this.OnRegisterParentTypes();
        }

        protected override void OnCreateControl()
        {
            // Actions are not registered in the constructor; they are registered here, before the
            // base class handles control creation.
            this.OnRegisterActions();

            base.OnCreateControl();
        }

        /// <summary>
        /// Pins the status label to the bottom-left and the loading indicator to the bottom-right,
        /// each 7 px above the bottom edge. For example, with a client height of 400 and a label
        /// height of 20, the label's y is 373.
        /// </summary>
        private void InitializeComponent()
        {
            // simulate base constructor call
            // setup data source before instantiating data gridview
            // cause it's not able to be changed

            this.source.DataSource = this.DataType;

            // set content controls

            this.dgvCache = new DoubleBufferedDataGridView();
            this.dgvCache.AutoGenerateColumns = false;
            this.dgvCache.DataSource = this.source;
            this.dgvCache.Size = this.ClientSize;

            this.pnlContent.Controls.Add(this.dgvCache);

            // lower status bar
            this.lblStatus.Location = new System.Drawing.Point(0, this.ClientSize.Height - this.lblStatus.Height - 7);
            this.pbLoading.Location = new System.Drawing.Point(this.ClientSize.Width - this.pbLoading.Width - 5, this.ClientSize.Height - this.pbLoading.Height - 7);

            this.PerformLayout();
        }

        /// <summary>
        /// Each of these raisers passes this browser to the static handlers; with no handler
        /// attached, nothing happens.
        /// </summary>
        protected virtual void OnCreateColumns()
        {
            if (CreateColumns != null)
            {
                CreateColumns(this);
            }
        }

        protected virtual void OnRegisterActions()
        {
            if (RegisterActions != null)
            {
                RegisterActions(this);
            }
        }

        protected virtual void OnRegisterParentTypes()
        {
            if (RegisterParentTypes != null)
            {
                RegisterParentTypes(this);
            }
        }

        /// <summary>
        /// Sealed, so subclasses change which rows are loaded through OnGetRecords or
        /// OnCreateQuery. All reads happen in one transaction, which joins this.Transaction or is
        /// begun by BeginOrWrapTransaction and is disposed at the end.
        /// </summary>
        protected sealed override void LoadData(RecordDataTable<TRecord> table)
        {
            using (Transaction tr = Services.BeginOrWrapTransaction(this.Transaction))
            {
                IPersistence p = tr.Get<IPersistence>();

                IEnumerable<TRecord> records = this.OnGetRecords(tr, p);

                p.Fill(table, records);

                // work with expressions

                string key;
                int i;
                TRecord r;
                DataRow row;

                // Adds any missing computed column first, so every row can be written in the loop
                // below. Columns added by name alone get the string type, which matches the
                // formatter output.
                if (this.expressions.Count > 0)
                {
                    foreach (string s in this.expressions.Keys)
                    {
                        key = s;
                        if (!table.Columns.Contains(key))
                        {
                            table.Columns.Add(key);
                        }
                    }

                    // Row i is paired with the record from table.GetRecord(i). For example, two
                    // formatters over 10 rows make 20 formatter calls.
                    for (i = 0; i < table.Rows.Count; i++)
                    {
                        r = table.GetRecord(i);
                        row = table.Rows[i];

                        foreach (string s in this.expressions.Keys)
                        {
                            key = s;

                            string j = this.expressions[key](r);
                            row[key] = j;
                        }
                    }
                }

                // work with bound cols

                List<string> boundCols = new List<string>();
                string k;

                // Only bound properties that Fill left out of the table are added and copied;
                // columns that Fill already produced keep their values. For example, with bound
                // {ID, Name, Owner} and Fill producing ID and Name, only Owner is added and read.
                foreach (string s in this.boundColumns)
                {
                    k = s;

                    if (!table.Columns.Contains(k))
                    {
                        table.Columns.Add(k);
                        boundCols.Add(k);
                    }
                }

                if (boundCols.Count > 0)
                {
                    for (i = 0; i < table.Rows.Count; i++)
                    {
                        r = table.GetRecord(i);
                        row = table.Rows[i];

                        foreach (string s in boundCols)
                        {
                            k = s;

                            // The value is read through the record's indexer by property name, the
                            // same name the grid column binds to.
                            object j = r[k];
                            row[k] = j;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A GetRecords handler takes precedence. Otherwise the query from OnCreateQuery is
        /// selected and run with ExecuteAsync when DorvetecEnv.MultiThread is set, and with Execute
        /// when it is not.
        /// </summary>
        protected virtual IEnumerable<TRecord> OnGetRecords(Transaction tr, IPersistence p)
        {
            if (this.GetRecords != null)
            {
                return this.GetRecords(tr, p, this.ParentRecord);
            }
            else
            {
                IQuery<TRecord> q = this.OnCreateQuery(tr, p);
                ISelectedQuery<TRecord> sq = q.Select();

                if (DorvetecEnv.MultiThread)
                {
                    return sq.ExecuteAsync();
                }
                else
                {
                    return sq.Execute();
                }
            }
        }

        /// <summary>
        /// Starts from every TRecord and adds one WhereField condition for each registered parent
        /// type that the current parent record's runtime type is assignable to.
        /// </summary>
        protected virtual IQuery<TRecord> OnCreateQuery(Transaction tr, IPersistence p)
        {
            IQuery<TRecord> q = p.Query<TRecord>();

            foreach (KeyValuePair<Type, string> kvp in this.parentTypes)
            {
                if (kvp.Key.IsAssignableFrom(this.ParentRecord.GetType()))
                {
                    q = q.WhereField(kvp.Value, this.ParentRecord);
                }
            }

            return q;
        }

        /// <summary>
        /// 从父记录复制外键值到子记录。
        /// </summary>
        protected internal override void CopyFromParent(IRecord parent, TRecord child)
        {
            // Sets each matching field on the child to the current ParentRecord, using the same
            // matching rule as OnCreateQuery, so that a new child passes the browser's filter. The
            // base implementation runs afterwards.
            foreach (KeyValuePair<Type, string> kvp in this.parentTypes)
            {
                if (kvp.Key.IsAssignableFrom(this.ParentRecord.GetType()))
                {
                    child[kvp.Value] = this.ParentRecord;
                }
            }

            base.CopyFromParent(parent, child);
        }

        /// <summary>
        /// 注册父记录类， 它将执行对应的外键过滤。
        /// </summary>
        public void RegisterParentType<TParent>(string field)
        {
            // Registering the same TParent again replaces its field name.
            this.parentTypes[typeof(TParent)] = field;
        }

        /// <summary>
        /// 构建与属性相对应的数据表列。
        /// </summary>
        protected virtual DataGridViewColumn BuildColumn(string property)
        {
            // In designer mode a plain text column is returned and no record metadata is touched.
            if (DorvetecEnv.Design)
            {
                return new DataGridViewTextBoxColumn();
            }

            // This record, made with ID 0, is used only to ask for the property's type.
            TRecord r = ServicesHelper.MakeID<TRecord>(0);

            // A null property comes from AddComputedColumn, whose values are always strings.
            if (property == null)
            {
                return new DataGridViewTextBoxColumn();
            }

            Type t = r.GetType(property);

            // Column kinds: bool gives a check box, an enum gives a combo box, and anything else
            // gives a text box.
            if (t == typeof(bool))
            {
                return new DataGridViewCheckBoxColumn();
            }

            if (t.IsEnum)
            {
                DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
                // With no drop-down button drawn, the enum cell looks like text.
                col.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

                // Each entry pairs an enum value (Key, matched against the cell value) with its
                // description (Value, the text shown).
                List<KeyValuePair<object, string>> items = new List<KeyValuePair<object, string>>();
                EnumDescriptionConverter converter = new EnumDescriptionConverter(t);
                int value;
                string description;

                foreach (object o in Enum.GetValues(t))
                {
                    value = Convert.ToInt32(o);
                    description = converter.ToString(o);

                    items.Add(new KeyValuePair<object, string>(o, description));
                }

                col.ValueMember = "Key";
                col.DisplayMember = "Value";
                col.DataSource = items;
                return col;
            }

            DataGridViewTextBoxColumn tx = new DataGridViewTextBoxColumn();

            // Numbers are right-aligned; floating-point values also get the format "#,##0.00", so
            // 1234.5 shows as 1,234.50.
            if (Expanders.IsNumeric(t))
            {
                tx.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            if (Expanders.IsFloat(t))
            {
                tx.DefaultCellStyle.Format = "#,##0.00";
            }

            return tx;
        }

        /// <summary>
        /// 添加 ID 列。
        /// </summary>
        public DataGridViewColumn AddIDColumn()
        {
            // Header "ID" and a fixed width of 75.
            return this.AddBoundColumn("ID", "ID", 75);
        }

        /// <summary>
        /// 添加与属性绑定的列。
        /// </summary>
        /// <param name="property">属性名称。</param>
        public DataGridViewColumn AddBoundColumn(string property)
        {
            return this.AddBoundColumn(property, -1);
        }

        /// <summary>
        /// 添加与属性绑定的列。
        /// </summary>
        /// <param name="property">属性名称。</param>
        /// <param name="width">
        /// 指定该列的初始宽度。若要填充可用空间，请使用 -1。
        /// </param>
        public DataGridViewColumn AddBoundColumn(string property, int width)
        {
            // In designer mode the header is the property name; at run time it is the record's
            // column description.
            if (DorvetecEnv.Design)
            {
                return this.AddBoundColumn(property, property, width);
            }

            TRecord r = ServicesHelper.MakeID<TRecord>(0);
            return this.AddBoundColumn(property, r.GetColumnDescription(property), width);
        }

        /// <summary>
        /// 添加与属性绑定的列。
        /// </summary>
        /// <param name="property">属性名称。</param>
        /// <param name="header">头标题。</param>
        public DataGridViewColumn AddBoundColumn(string property, string header)
        {
            return this.AddBoundColumn(property, header, -1);
        }

        /// <summary>
        /// 添加与属性绑定的列。
        /// </summary>
        /// <param name="property">属性名称。</param>
        /// <param name="header">头标题。</param>
        /// <param name="width">
        /// 指定该列的初始宽度。若要填充可用空间，请使用 -1。
        /// </param>
        public DataGridViewColumn AddBoundColumn(string property, string header, int width)
        {
            return this.AddBoundColumn(property, header, width, null);
        }

        /// <summary>
        /// A non-negative width fixes the column: a width of 75 gives MinimumWidth 75 and Width 75.
        /// A negative width makes the column fill, and with weight 1 every fill column takes an
        /// equal share of the leftover space.
        /// </summary>
        private void SetWidth(DataGridViewColumn column, int width)
        {
            if (width >= 0)
            {
                column.MinimumWidth = Math.Max(30, width);
                column.Width = width;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            else
            {
                column.MinimumWidth = 30;
                column.FillWeight = 1.0f;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// 添加与属性绑定的列。
        /// </summary>
        /// <param name="property">属性名称。</param>
        /// <param name="header">头标题。</param>
        /// <param name="width">
        /// 指定该列的初始宽度。若要填充可用空间，请使用 -1。
        /// </param>
        public DataGridViewColumn AddBoundColumn(string property, string header, int width, string format)
        {
            // BuildColumn chooses the column kind from the property's type.
            DataGridViewColumn col = this.BuildColumn(property);

            col.Name = property;
            // Name and DataPropertyName are both the property name, so the grid binds to the table
            // column of that name that Fill or LoadData provides.
            col.DataPropertyName = property;
            col.HeaderText = header;

            this.SetWidth(col, width);

            // A non-null format overrides any format set by BuildColumn.
            if (format != null)
            {
                col.DefaultCellStyle.Format = format;
            }

            this.dgvCache.Columns.Add(col);
            // Recorded so that LoadData adds the column if Fill does not produce it.
            this.boundColumns.Add(property);

            return col;
        }

        /// <summary>
        /// 添加通过格式化表达式算得的列。
        /// </summary>
        /// <param name="formatter">格式化表达式。</param>
        /// <param name="header">头标题。</param>
        public DataGridViewColumn AddComputedColumn(System.Linq.Expressions.Func<TRecord, string> formatter, string header)
        {
            return this.AddComputedColumn(formatter, header, -1);
        }

        /// <summary>
        /// 添加通过格式化表达式算得的列。
        /// </summary>
        /// <param name="formatter">格式化表达式。</param>
        /// <param name="header">头标题。</param>
        /// <param name="width">
        /// 指定该列的初始宽度。若要填充可用空间，请使用 -1。
        /// </param>
        public DataGridViewColumn AddComputedColumn(System.Linq.Expressions.Func<TRecord, string> formatter, string header, int width)
        {
            DataGridViewColumn col = this.BuildColumn(null);

            // The name comes from the current number of formatters: the first computed column is
            // "$CC0", the next "$CC1".
            col.Name = "$CC" + this.expressions.Count.ToString();
            col.DataPropertyName = col.Name;
            col.HeaderText = header;
            // Read-only, because LoadData recomputes the values from the record.
            col.ReadOnly = true;

            this.SetWidth(col, width);

            this.dgvCache.Columns.Add(col);
            this.expressions[col.Name] = formatter;

            return col;
        }

        protected bool IsComputedColumn(string column)
        {
            // Tests for the prefix that AddComputedColumn gives its column names.
            return column.StartsWith("$CC");
        }

        /// <summary>
        /// Adds an editable combo box with optional label text to the actions tool strip and
        /// returns it.
        /// </summary>
        public ToolStripComboBox AddDropDownList<T>(string label, T[] items, Action<T> changehandler)
        {
            ToolStripComboBox cb = new ToolStripComboBox();
            cb.DropDownStyle = ComboBoxStyle.DropDown;

            if (items != null)
            {
                foreach (T o in items)
                {
                    cb.Items.Add(o);
                }
            }

            // A label starting with "|" puts a separator first and drops the bar, so "|Year"
            // yields a separator and the label "Year".
            if (label != null && label.StartsWith("|"))
            {
                this.tsActions.Items.Add(new ToolStripSeparator());
                label = label.Substring(1);
            }

            if (changehandler != null)
            {
                // The handler receives the selected item, or default(T) when nothing is selected.
                cb.SelectedIndexChanged += delegate { T t = cb.SelectedItem == null ? default(T) : (T)cb.SelectedItem; changehandler(t); };

                if (typeof(T) == typeof(string))
                {
                    // For string items, typed text also reaches the handler on every change.
                    cb.TextChanged += delegate { changehandler((T)(object)cb.Text); };
                }
            }

            cb.ComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cb.ComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;

            cb.KeyUp += delegate (object sender, KeyEventArgs e)
            {
                // Delete or Backspace clears the selection and reports default(T), so the handler
                // sees an emptied filter.
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    cb.SelectedIndex = (-1);

                    if (changehandler != null)
                    {
                        changehandler(default(T));
                    }
                }
            };

            // An empty label, including one that was just "|", adds no label item.
            if (!string.IsNullOrEmpty(label))
            {
                this.tsActions.Items.Add(new ToolStripLabel(label));
            }

            this.tsActions.Items.Add(cb);

            return cb;
        }
    }
}
