/*
 * Reads and writes record types through an SQL database: every call first runs InitializeIfNeeded
 * to get the connection and a dialect-specific QueryBuilder, asks that builder for SQL text, binds
 * values as named parameters such as @ID, @VALUE or @P0, and runs the command through db. Loaded
 * rows become records by way of the record's OnLoad, Load and OnLoaded hooks. When the ambient
 * Context<bool> is true, each loaded or written record also goes through CheckBusinessPermission.
 * Inserts, updates and deletes fire the records' own before and after hooks around each statement.
 * The admin part creates schema objects, replays registered DDL once per database through
 * UpdateLog rows, switches foreign keys on and off, and writes or reads backups in one of two
 * formats.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Dorvetec.ServiceProvider;
using Dorvetec.Terminal;
using System.Runtime.CompilerServices;

namespace Dorvetec.Persistence
{
    public abstract class AbstractPersistence : PersistenceService
    {
        #region Variables & Constructors

        /// <summary>
        /// Per-instance builder, set lazily by InitializeIfNeeded; it may be the shared
        /// queryBuilderCache object rather than one built for this instance.
        /// </summary>
        internal QueryBuilder queryBuilder;
        /// <summary>
        /// Static, so DDL registered through any instance is seen by every instance.
        /// CreateStructure removes an entry only after it has run without a DBStructureError.
        /// </summary>
        internal static List<String> additionalDDL = new List<string>();
        /// <summary>
        /// Static: holds the first QueryBuilder built by any instance, reused by later instances
        /// whose builder has the same runtime type.
        /// </summary>
        internal static QueryBuilder queryBuilderCache;

        static AbstractPersistence()
        {
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Runs the load hooks in a fixed order: OnLoad can veto the row, in which case Load and
        /// OnLoaded are not called and false is returned; otherwise Load fills the instance and
        /// OnLoaded follows.
        /// </summary>
        internal bool ProcessRowNG(IRow row, IRecord instance)
        {
            if (!instance.OnLoad(this, row))
                return false;
            instance.Load(this, row);
            instance.OnLoaded(this, row);
            return true;
        }

        /// <summary>
        /// Creates a fresh T with New&lt;T&gt;() and fills it from the row; returns default(T),
        /// which is null for reference records, when OnLoad vetoes the row.
        /// </summary>
        internal T ProcessRow<T>(IRow row)
            where T: IRecord
        {
            T obj = New<T>();
            if (ProcessRowNG(row, obj))
                return obj;

            return default(T);
        }

        #endregion

        #region Get

        /// <summary>
        /// Must run before any use of db or queryBuilder, which is why every public method calls it
        /// first. The connection comes from the current Transaction only if none is set yet.
        /// </summary>
        protected override void InitializeIfNeeded()
        {
            if (db == null && Transaction != null)
                db = Transaction.Get<IDB>();
            if (queryBuilder == null)
            {
                // A builder is built on each first call per instance, even when the cached one
                // ends up being used.
                QueryBuilder qb = QueryBuilder.Get(db.Syntax, PersistenceService.metaBuilder);
                if (queryBuilderCache == null)
                    queryBuilderCache = qb;
                // Example: the first instance on dialect A fills the cache; a later instance on A
                // gets the cached object; an instance on dialect B keeps its own builder and the
                // cache stays on A.
                if (queryBuilderCache.GetType() == qb.GetType())
                    queryBuilder = queryBuilderCache;
                else
                    queryBuilder = qb;
            }
        }

        public override T GetById<T>(long id)
        {
            DorvetecTrace.Persistence.TraceInformation("GetById\t" + typeof(T).FullName + "\t" + id);
            InitializeIfNeeded();
            // The select aliases the main table as db0, so the id condition is prefixed with
            // "db0." below.
            string basicSelect = queryBuilder.BuildSelect(Expand<T>(), 1);
            string idCondition = queryBuilder.BuildIdCondition(Expand<T>());
            using (IDbCommand command = db.CreateCommand(basicSelect + "\nWHERE\n  db0." + idCondition))
            {
                db.AddParameter(command, "@ID", id);
                return GetFirst<T>(command);
            }
        }

        /// <summary>
        /// Refreshes an existing record in place from the row with its ID and returns 1, or 0 when
        /// no row matches or OnLoad vetoes it. The table comes from the record's runtime type, not
        /// from T, so a subclass instance is read from its own mapping.
        /// </summary>
        public override int Reload<T>(T record)
        {
            DorvetecTrace.Persistence.TraceInformation("Reload\t" + typeof(T).FullName + "\t" + record.ID);
            InitializeIfNeeded();
            Type t = GetTypeFromRecord(record);
            string basicSelect = queryBuilder.BuildSelect(t, 1);
            string idCondition = queryBuilder.BuildIdCondition(t);
            using (IDbCommand command = db.CreateCommand(basicSelect + "\nWHERE\n  db0." + idCondition))
            {
                db.AddParameter(command, "@ID", record.ID);
                IRow row = db.ExecuteQueryFirst(command);
                if (row == null)
                    return 0;
                // The transaction is set before the hooks run so OnLoad and Load can use it. No
                // permission check is made here, unlike GetFirst.
                record.Transaction = Transaction;
                if (!record.OnLoad(this, row))
                    return 0;
                record.Load(this, row);
                record.OnLoaded(this, row);
            }
            return 1;
        }

        /// <summary>
        /// Wraps a raw query in a command that is disposed once the first record is read.
        /// </summary>
        private T GetFirst<T>(string query)
            where T : IRecord
        {
            InitializeIfNeeded();
            using (IDbCommand command = db.CreateCommand(query))
            {
                return GetFirst<T>(command);
            }
        }

        public override T GetFirstBy<T>(string field, object value)
        {
            DorvetecTrace.Persistence.TraceInformation("GetFirstBy\t" + typeof(T).FullName + "\t" + field + "\t" + value);
            InitializeIfNeeded();
            string basicSelect = queryBuilder.BuildSelect(Expand<T>(), 1);
            // The name "VALUE" given to BuildCondition must match the "@VALUE" parameter added
            // below.
            using (IDbCommand command = db.CreateCommand(basicSelect + "\nWHERE\n  " + queryBuilder.BuildCondition<T>(true, field, "VALUE", value)))
            {
                db.AddParameter(command, "@VALUE", value);
                return GetFirst<T>(command);
            }
        }

        /// <summary>
        /// Returns default(T) in three cases: no row, OnLoad veto (ProcessRow gives default), or,
        /// when Context&lt;bool&gt;.Current is true, a failed CheckBusinessPermission with false as
        /// its second argument, the flag the read paths pass.
        /// </summary>
        private T GetFirst<T>(IDbCommand command)
            where T : IRecord
        {
            InitializeIfNeeded();
            IRow row = db.ExecuteQueryFirst(command);
            if (row == null)
                return default(T);
            T ret = ProcessRow<T>(row);
            if (Context<bool>.Current && !CheckBusinessPermission(ret, false))
                return default(T);
            return ret;
        }

        /// <summary>
        /// The command is not disposed here, because the returned sequence reads from it after this
        /// method returns.
        /// </summary>
        private IAsyncEnumerable<T> AsyncGet<T>(string query)
            where T : IRecord
        {
            InitializeIfNeeded();
            IDbCommand command = db.CreateCommand(query);
            return AsyncGet<T>(command);
        }

        /// <summary>
        /// Hands the row stream to AsyncResult, which gets this service so it can turn rows into
        /// records as they are enumerated.
        /// </summary>
        internal IAsyncEnumerable<T> AsyncGet<T>(IDbCommand command)
            where T : IRecord
        {
            InitializeIfNeeded();
            bool abortExists = AbortContext.Exists;
            List<T> ret = new List<T>();
            IAsyncEnumerable<IRow> rows = db.ExecuteAsync(command);

            IAsyncEnumerable<T> en = new AsyncResult<T>( this, rows);
            return en;
        }

        /// <summary>
        /// Reads all rows and turns each into a record. Returns null, not an empty array, when an
        /// abort context exists and reports Aborted between rows.
        /// </summary>
        internal T[] Get<T>(IDbCommand command, bool applySort)
            where T : IRecord
        {
            InitializeIfNeeded();
            bool abortExists = AbortContext.Exists;
            // Read once so every row in this call uses the same permission setting.
            bool applyPermission = Context<bool>.Current;
            T[] retArray;
            // Multi-thread mode streams rows and grows a list; otherwise all rows are fetched into
            // an array first.
            if (DorvetecEnv.MultiThread)
            {
                List<T> ret = new List<T>();
                IEnumerable<IRow> rows = db.ExecuteAsync(command);
                foreach (IRow row in rows)
                {

                    if (abortExists && AbortContext.Aborted)
                        return null;
                    T r = ProcessRow<T>(row);
                    if (applyPermission && !CheckBusinessPermission(r, false))
                        continue;
                    ret.Add(r);
                }
                retArray = ret.ToArray();
            }
            else
            {
                bool someOutOfPermission = false;
                IRow[] rows = db.ExecuteQuery(command);
                // Sized to the row count; a denied row leaves its slot empty and is squeezed out
                // afterwards.
                retArray = new T[rows.Length];
                for (int i = 0; i < rows.Length; i++)
                {
                    if (abortExists && AbortContext.Aborted)
                        return null;
                    T r = ProcessRow<T>(rows[i]);
                    if (applyPermission && !CheckBusinessPermission(r, false))
                    {
                        someOutOfPermission = true;
                        continue;
                    }
                    retArray[i] = r;
                }
                // Compacts only when a row was denied. Example: 5 rows with row 2 denied give a
                // 4-element array in the original order.
                if (someOutOfPermission)
                    retArray = retArray.Where(r => r != null).ToArray();
            }
            // Callers pass true only when they gave no order columns, so ApplySort runs only on
            // results the SQL did not order.
            if (applySort)
                ApplySort(retArray);

            return retArray;
        }

        /// <summary>
        /// Reads up to limit records of the expanded type with the given ORDER BY columns.
        /// </summary>
        public override T[] GetAll<T>(int limit, params string[] order)
        {
            DorvetecTrace.Persistence.TraceInformation("GetAll\t" + typeof(T).FullName + "\t" + limit);
            InitializeIfNeeded();
            string basicSelect = queryBuilder.BuildSelectFill(Expand<T>(), limit);
            using (IDbCommand command = db.CreateCommand(basicSelect + queryBuilder.BuildOrderBy<T>(order)))
            {
                return Get<T>(command, (order == null || order.Length == 0));
            }
        }

        /// <summary>
        /// Streams every record with the builder's default ordering; -1 is passed as the limit, and
        /// the command stays open for the returned sequence.
        /// </summary>
        public override IAsyncEnumerable<T> AsyncGetAll<T>()
        {
            DorvetecTrace.Persistence.TraceInformation("AsyncGetAll\t" + typeof(T).FullName);
            InitializeIfNeeded();
            return AsyncGet<T>(queryBuilder.BuildSelectFill(Expand<T>(), -1) + queryBuilder.BuildOrderBy<T>(null));
        }

        public override T[] GetWhere<T>(int limit, string where, string[] order, params object[] args)
        {
            DorvetecTrace.Persistence.TraceInformation("GetWhere\t" + typeof(T).FullName + "\t" + limit + "\t" + where);
            InitializeIfNeeded();
            string basicSelect = queryBuilder.BuildSelectFill(Expand<T>(), limit);
            // The where text goes through F with "db0", the alias of the main table in the select.
            using (IDbCommand command = db.CreateCommand(basicSelect + "\nWHERE\n  " + (where.F("db0")) + queryBuilder.BuildOrderBy<T>(order)))
            {
                for (int i = 0; i < args.Length; i++)
                {
                    db.AddParameter(command, "@P" + i, args[i]);
                }
                return Get<T>(command, (order == null || order.Length == 0));
            }
        }

        /// <summary>
        /// Same as the string GetWhere but without limit or order columns, and the command is not
        /// disposed because the returned sequence uses it.
        /// </summary>
        public override IAsyncEnumerable<T> AsyncGetWhere<T>(string where, params object[] args)
        {
            DorvetecTrace.Persistence.TraceInformation("AsyncGetWhere\t" + typeof(T).FullName + "\t" + where);
            InitializeIfNeeded();
            string basicSelect = queryBuilder.BuildSelectFill(Expand<T>(), -1);
            IDbCommand command = db.CreateCommand(basicSelect + "\nWHERE\n  " + (where.F("db0")) + queryBuilder.BuildOrderBy<T>(null));
            for (int i = 0; i < args.Length; i++)
            {
                db.AddParameter(command, "@P" + i, args[i]);
            }
            return AsyncGet<T>(command);
        }

        public override T[] GetWhere<T>(int limit, Expression<Func<T, bool>> expression, params string[] order)
        {
            DorvetecTrace.Persistence.TraceInformation("GetWhereLambda\t" + typeof(T).FullName + "\t" + limit);
            InitializeIfNeeded();
            Meta meta = metaBuilder.Build(Expand<T>());
            // The lambda's parameter name is handed to LinqBuilder along with the metadata of the
            // expanded type, so member accesses on it can be mapped to columns.
            LinqBuilder lb = new LinqBuilder(expression.Parameters == null ? null : (string)expression.Parameters[0].Name, meta, null, queryBuilder);
            lb.VisitExpression(expression.Body);
            string where = lb.Text;
            object[] values = lb.Values.ToArray();
            return GetWhere<T>(limit, where, order, values);
        }

        /// <summary>
        /// Async counterpart of the lambda GetWhere, with no limit or order columns.
        /// </summary>
        public override IAsyncEnumerable<T> AsyncGetWhere<T>(Expression<Func<T, bool>> expression)
        {
            DorvetecTrace.Persistence.TraceInformation("AsyncGetWhereLambda\t" + typeof(T).FullName);
            InitializeIfNeeded();
            Meta meta = metaBuilder.Build(Expand<T>());
            LinqBuilder lb = new LinqBuilder(expression.Parameters == null ? null : (string)expression.Parameters[0].Name, meta, null, queryBuilder);
            lb.VisitExpression(expression.Body);
            string where = lb.Text;
            object[] values = lb.Values.ToArray();
            return AsyncGetWhere<T>(where, values);
        }

        public override T[] GetBy<T>(int limit, string field, object value, params string[] order)
        {
            DorvetecTrace.Persistence.TraceInformation("GetBy\t" + typeof(T).FullName + "\t" + limit + "\t" + field);
            InitializeIfNeeded();
            if (value == null)
                value = DBNull.Value;
            string basicSelect = queryBuilder.BuildSelectFill(Expand<T>(), limit);
            using (IDbCommand command = db.CreateCommand(
                basicSelect + "\nWHERE\n  " + queryBuilder.BuildCondition<T>(true, field, "VALUE", value) + queryBuilder.BuildOrderBy<T>(order)))
            {
                db.AddParameter(command, "@VALUE", value);
                return Get<T>(command, (order == null || order.Length == 0));
            }
        }

        /// <summary>
        /// Two-field form: each null value becomes DBNull.Value, and the names VALUE1 and VALUE2
        /// pair each condition with its parameter.
        /// </summary>
        public override T[] GetBy<T>(int limit, string field1, object value1, string field2, object value2, params string[] order)
        {
            DorvetecTrace.Persistence.TraceInformation("GetBy\t" + typeof(T).FullName + "\t" + limit + "\t" + field1 + "\t" + field2);
            InitializeIfNeeded();
            if (value1 == null)
                value1 = DBNull.Value;
            if (value2 == null)
                value2 = DBNull.Value;
            string basicSelect = queryBuilder.BuildSelectFill(Expand<T>(), limit);
            using (IDbCommand command = db.CreateCommand(
                basicSelect + "\nWHERE\n  " + queryBuilder.BuildCondition<T>(true, field1, "VALUE1", value1, field2, "VALUE2", value2) + queryBuilder.BuildOrderBy<T>(order)))
            {
                db.AddParameter(command, "@VALUE1", value1);
                db.AddParameter(command, "@VALUE2", value2);
                return Get<T>(command, (order == null || order.Length == 0));
            }
        }

        /// <summary>
        /// Three-field form of GetBy, with the same null handling and the VALUE1 to VALUE3 pairing.
        /// </summary>
        public override T[] GetBy<T>(int limit, string field1, object value1, string field2, object value2, string field3, object value3, params string[] order)
        {
            DorvetecTrace.Persistence.TraceInformation("GetBy\t" + typeof(T).FullName + "\t" + limit + "\t" + field1 + "\t" + field2 + "\t" + field3);
            InitializeIfNeeded();
            if (value1 == null)
                value1 = DBNull.Value;
            if (value2 == null)
                value2 = DBNull.Value;
            if (value3 == null)
                value3 = DBNull.Value;
            string basicSelect = queryBuilder.BuildSelectFill(Expand<T>(), limit);
            using (IDbCommand command = db.CreateCommand(basicSelect + "\nWHERE\n  "
                                   + queryBuilder.BuildCondition<T>(true, field1, "VALUE1", value1, field2, "VALUE2", value2, field3, "VALUE3", value3)
                                   + queryBuilder.BuildOrderBy<T>(order)))
            {
                db.AddParameter(command, "@VALUE1", value1);
                db.AddParameter(command, "@VALUE2", value2);
                db.AddParameter(command, "@VALUE3", value3);
                return Get<T>(command, (order == null || order.Length == 0));
            }
        }
        #endregion

        #region Insert

        /// <summary>
        /// Inserts records with one reused command between the dialect's bulk start and end
        /// statements. The table comes from the first record's runtime type and is used for all
        /// records. The sequence is enumerated more than once (Any, First, foreach), so it must be
        /// re-enumerable.
        /// </summary>
        public override int InsertBulk<T>(IEnumerable<T> records)
        {
            int count = 0;
            DorvetecTrace.Persistence.TraceInformation("InsertBulk\t" + typeof(T).FullName);
            InitializeIfNeeded();
            if (!records.Any())
                return 0;
            Type t = GetTypeFromRecord(records.First());
            // The start statement runs before the try, so a failure here skips the end statement.
            db.ExecuteNonQuery(queryBuilder.BuildInsertBulkStart(t));
            try
            {
                String insB = queryBuilder.BuildInsertBulk(t);
                using (IDbCommand insertBulk = db.CreateCommand(insB))
                {
                    foreach (var r in records)
                    {
                        // Records whose OnCreate returns false are skipped and not counted;
                        // OnCreated is not called on this path.
                        r.Transaction = Transaction;
                        if (!r.OnCreate(this))
                            continue;
                        // Parameters are cleared per record because the command object is reused;
                        // @ID is always bound, taken from the record.
                        insertBulk.Parameters.Clear();
                        Fill(insertBulk, t, r);
                        db.AddParameter(insertBulk, "@ID", r.ID);
                        count += db.ExecuteNonQuery(insertBulk);
                    }
                }
            }
            finally
            {
                // Runs even when an insert throws, so the bulk mode is always closed once started.
                db.ExecuteNonQuery(queryBuilder.BuildInsertBulkEnd(t));
            }

            return count;
        }

        /// <summary>
        /// Inserts one record at a time and sets each record's ID from the database unless the type
        /// uses manual ids. ipc is advanced for every record, skipped ones included. Returns the
        /// number of inserted rows.
        /// </summary>
        public override int Insert<T>(IEnumerable<T> records, IProgressCounter ipc)
        {
            int count = 0;
            DorvetecTrace.Persistence.TraceInformation("Insert\t" + typeof(T).FullName);
            if (!records.Any())
                return 0;
            InitializeIfNeeded();
            Type t = GetTypeFromRecord(records.First());
            Meta meta = metaBuilder.Build(t);
            string inS = queryBuilder.BuildInsert(t);
            // The identity strategy is chosen by this string: null means the insert itself returns
            // a row with an ID column, "$SCALAR" means it returns the id as a scalar, and any
            // other text is a separate query run after each insert.
            string inSId = queryBuilder.BuildIdentitySelect(t);
            // Created on first use and reused for every record, then disposed in the finally
            // block.
            IDbCommand idQ = null;
            try
            {
                using (IDbCommand insert = db.CreateCommand(inS))
                {
                    foreach (var r in records)
                    {
                        if (ipc != null)
                            ipc.Inc();
                        r.Transaction = Transaction;
                        if (!r.OnCreate(this))
                            continue;
                        db.ClearParameters(insert);
                        Fill(insert, t, r);
                        // With manual ids the record's own ID is bound as @ID and never
                        // overwritten from the database.
                        if (meta.manualId)
                            db.AddParameter(insert, "@ID", r.ID);
                        if (inSId == null)
                        {
                            IRow row = db.ExecuteQueryFirst(insert);
                            if (!meta.manualId)
                                r.ID = row.Get<long>("ID");
                            count++;
                        }
                        else if (inSId == "$SCALAR")
                        {
                            // The scalar is cast straight to long, so the provider must return a
                            // long here.
                            var id = (long)insert.ExecuteScalar();
                            count++;
                            if (!meta.manualId)
                                r.ID = id;
                        }
                        else
                        {
                            // The row count comes from the insert; the id is read by the separate
                            // identity query.
                            count += db.ExecuteNonQuery(insert);
                            if (idQ == null)
                                idQ = db.CreateCommand(inSId);
                            IRow row = db.ExecuteQueryFirst(idQ);
                            if (!meta.manualId)
                                r.ID = row.Get<long>("ID");
                        }
                        // Called after the ID is assigned, so the hook sees the final id.
                        r.OnCreated(this);
                    }
                }
            }
            finally
            {
                if (idQ != null)
                    idQ.Dispose();
            }
            return count;
        }

        #endregion

        #region Update

        public override int UpdateById<T>(long id, string field1, object value1)
        {
            DorvetecTrace.Persistence.TraceInformation("UpdateById\t" + typeof(T).FullName + "\t" + id + "\t" + field1 + "=" + value1);
            InitializeIfNeeded();
            Type t = Expand<T>();
            string updateClause = queryBuilder.BuildSet<T>(field1, "P0");
            string idCondition = queryBuilder.BuildIdCondition(t);
            return UpdateImpl<T>(idCondition, updateClause, id, value1);
        }

        public override int UpdateById<T>(long id, string field1, object value1, string field2, object value2)
        {
            DorvetecTrace.Persistence.TraceInformation("UpdateById\t" + typeof(T).FullName + "\t" + id + "\t" + field1 + "=" + value1 + "\t" + field2 + "=" + value2);
            InitializeIfNeeded();
            Type t = Expand<T>();
            string updateClause = queryBuilder.BuildSet<T>(field1, "P0", field2, "P1");
            string idCondition = queryBuilder.BuildIdCondition(t);
            return UpdateImpl<T>(idCondition, updateClause, id, value1, value2);
        }

        public override int UpdateById<T>(long id, string field1, object value1, string field2, object value2, string field3, object value3)
        {
            DorvetecTrace.Persistence.TraceInformation("UpdateById\t" + typeof(T).FullName + "\t" + id + "\t" + field1 + "=" + value1 + "\t" + field2 + "=" + value2 + "\t" + field3 + "=" + value3);
            InitializeIfNeeded();
            Type t = Expand<T>();
            string updateClause = queryBuilder.BuildSet<T>(field1, "P0", field2, "P1", field3, "P2");
            string idCondition = queryBuilder.BuildIdCondition(t);
            return UpdateImpl<T>(idCondition, updateClause, id, value1, value2, value3);
        }

        public override int UpdateWhere<T>(string where, string set, params object[] args)
        {
            DorvetecTrace.Persistence.TraceInformation("UpdateWhere\t" + typeof(T).FullName + "\t" + where + "\t" + set + "\t" + args.ToStringByElements());
            InitializeIfNeeded();
            return UpdateImpl<T>(where, set, -1, args);
        }

        private int UpdateImpl<T>(string where, string set, long id, params object[] values)
            where T : IRecord
        {
            Type t = Expand<T>();
            string query = queryBuilder.BuildUpdatePlaceholder(t);
            query = query.F(new object[] { set, where });
            using (IDbCommand command = db.CreateCommand(query))
            {
                if (id >= 0)
                    db.AddParameter(command, "@ID", id);
                for (int i = 0; i < values.Length; i++)
                    db.AddParameter(command, "@P" + i, values[i]);
                return db.ExecuteNonQuery(command);
            }
        }



        /// <summary>
        /// Updates each record by its ID with one reused command built from the first record's
        /// runtime type. OnSave runs first; when it returns false, or when permission is on and
        /// CheckBusinessPermission with true fails, the record is not written and OnSaved is not
        /// called.
        /// </summary>
        public override int Update<T>(IEnumerable<T> records, IProgressCounter ipc)
        {
            int count = 0;
            DorvetecTrace.Persistence.TraceInformation("Update\t" + typeof(T).FullName);
            if (!records.Any())
                return 0;
            InitializeIfNeeded();
            Type t = GetTypeFromRecord(records.First());
            string updateS = queryBuilder.BuildUpdate(t);
            using (IDbCommand update = db.CreateCommand(updateS))
            {
                bool applyPermission = Context<bool>.Current;
                foreach (var r in records)
                {
                    if (ipc != null)
                        ipc.Inc();
                    DorvetecTrace.Persistence.TraceInformation("Update\t" + typeof(T).FullName + "\t" + r.ID);
                    r.Transaction = Transaction;
                    if (!r.OnSave(this) || (applyPermission && !CheckBusinessPermission(r, true)))
                    {
                        count++;
                        continue;
                    }
                    // The command is reused, so old parameters are cleared before Fill binds this
                    // record's columns.
                    db.ClearParameters(update);
                    Fill(update, t, r);
                    db.AddParameter(update, "@ID", r.ID);
                    count += db.ExecuteNonQuery(update);
                    r.OnSaved(this);
                }
            }
            return count;
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes each record by ID. The table comes from Expand&lt;T&gt;(), not from the runtime
        /// type of the records. OnDelete and, when on, CheckBusinessPermission with true gate each
        /// delete; OnDeleted runs only after an executed delete.
        /// </summary>
        public override int Delete<T>(IEnumerable<T> records, IProgressCounter ipc)
        {
            int count = 0;
            DorvetecTrace.Persistence.TraceInformation("Delete\t" + typeof(T).FullName);
            InitializeIfNeeded();
            string delS = queryBuilder.BuildDelete(Expand<T>());
            string idC = queryBuilder.BuildIdCondition(Expand<T>());
            using (IDbCommand delete = db.CreateCommand(delS + "\nWHERE\n  " + idC))
            {
                bool applyPermission = Context<bool>.Current;
                foreach (var r in records)
                {
                    if (ipc != null)
                        ipc.Inc();
                    DorvetecTrace.Persistence.TraceInformation("Delete\t" + typeof(T).FullName + "\t" + r.ID);
                    r.Transaction = Transaction;
                    if (!r.OnDelete(this) || (applyPermission && !CheckBusinessPermission(r, true)))
                    {
                        count++;
                        continue;
                    }
                    db.ClearParameters(delete);
                    db.AddParameter(delete, "@ID", r.ID);
                    count += db.ExecuteNonQuery(delete);
                    r.OnDeleted(this);
                }
            }
            return count;
        }

        /// <summary>
        /// Deletes every row of T's mapped table in one statement, with no WHERE clause, no hooks
        /// and no permission check.
        /// </summary>
        public override int Delete<T>()
        {
            DorvetecTrace.Persistence.TraceInformation("DeleteAll\t" + typeof(T).FullName);
            InitializeIfNeeded();
            string delS = queryBuilder.BuildDelete(Expand<T>());
            using (IDbCommand delete = db.CreateCommand(delS))
            {
                return db.ExecuteNonQuery(delete);
            }
        }

        /// <summary>
        /// Runs the dialect's lock statement for one record's id; the lock template is filled with
        /// the id condition through F.
        /// </summary>
        public override void Lock<T>(T record)
        {
            DorvetecTrace.Persistence.TraceInformation("Lock\t" + typeof(T).FullName + "\t" + record.ID);
            InitializeIfNeeded();
            record.Transaction = Transaction;
            try
            {
                string delS = queryBuilder.BuildLock(Expand<T>());
                string idC = queryBuilder.BuildIdCondition(Expand<T>());
                delS = delS.F(idC);
                // InstantLocks is on only while this statement runs and is reset in finally, even
                // when the statement fails.
                db.InstantLocks = true;
                using (IDbCommand delete = db.CreateCommand(delS))
                {
                    db.AddParameter(delete, "@ID", record.ID);
                    db.ExecuteNonQuery(delete);
                }
            }
            finally
            {
                db.InstantLocks = false;
            }
        }

        public override int DeleteBy<T>(string field, object value)
        {
            DorvetecTrace.Persistence.TraceInformation("DeleteBy\t" + typeof(T).FullName + "\t" + field);
            InitializeIfNeeded();
            string delS = queryBuilder.BuildDelete(Expand<T>());
            using (IDbCommand delete = db.CreateCommand(delS + "\nWHERE\n  " +
                queryBuilder.BuildCondition<T>(false, field, "FLD", value)))
            {
                db.AddParameter(delete, "@FLD", value);
                return db.ExecuteNonQuery(delete);
            }
        }

        public override int DeleteBy<T>(string field1, object value1, string field2, object value2)
        {
            DorvetecTrace.Persistence.TraceInformation("DeleteBy\t" + typeof(T).FullName + "\t" + field1 + "\t" + field2);
            InitializeIfNeeded();
            string delS = queryBuilder.BuildDelete(Expand<T>());
            using (IDbCommand delete = db.CreateCommand(delS + "\nWHERE\n  " +
                queryBuilder.BuildCondition<T>(false, field1, "FLD1", value1, field2, "FLD2", value2)))
            {
                db.AddParameter(delete, "@FLD1", value1);
                db.AddParameter(delete, "@FLD2", value2);
                return db.ExecuteNonQuery(delete);
            }
        }

        public override int DeleteBy<T>(string field1, object value1, string field2, object value2, string field3, object value3)
        {
            DorvetecTrace.Persistence.TraceInformation("DeleteBy\t" + typeof(T).FullName + "\t" + field1 + "\t" + field2 + "\t" + field3);
            InitializeIfNeeded();
            string delS = queryBuilder.BuildDelete(Expand<T>());
            using (IDbCommand delete = db.CreateCommand(delS + "\nWHERE\n  " +
                queryBuilder.BuildCondition<T>(false, field1, "FLD1", value1, field2, "FLD2", value2, field3, "FLD3", value3)))
            {
                db.AddParameter(delete, "@FLD1", value1);
                db.AddParameter(delete, "@FLD2", value2);
                db.AddParameter(delete, "@FLD3", value3);
                return db.ExecuteNonQuery(delete);
            }
        }

        /// <summary>
        /// Deletes one row by id without hooks or permission checks; returns the affected row
        /// count.
        /// </summary>
        public override int DeleteById<T>(long id)
        {
            DorvetecTrace.Persistence.TraceInformation("DeleteBy\t" + typeof(T).FullName + "\t" + id);
            InitializeIfNeeded();
            string delS = queryBuilder.BuildDelete(Expand<T>());
            string idCond = queryBuilder.BuildIdCondition(Expand<T>());
            using (IDbCommand delete = db.CreateCommand(delS + "\nWHERE\n  " + idCond))
            {
                db.AddParameter(delete, "@ID", id);
                return db.ExecuteNonQuery(delete);
            }
        }
        #endregion

        #region Admin

        protected override void PrepareType(Type t)
        {
            base.PrepareType(t);
        }

        /// <summary>
        /// Adds to the static list, so it must run before CreateStructure for the DDL to be applied
        /// in that call.
        /// </summary>
        public override void RegisterDDL(string ddl)
        {
            additionalDDL.Add(ddl);
        }

        /// <summary>
        /// Creates the schema through the base class, then runs each registered DDL statement not
        /// yet recorded in UpdateLog and records each success there.
        /// </summary>
        public override void CreateStructure()
        {
            InitializeIfNeeded();
            // With no types created yet and DDL pending, UpdateLog is registered so the base
            // structure step also creates its table before it is read below.
            if (createdTypes.Count == 0)
            {
                if (additionalDDL.Count > 0)
                {
                    Register<UpdateLog>();
                }
            }
            base.CreateStructure();
            if (additionalDDL.Count > 0)
            {
                var executed = GetAll<UpdateLog>();
                // A statement counts as executed when an UpdateLog row holds exactly the same
                // text.
                string[] toRun = additionalDDL.Where(q => !executed.Where(x => x.Query == q).Any()).ToArray();
                // toRun is a separate array, so removing entries from additionalDDL inside the
                // loop does not disturb the iteration.
                foreach (string q in toRun)
                {
                    try
                    {
                        this.db.ExecuteNonQuery(q);
                        UpdateLog ul = New<UpdateLog>();
                        ul.Execution = DateTime.Now;
                        ul.Query = q;
                        Insert(ul);
                        additionalDDL.Remove(q);
                    }
                    catch (DBStructureError e)
                    {
                        DorvetecTrace.DB.TraceError(e);
                        DorvetecTrace.Persistence.TraceWarning(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs each statement on its own; a DBStructureError is traced and the loop goes on with
        /// the next one.
        /// </summary>
        private void RunCreateQueries(string[] queries)
        {
            foreach (string q in queries)
            {
                try
                {
                    db.ExecuteNonQuery(q);
                }
                catch (DBStructureError e)
                {
                    DorvetecTrace.DB.TraceError(e);
                    DorvetecTrace.Persistence.TraceWarning(e.Message);
                }
            }
        }

        /// <summary>
        /// The builder may return several statements for one type; each runs through
        /// RunCreateQueries.
        /// </summary>
        protected override void CreateTable(Type t)
        {
            string[] qs = queryBuilder.BuildCreateTable(t);
            RunCreateQueries(qs);
        }

        protected override void CreateIndices(Type t)
        {
            string[] qs = queryBuilder.BuildCreateIndices(t);
            RunCreateQueries(qs);
        }

        protected override void CreateFKs(Type t)
        {
            string[] qs = queryBuilder.BuildCreateFKs(t);
            RunCreateQueries(qs);
        }

        /// <summary>
        /// Does nothing when the "FK" setting is false (default true). Each registered type is
        /// expanded and processed once, even when several registrations expand to the same type.
        /// </summary>
        public override void EnableFKs()
        {
            DorvetecTrace.Persistence.TraceInformation("EnableFKs");
            InitializeIfNeeded();
            if (!Configuration.GetBool("FK", true))
                return;
            Set<Type> expanded = new Set<Type>();
            foreach (Type tt in types)
            {
                Type t = ServicesHelper.Expand(tt);
                if (expanded.Contains(t))
                    continue;
                expanded.Add(t);
                string[] qs = queryBuilder.BuildEnableFKs(t);
                foreach (string q in qs)
                {
                    try
                    {
                        db.ExecuteNonQuery(q);
                    }
                    catch (DBStructureError e)
                    {
                        DorvetecTrace.Persistence.TraceWarning(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike EnableFKs this does not read the "FK" setting. Failing statements are traced as
        /// warnings and skipped.
        /// </summary>
        public override void DisableFKs()
        {
            DorvetecTrace.Persistence.TraceInformation("DisableFKs");
            InitializeIfNeeded();
            Set<Type> expanded = new Set<Type>();
            foreach (Type tt in types)
            {
                Type t = ServicesHelper.Expand(tt);
                if (expanded.Contains(t))
                    continue;
                expanded.Add(t);
                string[] qs = queryBuilder.BuildDisableFKs(t);
                foreach (string q in qs)
                {
                    try
                    {
                        db.ExecuteNonQuery(q);
                    }
                    catch (DBStructureError e)
                    {
                        DorvetecTrace.Persistence.TraceWarning(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Only the value "dorvetec" picks BackupFormatBR; any other value, including the default,
        /// picks BackupFormatBF. The same setting applies to Restore, so a backup must be read with
        /// the same setting it was written with.
        /// </summary>
        private BackupFormat PrepareBackupFormat(Stream stream)
        {
            BackupFormat bf;
            if (Configuration.GetString("backup-format", "binaryformatter")=="dorvetec" )
                bf = new BackupFormatBR(stream);
            else
                bf = new BackupFormatBF(stream);
            return bf;
        }
        /// <summary>
        /// Writes each expanded registered type once, then the footer. With "backup-snapshot" on,
        /// the connection is switched to a snapshot first.
        /// </summary>
        public override void Backup(Stream outputStream)
        {
            InitializeIfNeeded();
            if (Configuration.GetBool("backup-snapshot", false))
                db.SwitchToSnapshot();

            Set<Type> expanded = new Set<Type>();
            BackupFormat bf = PrepareBackupFormat(outputStream);
            BackupSet bck = new BackupSet(db, queryBuilder, metaBuilder, bf);
            foreach (Type tt in types)
            {
                Type t = ServicesHelper.Expand(tt);
                if (expanded.Contains(t))
                    continue;
                expanded.Add(t);
                bck.Backup(t);
            }
            bf.WriteFooter(new BackupFooter());
        }

        /// <summary>
        /// Foreign keys are off while data is restored. On failure they are switched back on, any
        /// error from that is ignored, and throw; rethrows the original exception with its stack.
        /// </summary>
        public override void Restore(Stream inputStream)
        {
            InitializeIfNeeded();
            BackupFormat bf = PrepareBackupFormat(inputStream);
            BackupSet bck = new BackupSet(db, queryBuilder, metaBuilder, bf);
            try
            {
                DisableFKs();
                bck.Restore();
                EnableFKs();
            }
            catch
            {
                try
                {
                    EnableFKs();
                }
                catch
                {
                }
                throw;
            }
        }

        /// <summary>
        /// Backs up typeof(T) itself, without Expand, and writes the footer; no snapshot switch
        /// here.
        /// </summary>
        public override void Backup<T>(Stream outputStream)
        {
            InitializeIfNeeded();
            BackupFormat bf = PrepareBackupFormat(outputStream);
            BackupSet bck = new BackupSet(db, queryBuilder, metaBuilder, bf);
            bck.Backup(typeof(T));
            bf.WriteFooter(new BackupFooter());
        }

        /// <summary>
        /// Backs up the given types in order as passed, without expansion or removal of duplicates.
        /// </summary>
        public override void Backup(Stream outputStream, params Type[] types)
        {
            InitializeIfNeeded();
            BackupFormat bf = PrepareBackupFormat(outputStream);
            BackupSet bck = new BackupSet(db, queryBuilder, metaBuilder, bf);
            foreach (Type t in types)
                bck.Backup(t);
            bf.WriteFooter(new BackupFooter());
        }
        #endregion

        /// <summary>
        /// Builds a query object over the metadata of the expanded type, sharing this service's
        /// builder and the service itself.
        /// </summary>
        public override IQuery<TBase> Query<TBase>()
        {
            InitializeIfNeeded();
            return new Query.Query<TBase, TBase, TBase>(metaBuilder.Build(Expand<TBase>()), queryBuilder, this);
        }
    }
}
