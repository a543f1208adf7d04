/*
 * Holds the database-neutral part of the persistence service. Queries and writes stay abstract,
 * while this part adds convenience overloads, record creation, command parameter filling, table
 * filling and schema creation. All instances share one static MetaBuilder, the list of registered
 * types and the set of types whose structure already exists. Short overloads supply defaults (a
 * limit of -1, a null order, a null progress counter) and forward to the abstract members.
 * Register must be called for a record type before CreateStructure can create its table, indices
 * and foreign keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Dorvetec.ServiceProvider;
using System.Data;
using System.Data.Common;
using System.Threading;

namespace Dorvetec.Persistence
{
    public abstract partial class PersistenceService : ServiceBase, IPersistence
    {
        /// <summary>
        /// Shared by every instance; the first constructor call creates it, and it builds the Meta
        /// describing a type's table and fields.
        /// </summary>
        internal static MetaBuilder metaBuilder;
        /// <summary>
        /// Record types added by Register, in registration order; Tables returns a copy of it.
        /// </summary>
        internal static List<Type> types = new List<Type>();
        /// <summary>
        /// Used as a set: keys are types whose tables, indices and keys were created, and values
        /// are only ever null here.
        /// </summary>
        internal static Dictionary<Type,object> createdTypes = new Dictionary<Type,object>();
        protected IDB db;

        public PersistenceService()
        {
            if (metaBuilder == null)
                metaBuilder = new MetaBuilder();
        }

        protected internal static Type Expand<T>()
        {
            return ServicesHelper.Expand<T>();
        }

        protected virtual void InitializeIfNeeded()
        {
        }

        /// <summary>
        /// Runs InitializeIfNeeded before handing out db, so a subclass override of that hook runs
        /// before the field is read.
        /// </summary>
        public IDB DB
        {
            get
            {
                InitializeIfNeeded();
                return db;
            }
        }

        public Type[] Tables { get { return types.ToArray(); } }

        public abstract Type GetTypeFor(Type type);

        protected internal abstract IRecord New(Type t);

        public abstract T GetById<T>(long id) where T : IRecord;

        public abstract T GetFirstBy<T>(string field, object value) where T : IRecord;

        public abstract T[] GetWhere<T>(int limit, string where, string[] order, params object[] args) where T : IRecord;

        public abstract T[] GetWhere<T>(int limit, System.Linq.Expressions.Expression<System.Linq.Expressions.Func<T, bool>> expression, params string[] order) where T : IRecord;

        public abstract T[] GetAll<T>(int limit, params string[] order) where T : IRecord;

        public abstract T[] GetBy<T>(int limit, string field, object value, params string[] order) where T : IRecord;

        public abstract T[] GetBy<T>(int limit, string field1, object value1, string field2, object value2, params string[] order) where T : IRecord;

        public abstract T[] GetBy<T>(int limit, string field1, object value1, string field2, object value2, string field3, object value3, params string[] order) where T : IRecord;

        public abstract IQuery<T> Query<T>() where T : IRecord;

        public abstract IAsyncEnumerable<T> AsyncGetWhere<T>(string where, params object[] args) where T : IRecord;

        public abstract IAsyncEnumerable<T> AsyncGetWhere<T>(System.Linq.Expressions.Expression<System.Linq.Expressions.Func<T, bool>> expression) where T : IRecord;

        public abstract IAsyncEnumerable<T> AsyncGetAll<T>() where T : IRecord;

        public abstract int Reload<T>(T record) where T : IRecord;

        public abstract int InsertBulk<T>(IEnumerable<T> records) where T : IRecord;

        public abstract int Insert<T>(IEnumerable<T> records, IProgressCounter ipc) where T : IRecord;

        public abstract int Update<T>(IEnumerable<T> records, IProgressCounter ipc) where T : IRecord;

        public abstract int UpdateById<T>(long id, string field1, object value1) where T : IRecord;

        public abstract int UpdateById<T>(long id, string field1, object value1, string field2, object value2) where T : IRecord;

        public abstract int UpdateById<T>(long id, string field1, object value1, string field2, object value2, string field3, object value3) where T : IRecord;

        public abstract int UpdateWhere<T>(string where, string set, params object[] args) where T : IRecord;

        public abstract void Lock<T>(T record) where T : IRecord;

        public abstract int Delete<T>() where T : IRecord;

        public abstract int Delete<T>(IEnumerable<T> records, IProgressCounter ipc) where T : IRecord;

        public abstract int DeleteBy<T>(string field, object value) where T : IRecord;

        public abstract int DeleteBy<T>(string field1, object value1, string field2, object value2) where T : IRecord;

        public abstract int DeleteBy<T>(string field1, object value1, string field2, object value2, string field3, object value3) where T : IRecord;

        public abstract int DeleteById<T>(long id) where T : IRecord;

        public abstract void RegisterDDL(string ddl);

        public abstract void DisableFKs();

        public abstract void EnableFKs();

        public abstract void Backup(Stream outputStream);

        public abstract void Restore(Stream inputStream);

        public abstract void Backup<T>(Stream outputStream) where T : IRecord;

        public abstract void Backup(Stream outputStream, params Type[] types);

        /// <summary>
        /// Records not implementing IBusinessPermissions are always allowed; others answer through
        /// IsWritable for writes and IsVisible for reads.
        /// </summary>
        internal static bool CheckBusinessPermission(object record, bool write)
        {
            IBusinessPermissions permissions = record as IBusinessPermissions;

            if (permissions != null)
            {
                if (write)
                    return permissions.IsWritable;
                else
                    return permissions.IsVisible;
            }

            return true;
        }

        /// <summary>
        /// Returns the direct base of the runtime type, one level above the class actually
        /// instantiated; for an instance of a class derived from X this gives X.
        /// </summary>
        protected Type GetTypeFromRecord(IRecord record)
        {
            Type type = record.GetType();
            type = type.BaseType;
            return type;
        }

        /// <summary>
        /// Null entries and entries with a null OrderField sort before all others and compare equal
        /// to each other; the rest compare through OrderField.CompareTo. Values null, 2, 1 sort as
        /// null, 1, 2.
        /// </summary>
        private static int DefaultOrderComparerImpl(IDefaultOrder x, IDefaultOrder y)
        {
            if (x == null || x.OrderField == null)
            {
                if (y == null || y.OrderField == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null || y.OrderField == null)
                {
                    return 1;
                }
                else
                {
                    return x.OrderField.CompareTo(y.OrderField);
                }
            }
        }

        class DefaultOrderComparer : IComparer
        {
            #region IComparer Members

            /// <summary>
            /// Items that are not IDefaultOrder become null after the as-casts and so sort first.
            /// </summary>
            public int Compare(object x, object y)
            {
                IDefaultOrder _x = x as IDefaultOrder;
                IDefaultOrder _y = y as IDefaultOrder;

                return DefaultOrderComparerImpl(_x, _y);
            }

            #endregion
        }

        /// <summary>
        /// Only the first element is tested for IDefaultOrder, and an empty array returns before
        /// that index is read. Array.Sort is not stable, so records with equal OrderField values
        /// may change places.
        /// </summary>
        protected internal void ApplySort<T>(T[] array)
        {
            if (array.Length == 0)
                return;

            if (!(array[0] is IDefaultOrder))
                return;

            Array.Sort(array, new DefaultOrderComparer());
        }

        #region GetAllAsCache
        /// <summary>
        /// Builds a dictionary keyed by ID from an unlimited GetAll; if two records share an ID,
        /// the one read last is kept.
        /// </summary>
        public IDictionary<long, T> GetAllAsCache<T>() where T : IRecord
        {
            IDictionary<long, T> dic = new Dictionary<long, T>();

            T[] all = GetAll<T>();

            foreach (T it in all)
                dic[it.ID] = it;

            return dic;
        }
        #endregion

        #region GetAll()
        /// <summary>
        /// A limit of -1 is what every limitless overload here passes on.
        /// </summary>
        public virtual T[] GetAll<T>() where T : IRecord
        {
            return GetAll<T>(-1);
        }
        #endregion

        #region GetAll(int limit)
        /// <summary>
        /// The null becomes the order array itself, so no ordering is requested.
        /// </summary>
        public virtual T[] GetAll<T>(int limit) where T : IRecord
        {
            return GetAll<T>(limit, null);
        }
        #endregion

        #region GetWhere(string where, params object[] args)
        public T[] GetWhere<T>(string where, params object[] args) where T : IRecord
        {
            return GetWhere<T>(-1, where, args);
        }
        #endregion

        #region GetWhere(int limit, string where, params object[] args)
        /// <summary>
        /// The null goes to the string[] order parameter, and args stays the parameter array.
        /// </summary>
        public T[] GetWhere<T>(int limit, string where, params object[] args) where T : IRecord
        {
            return GetWhere<T>(limit, where, null, args);
        }
        #endregion

		#region GetWhere<T>(Expression<Func<T, bool>> expression)
		public T[] GetWhere<T>(System.Linq.Expressions.Expression<System.Linq.Expressions.Func<T, bool>> expression) where T : IRecord
		{
			return GetWhere<T>(-1, expression);
		}
		#endregion

		#region GetWhere<T>(int limit, Expression<Func<T, bool>> expression)
		public T[] GetWhere<T>(int limit, System.Linq.Expressions.Expression<System.Linq.Expressions.Func<T, bool>> expression) where T : IRecord
		{
			return GetWhere<T>(limit, expression, null);
		}
		#endregion

        #region GetBy(string field, object value)
        public T[] GetBy<T>(string field, object value) where T : IRecord
        {
            return GetBy<T>(-1, field, value);
        }
        #endregion

        #region GetBy(int limit, string field, object value)
        public T[] GetBy<T>(int limit, string field, object value) where T : IRecord
        {
            return GetBy<T>(limit, field, value, null);
        }
        #endregion

		#region GetBy<T>(string field1, object value1, string field2, object value2)
		public T[] GetBy<T>(string field1, object value1, string field2, object value2) where T : IRecord
		{
			return GetBy<T>(-1, field1, value1, field2, value2);
		}
		#endregion

		#region GetBy<T>(int limit, string field1, object value1, string field2, object value2)
		public T[] GetBy<T>(int limit, string field1, object value1, string field2, object value2) where T : IRecord
		{
			return GetBy<T>(limit, field1, value1, field2, value2, null);
		}
		#endregion

		#region GetBy<T>(string field1, object value1, string field2, object value2, string field3, object value3)
		public T[] GetBy<T>(string field1, object value1, string field2, object value2, string field3, object value3) where T : IRecord
		{
			return GetBy<T>(-1, field1, value1, field2, value2, field3, value3);
		}
		#endregion

		#region GetBy<T>(int limit, string field1, object value1, string field2, object value2, string field3, object value3)
		public T[] GetBy<T>(int limit, string field1, object value1, string field2, object value2, string field3, object value3) where T : IRecord
		{
			return GetBy<T>(limit, field1, value1, field2, value2, field3, value3, null);
		}
		#endregion

        /// <summary>
        /// Creates a placeholder record that carries only the ID and has IsStub set. The cast
        /// throws InvalidCastException if New returns a type not derived from RecordBase.
        /// </summary>
        public T MakeID<T>(long id) where T : IRecord
        {
            T record = New<T>();
            record.ID = id;
            ((RecordBase)(object)record).IsStub = true;

            return record;
        }

		#region New<T>()
		/// <summary>
		/// GetTypeFor maps the requested type to the concrete type, and the non-generic New creates
		/// it. The cast back to T throws if the created object is not a T.
		/// </summary>
		public T New<T>() where T : IRecord
		{
			Type type = GetTypeFor(typeof(T));
			return (T)New(type);
		}
        #endregion

        /// <summary>
        /// Adds one command parameter per writable column of type, named @ plus the field's
        /// paramname. record.Transaction is cleared while the values are read and put back in the
        /// finally block, so it is restored even when a length error is thrown.
        /// </summary>
        protected void Fill(IDbCommand cmd, Type type, IRecord record)
        {
            InitializeIfNeeded();

            Meta meta = metaBuilder.Build(type);
            Transaction transaction = record.Transaction;

            record.Transaction = null;

            try
            {
                foreach (Field field in meta.fields)
                {
                    // ID, owned, read-only and overloaded fields get no parameter.
                    if (field.name == "ID")
                        continue;

                    if (field.owner != -1)
                        continue;

                    if (!field.writable)
                        continue;

					if (field.overloaded)
						continue;

                    object obj = record[field.paramname];
                    
                    if (obj != null)
                    {
                        // Reference-style lookups store the referenced record's ID instead of the
                        // object; an ID of 0 means the record was never saved and is written as
                        // null.
                        if (field.lookup == LookupMethod.References ||
                            field.lookup == LookupMethod.References0 ||
                            field.lookup == LookupMethod.ImportantReferences ||
                            field.lookup == LookupMethod.Owns ||
                            field.lookup == LookupMethod.Possess)
                        {
                            IRecord r = obj as IRecord;

                            if (r.ID == 0)
                                obj = null;
                            else
                                obj = r.ID;
                        }
                    }

                    // Strings longer than a positive length are either cut or rejected. With
                    // length 10, a 12-character value keeps its first 10 characters when trim is
                    // set; otherwise DBDataLengthError is thrown.
                    if (field.length > 0)
                    {
                        if (obj is string && ((string)obj).Length > field.length)
                        {
                            if (field.trim)
                                obj = ((string)obj).Substring(0, field.length);
                            else
                                throw new DBDataLengthError(cmd, field.name, field.length, (string)obj);
                        }
                    }

                    IDbDataParameter p = db.AddParameter(cmd, "@" + field.paramname, obj);
                    
                    // A null value carries no type, so byte[] columns get DbType.Binary set
                    // explicitly.
                    if (field.type == typeof(byte[]) && obj == null)
                        p.DbType = DbType.Binary;
                }
            }
            finally
            {
                record.Transaction = transaction;
            }
        }

        #region Insert(T)
        /// <summary>
        /// The single-record Insert, Update and Delete wrap the record in a one-item sequence. The
        /// IEnumerable overloads then pass a null progress counter to the abstract members.
        /// </summary>
        public int Insert<T>(T record) where T : IRecord
        {
           	return Insert(record.ToEnumerable());
		}
		#endregion

        #region Insert(params T[])
        public int Insert<T>(IEnumerable<T> records) where T : IRecord
        {
            return Insert(records, null);
        }
        #endregion

        #region Update(T)
        public int Update<T>(T record) where T : IRecord
        {
           	return Update(record.ToEnumerable());
		}
		#endregion

        #region Update(params T[])
        public int Update<T>(IEnumerable<T> records) where T : IRecord
        {
            return Update(records, null);
        }
        #endregion

        #region Delete(T)
        public int Delete<T>(T record) where T : IRecord
        {
           	return Delete(record.ToEnumerable());
		}
		#endregion

        #region Delete(params T[])
        public int Delete<T>(IEnumerable<T> records) where T : IRecord
        {
            return Delete<T>(records, null);
        }
		#endregion

		#region Fill<T>(RecordDataTable<T> tab, IEnumerable<T> rows)
		public void Fill<T>(RecordDataTable<T> tab, IEnumerable<T> rows) where T : IRecord
		{
			DorvetecTrace.Persistence.TraceInformation("Fill\t" + typeof(T).FullName);

			// A null rows leaves the table untouched.
			if (rows == null)
				return;

			// Only a T that is exactly RowBasedRecord takes this path. Its first row gives the
			// column structure, so an empty sequence returns with nothing filled, and FillOld
			// loads the rows.
			if (typeof(T) == typeof(RowBasedRecord))
			{
				T record = rows.FirstOrDefault();
				
				if (record == null)
					return;
				
				FillStructure(tab, record);
				FillOld(tab, rows);
				return;
			}

			// Other types take their structure from a fresh New<T>() instance, which also serves
			// as the template handed to FillerBuilder.
			T temp = New<T>();
			FillStructure(tab, temp);
			FillerBuilder<T>.Run(tab, rows, temp);
		}
		#endregion

		#region FillAll<T>(RecordDataTable<T> tab)
		public void FillAll<T>(RecordDataTable<T> tab) where T : IRecord
		{
			// In multi-thread mode the rows arrive through AsyncGetAll, and the using block
			// disposes the stream once Fill returns. Otherwise all rows are read at once with no
			// limit.
			if (DorvetecEnv.MultiThread)
			{
				InitializeIfNeeded();
				using (IAsyncEnumerable<T> rows = AsyncGetAll<T>())
				{
					Fill(tab, rows);
				}
			}
			else
			{
				FillAll(-1, tab);
			}
		}
		#endregion

		#region FillAll<T>(int limit, RecordDataTable<T> tab)
		public void FillAll<T>(int limit, RecordDataTable<T> tab) where T : IRecord
		{
			// The cast picks the overload that takes an order array, passing no ordering.
			FillAll(limit, tab, (string[])null);
		}
		#endregion

		#region FillAll<T>(int limit, RecordDataTable<T> tab, params string[] order)
		/// <summary>
		/// Preenche a tabela passada com os registros armazenados na Persistence.
		/// Método base para os outros métodos de preenchimento disponíveis.
		/// </summary>
		public void FillAll<T>(int limit, RecordDataTable<T> tab, params string[] order) where T : IRecord
		{
			InitializeIfNeeded();
			T[] rows = GetAll<T>(limit, order);
			Fill(tab, rows);
		}
		#endregion

        #region Register()
        /// <summary>
        /// Expand&lt;T&gt; resolves the type actually stored, which is what the shared list holds;
        /// PrepareType then builds its Meta at once.
        /// </summary>
        public void Register<T>() where T : IRecord
        {
            InitializeIfNeeded();
            Type type = Expand<T>();
            types.Add(type);
            PrepareType(type);
        }

        protected virtual void PrepareType(Type t)
        {
            metaBuilder.Build(t);
        }
        #endregion

        #region CreateStructure()
        /// <summary>
        /// Only types absent from createdTypes are handled, so calling again after more Register
        /// calls creates just the new ones. Every table is created before any index, and foreign
        /// keys come last, so all tables in the batch exist before constraints are added. Keys are
        /// skipped when the FK setting is false, which defaults to true. Types are marked as
        /// created only after all passes finish.
        /// </summary>
        public virtual void CreateStructure()
        {
            InitializeIfNeeded();
            List<Type> createdNow = new List<Type>();

            foreach (Type t in types)
            {
                if (!createdTypes.ContainsKey(t))
                    createdNow.Add(t);
            }

            foreach (Type t in createdNow)
                CreateTable(t);

            foreach (Type t in createdNow)
                CreateIndices(t);

            if (base.Configuration.GetBool("FK", true))
            {
                foreach (Type t in createdNow)
                {
                    CreateFKs(t);
                }
            }

            foreach (Type t in createdNow)
            {
                createdTypes[t] = null;
            }
        }

        protected abstract void CreateTable(Type t);

        protected abstract void CreateIndices(Type t);

        protected abstract void CreateFKs(Type t);
        #endregion

		#region GetFieldInfo<T>(string fieldname)
		public IFieldInfo GetFieldInfo<T>(string fieldname) where T : IRecord
		{
			return GetFieldInfo(typeof(T), fieldname);
		}
		#endregion

		#region GetFieldInfo(Type type, string fieldname)
		/// <summary>
		/// The type is expanded first, matching the types Register stores. Field names are compared
		/// ignoring case under the current culture; the first match is returned as IFieldInfo, or
		/// null when none matches.
		/// </summary>
		public IFieldInfo GetFieldInfo(Type type, string fieldname)
		{
			type = ServicesHelper.Expand(type);
			Meta meta = metaBuilder.Build(type);

			foreach (Field field in meta.fields)
			{
                if (string.Equals(field.name, fieldname, StringComparison.CurrentCultureIgnoreCase))
                    return field;
			}

			return null;
		}
		#endregion
	}
}
