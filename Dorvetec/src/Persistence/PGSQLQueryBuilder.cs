/*
 * Adapts the generic builder to PostgreSQL with native type names, ':' binds, '||' concatenation,
 * unquoted identifiers, LIMIT in place of TOP in subqueries and RETURNING for new IDs. IDs come
 * from a <table>_SEQ sequence created before the table, used as the ID column default and
 * resynchronised after bulk inserts. Every DDL statement is wrapped in a DO block that first
 * checks information_schema or pg_indexes, so the whole schema command set can be run again
 * without failing on existing objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
    internal class PGSQLQueryBuilder : ANSIQueryBuilder
    {
        protected override string TypeINT { get { return "INTEGER"; } }
        protected override string TypeLONG { get { return "BIGINT"; } }
        protected override string TypeTIMESTAMP { get { return "TIMESTAMP"; } }
        protected override string TypeLongTEXT { get { return "TEXT"; } }
        protected override string TypeMaxTEXT { get { return "TEXT"; } }
        protected override string TypeTEXT { get { return "VARCHAR({0})"; } }
        protected override string TypeFLOAT { get { return "REAL"; } }
        protected override string TypeDOUBLE { get { return "DOUBLE PRECISION"; } }
        protected override string TypeDECIMAL { get { return "NUMERIC({0}, {1})"; } }
        protected override string TypeBOOL { get { return "SMALLINT"; } }
        protected override string TypeCHAR { get { return "CHAR"; } }
        protected override string TypeMaxBLOB { get { return "BYTEA"; } }
        protected override string TypeBLOB { get { return "BYTEA"; } }

        /// <summary>
        /// With 255, any string declared longer than 255 becomes TEXT, as does any negative length.
        /// </summary>
        protected override int LongTEXTLength { get { return 255; } }

        public PGSQLQueryBuilder(MetaBuilder metaBuilder) : base(metaBuilder)
        {        
        }

        #region SELECT

        public override string GetBindChar()
        {
            return ":";
        }

        public override string GetConcat()
        {
            return "||";
        }

        /// <summary>
        /// The limit argument is not applied; the query is returned unchanged.
        /// </summary>
        public override string ApplyLimit(string query, int limit)
        {
            return query;
        }

        /// <summary>
        /// Drops TOP from the select and appends LIMIT at the end: "SELECT TOP 1 X FROM T ORDER BY
        /// Y" becomes "SELECT X FROM T ORDER BY Y LIMIT 1". Replace affects every occurrence of the
        /// matched text.
        /// </summary>
        protected override string ReplaceLimit(string subquery, string expr, string limit)
        {
            subquery = subquery.Replace(expr, "SELECT");
            subquery = subquery + " LIMIT " + limit;
            return subquery;
        }

        /// <summary>
        /// List subqueries are wrapped in SELECT ARRAY(...) after the TOP rewrite, so the column
        /// holds every row of the subquery as one array.
        /// </summary>
        public override string BuildSubquery(Field field)
        {
            var subquery = base.BuildSubquery(field);

            if (field.subquerylist)
                subquery = "SELECT ARRAY(" + subquery + ")";

            return subquery;
        }

        #endregion SELECT
        
        #region INSERT

        protected override string BuildInsert(Meta meta)
        {
            return BuildInsert(meta, meta.manualId);
        }

        protected override string BuildInsertBulk(Meta meta)
        {
            return BuildInsert(meta, true);
        }

        /// <summary>
        /// Appends RETURNING for the first top-level field named ID, so the insert itself yields
        /// the new key; BuildIdentitySelect returns SCALAR in place of a separate identity query.
        /// </summary>
        protected override void AppendInsertFooter(Meta meta, StringBuilder sb)
        {
            foreach (Field field in meta.fields)
            {
                if ((field.name == "ID") && (field.owner == -1))
                {
                    sb.Append(" RETURNING "+Escape(field.dbname)+";");
                    return;
                }
            }
        }

        protected override string BuildIdentitySelect(Meta meta)
        {
            return SCALAR;
        }

        #endregion INSERT

        #region Lock

        /// <summary>
        /// NOWAIT makes PostgreSQL raise an error at once when a matching row is already locked,
        /// instead of waiting. The base lock hooks are not called here.
        /// </summary>
        protected override string BuildLock(Meta meta)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT * FROM ");
            sb.Append(meta.dbtable);
            sb.Append(" WHERE {0} FOR UPDATE NOWAIT");

            return sb.ToString();
        }

        #endregion Lock

        #region Schema

        /// <summary>
        /// Identifiers are left unquoted, so PostgreSQL folds them to lower case; the
        /// information_schema checks below compare lower-cased names for that reason, within the
        /// current schema (information_schema itself has tables such as "parameters").
        /// </summary>
        public override string Escape(string ident)
        {
            return ident;
        }

        /// <summary>
        /// Double quotes keep an alias's exact letter case, unlike unquoted identifiers.
        /// </summary>
        public string EscapeAlias(string alias)
        {
            return "\"" + alias + "\"";
        }

        /// <summary>
        /// A "tinyint" sqltype in any case is rewritten to SMALLINT on the field object itself
        /// before the base mapping runs.
        /// </summary>
        protected override string BuildColumnType(Field field)
        {
            if (String.Equals(field.sqltype, "tinyint", StringComparison.InvariantCultureIgnoreCase))
                field.sqltype = "SMALLINT";
            return base.BuildColumnType(field);
        }

        /// <summary>
        /// For a stored field whose Name is "ID", a DO block creates &lt;table&gt;_SEQ starting at
        /// IDSeed when the table does not yet exist. It comes before the base commands because the
        /// ID column default calls nextval on that sequence.
        /// </summary>
        protected override string[] BuildCreateTable(Meta meta)
        {
            var cmds = new List<string>();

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
                    cmds.Add(@"DO $$ BEGIN IF NOT EXISTS(SELECT 1 FROM information_schema.tables WHERE table_schema = current_schema() AND table_name = '" + meta.dbtable.ToLower() + @"') THEN CREATE SEQUENCE " + meta.dbtable + @"_SEQ START WITH " + IDSeed + @"; END IF; END; $$;");
                }
            }

            var subcmds = base.BuildCreateTable(meta);
            cmds.AddRange(subcmds);

            return cmds.ToArray();
        }

        protected override void AppendIDColumnDef(Meta meta, Field field, StringBuilder sb)
        {
            // Makes the ID the primary key PK_<table> with its value drawn from the table's
            // sequence when not supplied.
            sb.Append(" CONSTRAINT PK_" + meta.dbtable + " PRIMARY KEY DEFAULT nextval('" + meta.dbtable + @"_SEQ') NOT NULL");
        }

        /// <summary>
        /// Opens a DO block so CREATE TABLE runs only when no table with the lower-cased name
        /// exists; AppendCreateTableFooter closes it.
        /// </summary>
        protected override void AppendCreateTableHeader(Meta meta, StringBuilder sb)
        {
            sb.Append(@"DO $$ BEGIN IF NOT EXISTS(SELECT 1 FROM information_schema.tables WHERE table_schema = current_schema() AND table_name = '");
            sb.Append(meta.dbtable.ToLower());
            sb.Append(@"') THEN ");
        }

        protected override void AppendCreateTableFooter(Meta meta, StringBuilder sb)
        {
            sb.Append(@"; END IF; END; $$;");
        }
        
        /// <summary>
        /// Each ALTER TABLE ADD runs only when the lower-cased column is missing from the table.
        /// </summary>
        protected override void AppendCreateColumnHeader(Meta meta, Field field, StringBuilder sb)
        {
            sb.Append(@"DO $$ BEGIN IF NOT EXISTS(SELECT 1 FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = '");
            sb.Append(meta.dbtable.ToLower());
            sb.Append(@"' AND column_name = '");
            sb.Append(field.dbname.ToLower());
            sb.Append(@"') THEN ");
        }

        protected override void AppendCreateColumnFooter(Meta meta, Field field, StringBuilder sb)
        {
            sb.Append(@"; END IF; END; $$;");
        }

        /// <summary>
        /// The foreign key is added only when no constraint with the lower-cased name exists on
        /// this table.
        /// </summary>
        protected override void AppendCreateFKHeader(Meta meta, Field field, string name, StringBuilder sb)
        {
            sb.Append(@"DO $$ BEGIN IF NOT EXISTS(SELECT 1 FROM information_schema.table_constraints WHERE table_schema = current_schema() AND table_name = '");
            sb.Append(meta.dbtable.ToLower());
            sb.Append(@"' AND constraint_name = '");
            sb.Append(name.ToLower());
            sb.Append(@"') THEN ");
        }

        protected override void AppendCreateFKFooter(Meta meta, Field field, StringBuilder sb)
        {
            sb.Append(@"; END IF; END; $$;");
        }

        protected override void AppendCreateIndexHeader(Meta meta, Index index, StringBuilder sb)
        {
            // The index check matches by name in pg_indexes, across all tables of the current schema.
            sb.Append(@"DO $$ BEGIN IF NOT EXISTS(SELECT 1 FROM pg_indexes WHERE schemaname = current_schema() AND indexname='");
            // The checked name is built the same way BuildCreateIndex builds the created name,
            // then lower-cased.
            sb.Append(index.name.F(meta.dbtable).ToLower());
            sb.AppendLine(@"') THEN ");
        }

        protected override void AppendCreateIndexFooter(Meta meta, Index index, StringBuilder sb)
        {
            sb.Append(@"; END IF; END; $$;");
        }

        /// <summary>
        /// No drop is needed because the header uses CREATE OR REPLACE VIEW.
        /// </summary>
        protected override void AppendCreateViewDropCommands(Meta meta, List<string> cmds)
        {

        }

        protected override void AppendCreateViewHeader(Meta meta, StringBuilder sb)
        {
            sb.Append("CREATE OR REPLACE VIEW ");
        }

        /// <summary>
        /// Moves the sequence to the table's highest key after bulk inserts with explicit IDs, so
        /// the next nextval continues above them; with MAX 500 the next generated ID is 501.
        /// </summary>
        protected override string BuildInsertBulkEnd(Meta meta)
        {
            string dbname;

            if (meta.prefix != null)
            {
                dbname = Escape(meta.prefix + "_ID");
            }
            else
            {
                dbname = Escape("ID");
            }

            return "SELECT setval('" + meta.dbtable + "_SEQ', (SELECT MAX(" + dbname + ") FROM " + meta.dbtable + "));";
        }
        
        #endregion
	}
}
