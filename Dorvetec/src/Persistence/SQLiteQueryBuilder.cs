using System;
using System.Text;

namespace Dorvetec.Persistence
{
    class SQLiteQueryBuilder : ANSIQueryBuilder
    {
        protected override string TypeINT { get { return "INTEGER"; } }
        protected override string TypeLONG { get { return "INTEGER"; } }
        protected override string TypeTIMESTAMP { get { return "TEXT"; } }
        protected override string TypeLongTEXT { get { return "TEXT"; } }
        protected override string TypeMaxTEXT { get { return "TEXT"; } }
        protected override string TypeTEXT { get { return "TEXT"; } }
        protected override string TypeFLOAT { get { return "REAL"; } }
        protected override string TypeDOUBLE { get { return "REAL"; } }
        protected override string TypeDECIMAL { get { return "REAL"; } }
        protected override string TypeBOOL { get { return "INTEGER"; } }
        protected override string TypeCHAR { get { return "TEXT"; } }
        protected override string TypeMaxBLOB { get { return "BLOB"; } }
        protected override string TypeBLOB { get { return "BLOB"; } }
        
        public SQLiteQueryBuilder(MetaBuilder metaBuilder)
            : base(metaBuilder)
        { }

        /// <summary>
        /// Top-level queries are returned unchanged, whatever the limit.
        /// </summary>
        public override string ApplyLimit(string query, int limit)
        {
            return query;
        }

        /// <summary>
        /// Replaces the given expr text with plain SELECT and appends "LIMIT limit" to the end of
        /// the subquery.
        /// </summary>
        protected override string ReplaceLimit(string subquery, string expr, string limit)
        {
            subquery = subquery.Replace(expr, "SELECT");
            subquery = subquery + " LIMIT " + limit;
            return subquery;
        }

        /// <summary>
        /// Empties the table with DELETE FROM, built from the type's dbtable.
        /// </summary>
        public override string BuildTruncate(Type type)
        {
            Meta meta = metaBuilder.Build(type);

            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM ");
            sb.Append(meta.dbtable);
            return sb.ToString();
        }

        protected override string BuildIdentitySelect(Meta meta)
        {
            return "SELECT last_insert_rowid() AS ID";
        }

        /// <summary>
        /// Sets the first non-ID field that has a dbname to itself, so matched rows are written
        /// without changing them; for fields ID and Name the result is "UPDATE T SET Name=Name
        /// WHERE {0}".
        /// </summary>
        protected override string BuildLock(Meta meta)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE " + meta.dbtable);
            sb.Append(" SET ");
            for (int a = 0; a < meta.fields.Length; a++)
            {
                if (String.Equals(meta.fields[a].name, "ID", StringComparison.CurrentCultureIgnoreCase)) continue;
                if (string.IsNullOrEmpty(meta.fields[a].dbname)) continue;
                sb.Append(meta.fields[a].dbname);
                sb.Append("=");
                sb.Append(meta.fields[a].dbname);
                break;
            }
            sb.Append(" WHERE {0}");
            return sb.ToString();
        }

        /// <summary>
        /// The ID column gets PRIMARY KEY, and BuildIdentitySelect reads the new key through
        /// last_insert_rowid.
        /// </summary>
        protected override void AppendIDColumnDef(Meta meta, Field field, StringBuilder sb)
        {
            sb.Append(" PRIMARY KEY");
        }

        protected override string[] BuildCreateIndices(Meta meta)
        {
            return new string[0];
        }

        protected override string[] BuildCreateFKs(Meta meta)
        {
            return new string[] { };
        }

        protected override string[] BuildEnableFKs(Meta meta)
        {
            return new string[] { };
        }

        protected override string[] BuildDisableFKs(Meta meta)
        {
            return new string[] { "rollback", "pragma foreign_keys = 0", "begin" };
        }

    }
}
