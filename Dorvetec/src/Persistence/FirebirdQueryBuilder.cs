/*
 * FirebirdQueryBuilder adapts the ANSI query builder to Firebird. It maps column types to Firebird
 * names, turns TOP and limit syntax into SELECT FIRST, and returns a new row's ID through a
 * RETURNING clause on insert. Identifiers go out unquoted. Each table that has an ID field gets a
 * generator and a before-insert trigger that fill in IDs.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Dorvetec.Persistence
{
    class FirebirdQueryBuilder : ANSIQueryBuilder
    {
        protected override string TypeINT { get { return "INTEGER"; } }
        protected override string TypeLONG { get { return "BIGINT"; } }
        protected override string TypeTIMESTAMP { get { return "TIMESTAMP"; } }
        protected override string TypeLongTEXT { get { return "TEXT"; } }
        protected override string TypeMaxTEXT { get { return "TEXT"; } }
        protected override string TypeTEXT { get { return "VARCHAR({0})"; } }
        protected override string TypeFLOAT { get { return "FLOAT"; } }
        protected override string TypeDOUBLE { get { return "DOUBLE PRECISION"; } }
        protected override string TypeDECIMAL { get { return "DECIMAL({0}, {1})"; } }
        protected override string TypeBOOL { get { return "TINYINT"; } }
        protected override string TypeCHAR { get { return "CHAR"; } }
        protected override string TypeMaxBLOB { get { return "BLOB"; } }
        protected override string TypeBLOB { get { return "BLOB"; } }
        protected override int LongTEXTLength { get { return 255; } }

        public FirebirdQueryBuilder(MetaBuilder metaBuilder)
            : base(metaBuilder)
        { }

        /// <summary>
        /// Swaps the leading SELECT for SELECT FIRST n; for example, limit 10 turns "SELECT a FROM
        /// t" into "SELECT FIRST 10 a FROM t", because Substring(6) keeps the leading space. A
        /// non-positive limit, or a query not starting with SELECT, is returned unchanged.
        /// </summary>
        public override string ApplyLimit(string query, int limit)
        {
            if (limit > 0 && query.StartsWith("SELECT", System.StringComparison.CurrentCultureIgnoreCase))
            {
                return "SELECT FIRST " + limit + query.Substring(6);
            }
            return query;
        }

        public override string BuildSubquery(Field field)
        {
            string subquery = base.BuildSubquery(field);
            subquery = subquery.Replace("SELECT TOP ", "SELECT FIRST ");
            return subquery;
        }

        protected override string BuildInsert(Meta meta)
        {
            return BuildInsert(meta, meta.manualId);
        }

        /// <summary>
        /// Bulk inserts pass true where the single-row insert passes meta.manualId.
        /// </summary>
        protected override string BuildInsertBulk(Meta meta)
        {
            return BuildInsert(meta, true);
        }

        /// <summary>
        /// Appends RETURNING for the first own field named ID only, so the insert statement itself
        /// yields the new ID value.
        /// </summary>
        protected override void AppendInsertFooter(Meta meta, StringBuilder sb)
        {
            foreach (Field field in meta.fields)
            {
                if (field.name == "ID" && field.owner == -1)
                {
                    sb.Append(" RETURNING " + Escape(field.dbname) + ";");
                    break;
                }
            }
        }

        protected override string BuildIdentitySelect(Meta meta)
        {
            return SCALAR;
        }

        /// <summary>
        /// {0} stays a placeholder for the row condition; FOR UPDATE WITH LOCK locks the rows that
        /// the SELECT matches.
        /// </summary>
        protected override string BuildLock(Meta meta)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM ");
            sb.Append(meta.dbtable);
            sb.Append(" WHERE {0} FOR UPDATE WITH LOCK");
            return sb.ToString();
        }

        /// <summary>
        /// Identifiers are left unquoted, while EscapeAlias wraps aliases in double quotes.
        /// </summary>
        public override string Escape(string ident)
        {
            return ident;
        }

        public string EscapeAlias(string alias)
        {
            return "\"" + alias + "\"";
        }

        /// <summary>
        /// Adds three statements after the base table statements for an own, non-overloaded,
        /// non-subquery field named ID. For table ORDERS they are generator ORDERS_GEN seeded with
        /// IDSeed, and trigger BI_ORDERS, which takes the next generator value when an inserted ID
        /// is NULL or 0.
        /// </summary>
        protected override string[] BuildCreateTable(Meta meta)
        {
            List<string> stmts = new List<string>();
            stmts.AddRange(base.BuildCreateTable(meta));

            foreach (Field field in meta.fields)
            {
                if (field.owner != -1)
                    continue;
                if (field.overloaded)
                    continue;
                if (field.subquery != null)
                    continue;

                if (field.Name == "ID")
                {
                    stmts.Add("CREATE GENERATOR " + meta.dbtable + "_GEN;");
                    stmts.Add("SET GENERATOR " + meta.dbtable + "_GEN TO " + IDSeed + ";");
                    stmts.Add(@"CREATE TRIGGER BI_" + meta.dbtable + " FOR " + meta.dbtable +
                        @" ACTIVE BEFORE INSERT POSITION 0 AS BEGIN IF ((NEW." + field.dbname + " IS NULL) OR (NEW." + field.dbname + " = 0)) THEN NEW." + field.dbname + " = GEN_ID(" + meta.dbtable + "_GEN, 1); END;");
                }
            }
            return stmts.ToArray();
        }
    }
}
