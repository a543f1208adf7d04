/*
 * Turns record types into SQL text for several database engines. Get picks a concrete subclass for
 * the engine, and that subclass supplies the engine-specific pieces through the abstract Build
 * methods. For each record type, the data statements are built together once by DoBuildAll and
 * cached per subclass. Schema scripts are rebuilt from Meta on every call and passed through
 * GroupQueries. Helpers resolve property or column names to Field entries to build SET lists,
 * WHERE conditions and ORDER BY clauses.
 */
using System;
using System.Collections.Generic;

namespace Dorvetec.Persistence
{
	using Dorvetec.ServiceProvider;
    using System.Text;

    internal abstract class QueryBuilder
    {
        // Query keywords 
        internal
        const string SCALAR = "$SCALAR";

        // Generates queries meta from meta
        protected MetaBuilder metaBuilder;

        /// <summary>
        /// Cache of built queries per record type, taken from engineCaches in the constructor and
        /// also used as the lock for BuildAsync. Entries are keyed by record type alone, so a
        /// builder reuses results that another instance of the same subclass built.
        /// </summary>
        private Dictionary<Type, Task<Queries>> queryCache;

        /// <summary>
        /// Keyed by the concrete builder class (GetType()), so every SQLQueryBuilder instance gets
        /// the same inner dictionary, separate from that of every other engine.
        /// </summary>
        private static readonly Dictionary<Type, Dictionary<Type, Task<Queries>>> engineCaches = new Dictionary<Type, Dictionary<Type, Task<Queries>>>();

        protected abstract string BuildSelect(Meta meta);
        protected abstract string BuildSelectFill(Meta meta);
        protected abstract string BuildJoin(Meta meta);
        protected abstract string BuildSelectNoLookup(Meta meta);
        protected abstract string BuildInsert(Meta meta);
        protected abstract string BuildInsertBulk(Meta meta);																						 
        protected abstract string BuildInsertBulkStart(Meta meta);
        protected abstract string BuildInsertBulkEnd(Meta meta);
        protected abstract string BuildInsertXml(Meta meta);                                   
        protected abstract string BuildUpdate(Meta meta);
        protected abstract string BuildUpdatePlaceholder(Meta meta);
        protected abstract string BuildDelete(Meta meta);
        protected abstract string BuildLock(Meta meta);
        protected abstract string BuildIdCondition(Meta meta);
        public abstract string Escape(string ident);
        
        protected abstract string[] BuildCreateTable(Meta meta);
        protected abstract string[] BuildCreateView(Meta meta);
        protected abstract string[] BuildCreateIndices(Meta meta);
        protected abstract string[] BuildCreateFKs(Meta meta);
        protected abstract string[] BuildEnableFKs(Meta meta);
        protected abstract string[] BuildDisableFKs(Meta meta);
        protected abstract string BuildIdentitySelect(Meta meta);

        public QueryBuilder(MetaBuilder metaBuilder)
        {
            this.metaBuilder = metaBuilder;
            // The static dictionary is locked so two builders constructed at once cannot both
            // create an inner cache for the same class and lose one of them.
            lock (engineCaches)
            {
                if (!engineCaches.TryGetValue(GetType(), out queryCache))
                    engineCaches[GetType()] = queryCache = new Dictionary<Type, Task<Queries>>();
            }
        }

        /// <summary>
        /// Maps the engine enum to its builder class. Any syntax value not listed throws
        /// ArgumentOutOfRangeException, so adding an engine needs a branch here.
        /// </summary>
        public static QueryBuilder Get(DBSyntax syntax, MetaBuilder metaBuilder)
        {
            if (syntax == DBSyntax.MSSQL)
                return new SQLQueryBuilder(metaBuilder);
            else if (syntax == DBSyntax.Access)
                return new AccessQueryBuilder(metaBuilder);
            else if (syntax == DBSyntax.SQLCE)
                return new SQLCEQueryBuilder(metaBuilder);
            else if (syntax == DBSyntax.Oracle)
                return new OracleQueryBuilder(metaBuilder);
            else if (syntax == DBSyntax.Firebird)
                return new FirebirdQueryBuilder(metaBuilder);
            else if (syntax == DBSyntax.SQLite)
                return new SQLiteQueryBuilder(metaBuilder);
            else if(syntax == DBSyntax.PGSQL)
                return new PGSQLQueryBuilder(metaBuilder);
            throw new ArgumentOutOfRangeException("Składnia " + syntax + " nie jest obsługiwana");
        }

