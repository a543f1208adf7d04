/*
 * Adapts the ANSI query builder to a dialect that has TOP, OUTER APPLY and identity columns. Each
 * subquery field is tied to its dbidx: AppendSelectField selects SQ{dbidx}.VAL, and
 * AppendSelectFooter adds the matching OUTER APPLY aliased SQ{dbidx}. Limits become SELECT TOP,
 * truncation becomes DELETE, and index INCLUDE columns are merged into the key columns.
 */
using System;
using System.Text;

namespace Dorvetec.Persistence {
    internal class SQLCEQueryBuilder : ANSIQueryBuilder {
        #region Type Mapping region

        /// <summary>
        /// Long text and max text both map to NTEXT, both binary types map to IMAGE, and booleans
        /// map to TINYINT. The {0} and {1} slots are format placeholders that the caller fills.
        /// </summary>
        protected override String TypeLONG { get { return "BIGINT"; } }

        protected override String TypeTIMESTAMP { get { return "DATETIME"; } }

        protected override String TypeLongTEXT { get { return "NTEXT"; } }

        protected override String TypeMaxTEXT { get { return "NTEXT"; } }

        protected override String TypeTEXT { get { return "NVARCHAR({0})"; } }

        protected override String TypeDECIMAL { get { return "DECIMAL({0}, {1})"; } }

        protected override String TypeBOOL { get { return "TINYINT"; } }

        protected override String TypeCHAR { get { return "CHAR"; } }

        protected override String TypeMaxBLOB { get { return "IMAGE"; } }

        protected override String TypeBLOB { get { return "IMAGE"; } }

        #endregion

        public SQLCEQueryBuilder(MetaBuilder metaBuilder) : base(metaBuilder) { }

        protected override void AppendSelectFooter(Meta meta, StringBuilder sb) {
            foreach (Field field in meta.fields) {
                if(field.subquery == null)
                    continue;
                sb.Append("\nOUTER APPLY (");
                String sq = BuildSubquery(field);
                // Inserts " VAL" before the first " FROM", matched without regard to case, so the
                // selected value gets the alias VAL. For example, "SELECT MAX(x) FROM t" becomes
                // "SELECT MAX(x) VAL FROM t". With no match, the text is kept as it is.
                int i = sq.IndexOf(" FROM", StringComparison.InvariantCultureIgnoreCase);
                if (i > 0) {
                    sq = sq.Substring(0, i) + " VAL" + sq.Substring(i);
                }
                sb.Append(sq);
                sb.Append(") SQ");
                sb.AppendLine(field.dbidx.ToString());
            }
        }

        protected override void AppendSelectField(Meta meta, Field field, StringBuilder sb) {
            if (field.subquery == null) {
                base.AppendSelectField(meta, field, sb);
            } else {
                sb.Append("SQ");
                sb.Append(field.dbidx);
                sb.Append(".VAL");
            }
        }

        protected override String BuildInsertBulkStart(Meta meta) {
            // Identity insert lets a bulk insert supply explicit ID values; BuildInsertBulkEnd
            // turns it off again for the same table.
            return "SET IDENTITY_INSERT " + meta.dbtable + " ON";
        }

        protected override String BuildInsertBulkEnd(Meta meta) {
            return "SET IDENTITY_INSERT " + meta.dbtable + " OFF";
        }

        protected override String BuildIdentitySelect(Meta meta) {
            return "SELECT @@IDENTITY AS ID";
        }

        public override String BuildTruncate(Type type) {
            Meta meta = metaBuilder.Build(type);
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM ");
            sb.Append(meta.dbtable);
            return sb.ToString();
        }

        public override String ApplyLimit(String query, int limit) {
            if (limit <= 0)
                return query;
            if (query.StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase)) {
                // Substring(7) drops "SELECT ", so "SELECT a FROM t" with limit 5 becomes "SELECT
                // TOP (5)a FROM t". A zero or negative limit, or a query that does not start with
                // SELECT, is returned unchanged.
                return "SELECT TOP (" + limit + ")" + query.Substring(7);
            }
            return query;
        }

        protected override String ReplaceLimit(String subquery, String expr, String limit) {
            // Replaces every occurrence of expr, not just the first one.
            return subquery.Replace(expr, "SELECT TOP (" + limit + ")");
        }

        protected override void AppendCreateIndexHeader(Meta meta, Index index, StringBuilder sb) {
            // Changes the passed index itself: fields [a] with include [b, c] become fields [a, b,
            // c] and include null before the base writes the header.
            if (index.include != null && index.include.Length > 0) {// convert INCLUDE INDEX to regular columns
                String[] fields = new String[index.fields.Length + index.include.Length];
                Array.Copy(index.fields, fields, index.fields.Length);
                Array.Copy(index.include, 0, fields, index.fields.Length, index.include.Length);
                index.fields = fields;
                index.include = null;
            }
            base.AppendCreateIndexHeader(meta, index, sb);
        }

        protected override void AppendIDColumnDef(Meta meta, Field field, StringBuilder sb) {
            // Makes ID the primary key, numbered from 1 in steps of 1, under a constraint named
            // after the table.
            sb.Append(" CONSTRAINT PK_" + meta.dbtable + "_ID PRIMARY KEY IDENTITY(1,1)");
        }
    }
}