        /// <summary>
        /// Default parameter prefix used by BuildSet and BuildCondition; engines with another bind
        /// syntax override it.
        /// </summary>
        public virtual string GetBindChar()
        {
            return "@";
        }

        /// <summary>
        /// Default string concatenation operator; virtual for engines that use a different one.
        /// </summary>
        public virtual string GetConcat()
        {
            return "+";
        }

        /// <summary>
        /// A limit of zero or below returns the query untouched, as does any query not starting
        /// with SELECT (case-insensitive). Otherwise the first seven characters are replaced with
        /// "SELECT TOP " plus the limit. Engines without TOP must override this.
        /// </summary>
        public virtual string ApplyLimit(String query, int limit)
        {
            if (limit <= 0) return query; // no limit

            if(query.StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase))
            {
                return "SELECT TOP " + limit + query.Substring(7);
            }

            return query;
        }

        public virtual string BuildSubquery(Field field)
        {
            // field.subquery is a format string whose {0} receives the field's table alias.
            string subquery = String.Format(field.subquery,field.dbtablealias);
            if (!field.subqueryrecord) return subquery;
            // subquery that yields record
            Meta meta = metaBuilder.Build(field.type.GetElementType());
            string query = this.BuildSelect(meta);
            query = query + " WHERE " + subquery;
            return query;
        }

        public Queries Build(Type type)
        {
			// Blocks on the task's Result, so every synchronous accessor below waits until the
			// type's queries exist.
			return BuildAsync(type).Result;
        }
		public Task<Queries> BuildAsync(Type type){
			// The lock makes the check and the insert into the shared cache happen as one step, so
			// each type is built only once per engine. Each engine class has its own cache, shared
			// by all its builders and locked as a whole.
			lock (queryCache) {
				if (!queryCache.ContainsKey (type)) {
					queryCache [type] = Parallel.DoSynchronous<Type, Queries> (DoBuildAll, type).Join();
				}
				return queryCache [type];
			}
		}

		Queries DoBuildAll (Type type)
		{
			// Meta is built once and shared by every abstract builder call, so all statements in
			// one Queries object describe the same field layout.
			var meta = metaBuilder.Build (type);

			return new Queries () {
				select = BuildSelect (meta),
				selectfill = BuildSelectFill (meta),
				selectnolookup = BuildSelectNoLookup (meta),
				insert = BuildInsert (meta),
				identity = BuildIdentitySelect (meta),
				insertbulk = BuildInsertBulk (meta),
				insertbulkstart = BuildInsertBulkStart (meta),
				insertbulkend = BuildInsertBulkEnd (meta),
				insertxml = BuildInsertXml(meta),
				update = BuildUpdate (meta),
				updateplaceholder = BuildUpdatePlaceholder (meta),
				delete = BuildDelete (meta),
				_lock = BuildLock (meta),
				idcond = BuildIdCondition (meta),
				join = BuildJoin(meta)
			};
		}

        public string BuildSelect(Type type, int limit)
        {
            // Only select and selectfill go through ApplyLimit; the cached text itself is never
            // modified.
            Queries query = this.Build(type);
            return ApplyLimit(query.select, limit);
        }

        public string BuildJoin(Type type)
        {
            Queries query = this.Build(type);
            return query.join;
        }

        public string BuildSelectFill(Type type, int limit)
        {
            Queries query = this.Build(type);
            return ApplyLimit(query.selectfill, limit);
        }

        public string BuildSelectNoLookup(Type type)
        {
            Queries query = this.Build(type);
            return query.selectnolookup;
        }

        public string BuildInsert(Type type)
        {
            Queries query = this.Build(type);
            return query.insert;
        }

        public string BuildIdentitySelect(Type type)
        {
            Queries query = this.Build(type);
            return query.identity;
        }

        public string BuildInsertBulk(Type type)
        {
            Queries query = this.Build(type);
            return query.insertbulk;
        }

        public string BuildInsertBulkStart(Type type)
        {
            Queries query = this.Build(type);
            return query.insertbulkstart;
        }
        public string BuildInsertBulkEnd(Type type)
        {
            Queries query = this.Build(type);
            return query.insertbulkend;
        }

        public string BuildInsertXml(Type type)
        {
            Queries query = this.Build(type);
            return query.insertxml;
        }

        public string BuildUpdate(Type type)
        {
            Queries query = this.Build(type);
            return query.update;
        }
        public string BuildUpdatePlaceholder(Type type)
        {
            Queries query = this.Build(type);
            return query.updateplaceholder;
        }
        public string BuildDelete(Type type)
        {
            Queries query = this.Build(type);
            return query.delete;
        }
        public string BuildLock(Type type)
        {
            Queries query = this.Build(type);
            return query._lock;
        }
        public string BuildIdCondition(Type type)
        {
            Queries query = this.Build(type);
            return query.idcond;
        }

        public string BuildSet<T>(string field1, string parname1) where T:IRecord
        {
            // The name may be a property name or a column name; GetDBField resolves it, and the
            // escaped column name is used in the assignment.
            var F = GetDBField<T>(field1);
            field1 = F.dbname;
            return Escape(field1) + "=" + this.GetBindChar() + parname1;
        }

        public string BuildSet<T>(string field1, string parname1, string field2, string parname2) where T:IRecord
        {
            // The two- and three-pair overloads join single assignments with ", " and check each
            // field separately, so any unknown name throws ArgumentException.
            return BuildSet<T>(field1, parname1) + ", " + BuildSet<T>(field2, parname2);
        }

        public string BuildSet<T>(string field1, string parname1, string field2, string parname2, string field3, string parname3) where T:IRecord
        {
            return BuildSet<T>(field1, parname1) + ", " + BuildSet<T>(field2, parname2) + ", " + BuildSet<T>(field3, parname3);
        }

        public string BuildCondition<T>(Boolean prefix, string field1, string parname1, object value1) where T:IRecord
        {
            var F = GetDBField<T>(field1);
            field1 = F.dbname;
            // With prefix set, the column is qualified by the field's table alias, e.g. alias "t"
            // gives "t.<escaped column>".
            var C = prefix ? F.dbtablealias + "." : "";
            // A null or DBNull value yields IS NULL and ignores parname1, because "= @p" with a
            // null parameter would match no rows. Callers must then skip binding that parameter.
            if (value1 == null || value1 is DBNull)
                return C + Escape(field1) + " IS NULL";
            return C + Escape(field1) + "=" + this.GetBindChar() + parname1;
        }

        public string BuildCondition<T>(Boolean prefix, string field1, string parname1, object value1, string field2, string parname2, object value2) where T:IRecord
        {
            // Conditions are joined with a newline and AND; each value decides on its own whether
            // its field uses IS NULL.
            return BuildCondition<T>(prefix,field1, parname1, value1) + "\n  AND " + BuildCondition<T>(prefix,field2, parname2, value2);
        }

        public string BuildCondition<T>(Boolean prefix, string field1, string parname1, object value1, string field2, string parname2, object value2, string field3, string parname3, object value3) where T:IRecord
        {
            return BuildCondition<T>(prefix, field1, parname1, value1) + "\n  AND " + BuildCondition<T>(prefix, field2, parname2, value2) + "\n  AND " + BuildCondition<T>(prefix,field3, parname3, value3);
        }

        /// <summary>
        /// The base implementation returns the statements as they are; subclasses can override it
        /// to merge or split the schema statements for their engine.
        /// </summary>
        protected virtual string[] GroupQueries(string[] queries)
        {
            return queries;
        }

        // schema
        public string[] BuildCreateTable(Type type)
        {
            Meta meta = metaBuilder.Build(type);
            
            // Foreign tables produce no DDL at all; the empty array also bypasses GroupQueries.
            if (meta.foreign)
                return new string[] {}; //  foreign table

            // A type with either a view query or a view type is created as a view instead of a
            // table.
            if(meta.viewquery != null || meta.viewtype != null)
                return GroupQueries(this.BuildCreateView(meta));

            return GroupQueries(this.BuildCreateTable(meta));
        }

        public string[] BuildCreateIndices(Type type)
        {
            Meta meta = metaBuilder.Build(type);

            if (meta.foreign)
                return new string[] { }; //  foreign table

            return GroupQueries(this.BuildCreateIndices(meta));
        }

        public string[] BuildCreateFKs(Type type)
        {
            Meta meta = metaBuilder.Build(type);

            if (meta.foreign)
                return new string[] { }; //  foreign table

			return GroupQueries(this.BuildCreateFKs(meta));
        }

		/// <summary>
		/// Unlike the create methods, enabling and disabling keys does not check meta.foreign, so
		/// it builds statements for foreign tables too.
		/// </summary>
		public string[] BuildEnableFKs(Type type)
		{
            Meta meta = metaBuilder.Build(type);

            return GroupQueries(this.BuildEnableFKs(meta));
		}

        public string[] BuildDisableFKs(Type type)
        {
            Meta meta = metaBuilder.Build(type);

            return GroupQueries(this.BuildDisableFKs(meta));
        }

        public virtual string BuildOrderBy<T>(String[] fields)
        {
            // Null or empty input returns an empty string, so callers can append the result
            // unconditionally.
            if (fields == null || fields.Length == 0) return "";
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.Append(" ORDER BY ");
            Boolean first = true;
            foreach (string field in fields)
            {
                String F = field;
                // The DESC flag is taken before stripping, so "Name desc" becomes "Name" plus a
                // trailing " DESC". An " ASC" suffix is dropped, since ascending is the default.
                Boolean desc = F.ToUpper().EndsWith(" DESC");
                if (F.ToUpper().EndsWith(" DESC"))
                    F = F.Substring(0, F.Length - 5);
                if (F.ToUpper().EndsWith(" ASC"))
                    F = F.Substring(0, F.Length - 4);
                if (first)
                    first = false;
                else
                    sb.Append(", ");
                // Anything with a parenthesis is treated as an expression and passed through as
                // written; plain names are resolved to column names and are not escaped here.
                if(!F.Contains("(") && !F.Contains(")")) {
					F = this.GetDBFieldName<T>(F);
                }
                sb.Append(F);
                if (desc)
                    sb.Append(" DESC");
            }
            return sb.ToString();
        }
		protected string GetDBFieldName<T>(string fieldname) {
			// Meta is built from PersistenceService.Expand<T>() rather than T itself, so lookups
			// use the type that Expand returns.
			Meta meta = this.metaBuilder.Build (PersistenceService.Expand<T> ());
			return this.GetDBFieldName (meta, fieldname);
		}
		protected Field GetDBField<T>(string fieldname) {
			Meta meta = this.metaBuilder.Build (PersistenceService.Expand<T> ());
			return this.GetDBField (meta, fieldname);
		}
        protected string GetDBFieldName(Meta meta, String fieldname)
        {
			Field field = GetDBField (meta, fieldname);
			// When the column name matches the input ignoring case, the caller's spelling is kept;
			// otherwise the column name replaces a property name.
			if (String.Equals(field.dbname, fieldname, StringComparison.CurrentCultureIgnoreCase)) return fieldname;
			return field.dbname;
        }

        protected Field GetDBField(Meta meta, String fieldname)
        {
            // Column names are searched before property names, so a property whose name equals
            // another field's column name resolves to that other field.
            foreach (Field field in meta.fields)
                if (String.Equals(field.dbname, fieldname, StringComparison.CurrentCultureIgnoreCase))
                    return field;
            foreach (Field field in meta.fields)
                if (String.Equals(field.name, fieldname, StringComparison.CurrentCultureIgnoreCase))
                    return field;
            // No match on either name throws ArgumentException with the requested name in the
            // message.
            throw new ArgumentException("Nie znaleziono pola: " + fieldname);
        }

        public virtual string BuildTruncate(Type type)
        {
            // By default truncation reuses the cached DELETE statement; engines override this to
            // use a native truncate.
            return this.BuildDelete(type);
        }

    }
}
