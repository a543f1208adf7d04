/*
 * Generates the SQL text for one entity description (Meta): SELECT with left outer joins, INSERT,
 * UPDATE, DELETE, TRUNCATE, a row-lock query, and schema DDL for tables, added columns, indices,
 * foreign keys and views. Each builder fills a StringBuilder in a fixed order and calls virtual
 * hooks at set points. These are the Append...Header/Footer/Options methods, the Type...
 * properties, ReplaceLimit and Escape, so a dialect subclass changes only those pieces and keeps
 * the statement skeleton. INSERT and UPDATE share IsFieldWritable, so the column list, the value
 * list and the SET list always pick the same fields in the same order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	internal class ANSIQueryBuilder : QueryBuilder
	{
        /// <summary>
        /// Captures the first "SELECT TOP n" in a subquery, with group 1 holding the token after
        /// TOP up to whitespace; for "SELECT TOP 1 NAME FROM T", group 0 is "SELECT TOP 1" and
        /// group 1 is "1".
        /// </summary>
        private static Regex RX_TOP = new Regex(@"SELECT TOP ([^\s]+)", RegexOptions.IgnoreCase);

        /// <summary>
        /// These two flags decide whether " AS" is written before table aliases (db0, join aliases)
        /// and before column aliases in the select list.
        /// </summary>
        protected virtual bool ASBeforeTableAlias { get { return true; } }
        protected virtual bool ASBeforeColumnAlias { get { return true; } }

        /// <summary>
        /// Column type names chosen by BuildColumnType; TypeTEXT carries a {0} placeholder and
        /// TypeDECIMAL carries {0} and {1}, passed to F with the field's length, or with its
        /// precision and scale.
        /// </summary>
        protected virtual string TypeINT { get { return "INT"; } }
        protected virtual string TypeLONG { get { return "NUMERIC(20, 0)"; } }
        protected virtual string TypeTIMESTAMP { get { return "TIMESTAMP"; } }
        protected virtual string TypeLongTEXT { get { return "TEXT"; } }
        protected virtual string TypeMaxTEXT { get { return "VARCHAR(max)"; } }
        protected virtual string TypeTEXT { get { return "VARCHAR({0})"; } }
        protected virtual string TypeFLOAT { get { return "REAL"; } }
        protected virtual string TypeDOUBLE { get { return "FLOAT"; } }
        protected virtual string TypeDECIMAL { get { return "DECIMAL({0}, {1})"; } }
        protected virtual string TypeBOOL { get { return "TINYINT"; } }
        protected virtual string TypeCHAR { get { return "CHAR"; } }
        protected virtual string TypeMaxBLOB { get { return "BLOB"; } }
        protected virtual string TypeBLOB { get { return "BLOB"; } }

        /// <summary>
        /// Strings whose declared length is above this value get TypeLongTEXT instead of a sized
        /// text type.
        /// </summary>
        protected virtual int LongTEXTLength { get { return 8000; } }

        /// <summary>
        /// Read again from the registered IConfiguration on every access, using key "idseed" with
        /// "1" as the fallback text before To&lt;long&gt; is applied.
        /// </summary>
        protected long IDSeed
        {
            get
            {
                return (Services.Get<IConfiguration>().GetString("idseed", "1")).To<long>();
            }
        }

        public ANSIQueryBuilder(MetaBuilder metaBuilder) : base(metaBuilder)
        {        
        }

        #region SELECT
        /// <summary>
        /// Full select list including lookup and subquery fields, aliased by dbalias.
        /// </summary>
        protected override string BuildSelect(Meta meta)
        {
            return BuildSelect(meta, false, true, true);
        }

        /// <summary>
        /// select=false, so the text starts at "\nFROM" and holds only the table and its joins,
        /// with no column list.
        /// </summary>
        protected override string BuildJoin(Meta meta)
        {
            return BuildSelect(meta, false, false, true);
        }

        /// <summary>
        /// Fill variant: fields marked skipfill are selected as NULL while keeping their alias, so
        /// the result shape is unchanged.
        /// </summary>
        protected override string BuildSelectFill(Meta meta)
        {
            return BuildSelect(meta, true, true, true);
        }

        /// <summary>
        /// Drops subquery fields and fields with an owner, and aliases columns by paramname instead
        /// of dbalias.
        /// </summary>
        protected override string BuildSelectNoLookup(Meta meta)
        {
            return BuildSelect(meta, false, true, false);
        }

        /// <summary>
        /// A plain field becomes alias.[dbname], e.g. db0.[NAME]; a subquery field is the
        /// BuildSubquery text in parentheses, so dialect LIMIT rewriting applies here too.
        /// </summary>
        protected virtual void AppendSelectField(Meta meta, Field field, StringBuilder sb)
        {
            if (field.subquery == null)
            {
                sb.Append(field.dbtablealias);
                sb.Append(".");
                sb.Append(Escape(field.dbname));
            }
            else
            {
                sb.Append("(");
                sb.Append(BuildSubquery(field));
                sb.Append(")");
            }
        }

        /// <summary>
        /// Empty hook, called after "FROM" and before the main table name.
        /// </summary>
        protected virtual void AppendSelectTableHeader(Meta meta, StringBuilder sb)
        {

        }

        /// <summary>
        /// Empty hook, called after each join's ON condition.
        /// </summary>
        protected virtual void AppendSelectJoinFooter(Meta meta, Join join, StringBuilder sb)
        {

        }

        /// <summary>
        /// Empty hook, called once after all joins.
        /// </summary>
        protected virtual void AppendSelectFooter(Meta meta, StringBuilder sb)
        {

        }

        /// <summary>
        /// Receives the whole matched "SELECT TOP n" text and the n token; the default keeps the
        /// subquery as is, so TOP reaches the database unchanged.
        /// </summary>
        protected virtual string ReplaceLimit(string subquery, string expr, string limit)
        {
            return subquery;
        }

        /// <summary>
        /// Only the first TOP match is examined; without a match the base text passes through
        /// untouched.
        /// </summary>
        public override string BuildSubquery(Field field)
        {
            var subquery = base.BuildSubquery(field);
            var m = RX_TOP.Match(subquery);

            if (m.Success)
            {
                var expr = m.Groups[0].Value;
                var limit = m.Groups[1].Value;

                subquery = ReplaceLimit(subquery, expr, limit);
            }

            return subquery;
        }

        /// <summary>
        /// When the Meta describes a view, the flags are ignored and the view is read whole with
        /// SELECT *. Otherwise the optional column list, FROM, main table as db0 and every join are
        /// written in that order.
        /// </summary>
        protected virtual string BuildSelect(Meta meta, bool fill, bool select, bool lookups)
        {
            StringBuilder sb = new StringBuilder();

            if ((meta.viewtype != null) || (meta.viewquery != null))
            {
                sb.Append("SELECT * FROM ");
                sb.Append(Escape(meta.dbtable));

                if (ASBeforeTableAlias)
                    sb.Append(" AS");

                sb.AppendLine(" db0");
            }
            else
            {
                if (select)
                {
                    sb.Append("SELECT");

                    bool isfirstfield = true;
                    // Starts empty, so the first field always opens a new line; a newline plus
                    // indent is added whenever the table alias changes. For fields on db0, db0,
                    // db1, lines break before the first and third.
                    string iterateprefix = "";

                    foreach (Field field in meta.fields)
                    {
                        // Without lookups only the entity's own stored columns remain: subquery
                        // fields and fields with an owner other than -1 are skipped.
                        if (!lookups)
                        {
                            if (field.subquery != null)
                                continue;

                            if (field.owner != -1)
                                continue;
                        }

                        // The separator comes before the alias-change newline, so a new table
                        // group starts with ", " then a line break.
                        if (isfirstfield)
                            isfirstfield = false;
                        else
                            sb.Append(", ");

                        if (iterateprefix != field.dbtablealias)
                        {
                            iterateprefix = field.dbtablealias;
                            sb.Append("\n  ");
                        }

                        if (fill && field.skipfill)
                        {
                            sb.Append("NULL");
                        }

                        else
                        {
                            AppendSelectField(meta, field, sb);
                        }

                        // The alias is written for NULL fill fields as well, keeping column names
                        // stable across variants.
                        if (ASBeforeColumnAlias)
                            sb.Append(" AS");

                        sb.Append(" ");

                        if (lookups)
                            sb.Append(Escape(field.dbalias));
                        else
                            sb.Append(Escape(field.paramname));
                    }
                }

                // When select is false this is the first text in the result, so the output begins
                // with a newline.
                sb.Append("\nFROM\n  ");

                AppendSelectTableHeader(meta, sb);

                sb.Append(Escape(meta.dbtable));

                if (ASBeforeTableAlias)
                    sb.Append(" AS");

                sb.Append(" db0");

                // Each join is a LEFT OUTER JOIN from the source alias column to the target's key.
                // The key is PREFIX_ID when dstprefix is set, e.g. "CUST" gives [CUST_ID], and
                // [ID] otherwise.
                foreach (Join join in meta.joins)
                {
                    sb.Append("\n  LEFT OUTER JOIN ");
                    sb.Append(Escape(join.dstdbname));

                    if (ASBeforeTableAlias)
                        sb.Append(" AS");

                    sb.Append(" ");
                    sb.Append(join.dstdbalias);
                    sb.Append(" ON ");
                    sb.Append(join.srcdbalias);
                    sb.Append(".");
                    sb.Append(Escape(join.srcfieldalias));
                    sb.Append(" = ");
                    sb.Append(join.dstdbalias);
                    sb.Append(".");

                    if (join.dstprefix != null)
                    {
                        sb.Append(Escape(join.dstprefix + "_ID"));
                    }
                    else
                    {
                        sb.Append(Escape("ID"));
                    }

                    AppendSelectJoinFooter(meta, join, sb);
                }

                AppendSelectFooter(meta, sb);
            }

            return sb.ToString();
        }

        #endregion SELECT

        #region INSERT

        /// <summary>
        /// The ID column is included only when meta.manualId is set; the bulk variant below always
        /// includes it.
        /// </summary>
        protected override string BuildInsert(Meta meta)
        {
            return BuildInsert(meta, meta.manualId);
        }

        protected override string BuildInsertBulk(Meta meta)
        {
            return BuildInsert(meta, true);
        }

        protected virtual void AppendInsertFooter(Meta meta, StringBuilder sb)
        {
        }

        /// <summary>
        /// A field is left out of INSERT and UPDATE when it is the ID (unless includeId), owned by
        /// another entity (owner != -1), not writable, or overloaded. The ID test here compares
        /// "ID" case-sensitively.
        /// </summary>
        protected virtual bool IsFieldWritable(Field field, bool includeId)
        {
            if ((field.name == "ID") && (!includeId))
                return false;

            if (field.owner != -1)
                return false;
            
            if (!field.writable)
                return false;
            
            if (field.overloaded)
                return false;

            return true;
        }

        /// <summary>
        /// Writes the INSERT INTO table and the parenthesised, escaped column list, using the same
        /// filter as the VALUES loop so both lists match in count and order.
        /// </summary>
        protected virtual void BuildInsertHeader(StringBuilder sb, Meta meta, bool includeId)
        {
            sb.Append("INSERT INTO ");
            sb.Append(Escape(meta.dbtable));

            sb.Append("\n  (");

            bool isfirstfield = true;
            foreach (Field field in meta.fields)
            {
                if (!IsFieldWritable(field, includeId))
                    continue;

                if (isfirstfield)
                    isfirstfield = false;
                else
                    sb.Append(", ");
                sb.Append(Escape(field.dbname));
            }

            sb.Append(")");
        }

        protected virtual string BuildInsert(Meta meta, bool includeId)
        {
            StringBuilder sb = new StringBuilder();

            BuildInsertHeader(sb, meta, includeId);

            sb.Append("\n  VALUES (");

            bool isfirstfield = true;
            foreach (Field field in meta.fields)
            {
                if (!IsFieldWritable(field, includeId))
                    continue;

                if (isfirstfield)
                    isfirstfield = false;
                else
                    sb.Append(", ");
                sb.Append("@");
                sb.Append(field.paramname);
            }

            sb.AppendLine(")");

            AppendInsertFooter(meta, sb);

            return sb.ToString();
        }

        /// <summary>
        /// This dialect builds no XML insert text.
        /// </summary>
        protected override string BuildInsertXml(Meta meta)
        {
            return null;
        }

        /// <summary>
        /// This dialect builds no separate identity query text.
        /// </summary>
        protected override string BuildIdentitySelect(Meta meta)
        {
            return null;
        }

        #endregion INSERT

        #region UPDATE

        protected virtual void AppendUpdateOptions(Meta meta, StringBuilder sb)
        {
        }

        protected override string BuildUpdate(Meta meta)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("UPDATE ");
            sb.Append(Escape(meta.dbtable));

            AppendUpdateOptions(meta, sb);

            sb.Append("\n  SET ");

            bool isfirstfield = true;
            foreach (Field field in meta.fields)
            {
                if (!IsFieldWritable(field, false))
                    continue;

                if (isfirstfield)
                    isfirstfield = false;
                else
                    sb.Append(", ");
                sb.Append(Escape(field.dbname));
                sb.Append("=@");
                sb.Append(field.paramname);
            }

            sb.Append("\n  WHERE ");
            sb.Append(BuildIdCondition(meta));

            return sb.ToString();
        }

        /// <summary>
        /// Leaves {0} for the SET list and {1} for the WHERE condition as composite-format
        /// placeholders; only the table name and update options are fixed.
        /// </summary>
        protected override string BuildUpdatePlaceholder(Meta meta)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("UPDATE ");
            sb.Append(Escape(meta.dbtable));

            AppendUpdateOptions(meta, sb);

            sb.Append("\n  SET {0}");
            sb.Append("\n  WHERE {1}");

            return sb.ToString();
        }

        #endregion UPDATE

        #region DELETE

        protected virtual void AppendDeleteOptions(Meta meta, StringBuilder sb)
        {
        }

        /// <summary>
        /// Holds no WHERE clause; any restriction must come from AppendDeleteOptions or be added to
        /// the returned text.
        /// </summary>
        protected override string BuildDelete(Meta meta)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DELETE FROM ");
            sb.Append(Escape(meta.dbtable));

            AppendDeleteOptions(meta, sb);

            return sb.ToString();
        }

        /// <summary>
        /// The Meta is built from the type through metaBuilder, unlike the other builders, which
        /// receive it ready-made.
        /// </summary>
        public override string BuildTruncate(Type type)
        {
            Meta meta = metaBuilder.Build(type);

            StringBuilder sb = new StringBuilder();

            sb.Append("TRUNCATE TABLE ");
            sb.Append(Escape(meta.dbtable));

            return sb.ToString();
        }

        #endregion DELETE

        #region Lock

        protected override string BuildIdCondition(Meta meta)
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < meta.fields.Length; i++)
            {
                var field = meta.fields[i];

                if (!String.Equals(field.name, "ID", StringComparison.CurrentCultureIgnoreCase))
                    continue;

                if (String.IsNullOrEmpty(field.dbname))
                    continue;

                sb.Append(Escape(field.dbname));
                break;
            }

            sb.Append("=@ID");

            return sb.ToString();
        }

        protected virtual void AppendLockOptions(Meta meta, StringBuilder sb)
        {
        }

        protected virtual void AppendLockFooter(Meta meta, StringBuilder sb)
        {
        }

        /// <summary>
        /// The row condition is left as the {0} placeholder; the option hook sits between table and
        /// WHERE, the footer hook after it.
        /// </summary>
        protected override string BuildLock(Meta meta)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SELECT * FROM ");
            sb.Append(meta.dbtable);
            AppendLockOptions(meta, sb);
            sb.Append(" WHERE {0}");
            AppendLockFooter(meta, sb);

            return sb.ToString();
        }

        #endregion Lock

        #region Schema

        /// <summary>
        /// Identifiers are quoted in square brackets, e.g. NAME becomes [NAME].
        /// </summary>
        public override string Escape(string ident)
        {
            return "[" + ident + "]";
        }

        protected virtual void AppendIDColumnDef(Meta meta, Field field, StringBuilder sb)
        {
        }

        /// <summary>
        /// An explicit sqltype always wins; otherwise the CLR dbtype picks a Type... property. For
        /// strings, a length above LongTEXTLength gives long text, a negative length gives max
        /// text, any other length goes to TypeTEXT, so 9000 picks TEXT here. Decimals default to
        /// precision 18 and scale 2, so length 10 with precision -1 gives arguments 10 and 2. Any
        /// other type throws ArgumentException naming the field and its types.
        /// </summary>
        protected virtual string BuildColumnType(Field field)
        {
            if (field.sqltype != null)
                return field.sqltype;

            if (field.dbtype == typeof(int))
                return TypeINT;

            if (field.dbtype == typeof(long))
                return TypeLONG;

            if (field.dbtype == typeof(DateTime))
                return TypeTIMESTAMP;

            if (field.dbtype == typeof(string))
            {
                if (field.length > LongTEXTLength)
                {
                    return TypeLongTEXT;
                }
                else
                {
                    if (field.length < 0)
                        return TypeMaxTEXT;
                    
                    return TypeTEXT.F(field.length);
                }
            }

            if (field.dbtype == typeof(float))
                return TypeFLOAT;

            if (field.dbtype == typeof(double))
                return TypeDOUBLE;

            if (field.dbtype == typeof(decimal))
            {
                int precision = 18;
                int scale = 2;
                if (field.length != -1)
                    precision = field.length;
                if (field.precision != -1)
                    scale = field.precision;

                return TypeDECIMAL.F(precision, scale);
            }

            if (field.dbtype == typeof(bool))
                return TypeBOOL;

            if (field.dbtype == typeof(char))
                return TypeCHAR;

            if (field.dbtype == typeof(byte[]))
            {
                if (field.length < 0)
                    return TypeMaxBLOB;
                
                return TypeBLOB.F(field.length);
            }

            throw new ArgumentException("Typ pola " + field.name + " w klasie " + field.type.FullName + " (" + field.type + " -> " + field.dbtype + ") nie może być zapisany do bazy");
        }

        /// <summary>
        /// Builds one column definition as escaped name, type, optional default, then the ID hook;
        /// the same text serves both CREATE TABLE and ALTER TABLE ADD.
        /// </summary>
        protected virtual string BuildColumnDef(Meta meta, Field field)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(Escape(field.dbname));
            sb.Append(" ");
            sb.Append(BuildColumnType(field));

            if (field.defaultvalue != null)
                AppendDefaultValue(meta, field, sb);

            if (field.name == "ID")
                AppendIDColumnDef(meta, field, sb);

            return sb.ToString();
        }

        /// <summary>
        /// A default always brings NOT NULL. Strings are quoted; enums become their Int32 value,
        /// which must be tested before IFormattable because Enum implements it. Bools become 1 or
        /// 0, and IFormattable values use invariant culture, so 1.5 is written "1.5" whatever the
        /// server culture.
        /// </summary>
        protected virtual void AppendDefaultValue(Meta meta, Field field, StringBuilder sb)
        {
            sb.Append(" NOT NULL DEFAULT (");
            if (field.defaultvalue is string)
                sb.Append("'");

            if (field.defaultvalue is Enum)
                sb.Append(Convert.ToInt32(field.defaultvalue));
            else if (field.defaultvalue is bool)
                sb.Append(((bool)field.defaultvalue) ? 1 : 0);
            else if (field.defaultvalue is IFormattable)
                sb.Append(((IFormattable)field.defaultvalue).ToString(null, CultureInfo.InvariantCulture));
            else
                sb.Append(field.defaultvalue);

            if (field.defaultvalue is string)
                sb.Append("'");

            sb.Append(")");
        }

        protected virtual void AppendCreateTableHeader(Meta meta, StringBuilder sb)
        {
        }

        protected virtual void AppendCreateTableFooter(Meta meta, StringBuilder sb)
        {
        }

        protected virtual void AppendCreateColumnHeader(Meta meta, Field field, StringBuilder sb)
        {
        }

        protected virtual void AppendCreateColumnFooter(Meta meta, Field field, StringBuilder sb)
        {
        }

        /// <summary>
        /// The array holds the CREATE TABLE text first, then one ALTER TABLE ADD per stored column
        /// in field order, each a standalone command with the same column definition. Owned,
        /// overloaded and subquery fields are skipped.
        /// </summary>
        protected override string[] BuildCreateTable(Meta meta)
        {
            var cmds = new List<string>();

            StringBuilder sb = new StringBuilder();

            AppendCreateTableHeader(meta, sb);

            sb.Append("CREATE TABLE ");
            sb.Append(meta.dbtable);
            sb.AppendLine("(");

            bool isfirstfield = true;
            foreach (Field field in meta.fields)
            {
                if (field.owner != -1)
                    continue;

                if (field.overloaded)
                    continue;

                if (field.subquery != null)
                    continue;

                if (isfirstfield)
                    isfirstfield = false;
                else
                    sb.AppendLine(",");
                sb.Append("\t");

                sb.Append(BuildColumnDef(meta, field));

                var sbAlter = new StringBuilder();

                AppendCreateColumnHeader(meta, field, sbAlter);

                sbAlter.Append("ALTER TABLE ");
                sbAlter.Append(meta.dbtable);
                sbAlter.Append(" ADD ");
                sbAlter.Append(BuildColumnDef(meta, field));
                sbAlter.AppendLine();

                AppendCreateColumnFooter(meta, field, sbAlter);

                cmds.Add(sbAlter.ToString());
            }

            sb.AppendLine(")");

            AppendCreateTableFooter(meta, sb);

            // The table command is only complete after the loop, so it is inserted at the front
            // afterwards.
            cmds.Insert(0, sb.ToString());

            return cmds.ToArray();
        }

        protected virtual void AppendCreateIndexHeader(Meta meta, Index index, StringBuilder sb)
        {
        }

        /// <summary>
        /// The default turns include columns into extra key columns by just continuing the list
        /// with ", ".
        /// </summary>
        protected virtual void AppendCreateIndexInclude(Meta meta, Index index, StringBuilder sb)
        {
            sb.Append(", ");
        }

        protected virtual void AppendCreateIndexFooter(Meta meta, Index index, StringBuilder sb)
        {
        }

        /// <summary>
        /// The index name is index.name passed through F with the table name; key columns are
        /// resolved with GetDBFieldName in declared order, then include columns after the include
        /// hook.
        /// </summary>
        protected virtual string BuildCreateIndex(Meta meta, Index index, ref int num)
        {
            StringBuilder sb = new StringBuilder();

            AppendCreateIndexHeader(meta, index, sb);

            if (index.unique)
                sb.Append("CREATE UNIQUE INDEX ");
            else
                sb.Append("CREATE INDEX ");

            sb.Append(index.name.F(meta.dbtable));

            sb.Append(" ON ");
            sb.Append(meta.dbtable);
            sb.Append("(");

            bool isfirstfield = true;
            foreach (string fieldname in index.fields)
            {
                if (isfirstfield)
                    isfirstfield = false;
                else
                    sb.Append(", ");

                sb.Append(GetDBFieldName(meta, fieldname));
            }

            if (index.include != null && index.include.Length > 0)
            {
                AppendCreateIndexInclude(meta, index, sb);
                for (int i = 0; i < index.include.Length; i++)
                {
                    if (i > 0)
                        sb.Append(", ");

                    sb.Append(GetDBFieldName(meta, index.include[i]));
                }
            }

            sb.AppendLine(")");

            AppendCreateIndexFooter(meta, index, sb);

            num++;

            return sb.ToString();
        }

        /// <summary>
        /// One command per index in meta.indices order, with the counter starting at 1 and passed
        /// by reference through each call.
        /// </summary>
        protected override string[] BuildCreateIndices(Meta meta)
        {
            var cmds = new List<string>();

            var num = 1;
            foreach (Index index in meta.indices)
            {
                var cmd = BuildCreateIndex(meta, index, ref num);
                cmds.Add(cmd);
            }

            return cmds.ToArray();
        }

        protected virtual void AppendCreateFKHeader(Meta meta, Field field, string name, StringBuilder sb)
        {
        }

        protected virtual void AppendCreateFKFooter(Meta meta, Field field, StringBuilder sb)
        {
        }

        /// <summary>
        /// Each fk field gets a constraint named dbname_targettable, e.g. CUSTOMER_ID on CUSTOMERS
        /// gives CUSTOMER_ID_CUSTOMERS, referencing the target's PREFIX_ID or ID. Cascade and
        /// SetNull add an ON DELETE clause; other actions add none.
        /// </summary>
        protected override string[] BuildCreateFKs(Meta meta)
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

                if (field.fk)
                {
                    StringBuilder sb = new StringBuilder();

                    string fkname = field.dbname + "_" + field.join.dstdbname;

                    AppendCreateFKHeader(meta, field, fkname, sb);

                    sb.Append("ALTER TABLE ");
                    sb.Append(meta.dbtable);
                    sb.Append(" ADD CONSTRAINT " + fkname + " FOREIGN KEY (");
                    sb.Append(field.dbname);
                    sb.Append(") ");
                    sb.Append(" REFERENCES ");
                    sb.Append(field.join.dstdbname);
                    sb.Append("(");
                    if (field.join.dstprefix != null)
                    {
                        sb.Append(field.join.dstprefix);
                        sb.Append("_");
                    }
                    sb.Append("ID)");
                    if (field.fkaction == FKAction.Cascade)
                        sb.AppendLine(" ON DELETE CASCADE");
                    if (field.fkaction == FKAction.SetNull)
                        sb.AppendLine(" ON DELETE SET NULL");

                    AppendCreateFKFooter(meta, field, sb);

                    cmds.Add(sb.ToString());
                }
            }

            return cmds.ToArray();
        }

        /// <summary>
        /// The drop command is placed before the create command, so an existing view of the same
        /// name is removed first.
        /// </summary>
        protected virtual void AppendCreateViewDropCommands(Meta meta, List<string> cmds)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DROP VIEW ");
            sb.Append(meta.dbtable);
            sb.AppendLine(";");

            cmds.Add(sb.ToString());
        }

        protected virtual void AppendCreateViewHeader(Meta meta, StringBuilder sb)
        {
            sb.Append("CREATE VIEW ");
        }

        /// <summary>
        /// Without viewtype, viewquery is the whole view body; with viewtype, the body is a select
        /// for that type and a non-empty viewquery becomes its WHERE condition.
        /// </summary>
        protected override string[] BuildCreateView(Meta meta)
        {
            var cmds = new List<string>();

            AppendCreateViewDropCommands(meta, cmds);

            StringBuilder sb = new StringBuilder();

            AppendCreateViewHeader(meta, sb);

            sb.Append(meta.dbtable);
            sb.Append(" AS ");

            if (meta.viewtype == null)
            {
                sb.Append(meta.viewquery);
            }
            else
            {
                sb.Append(BuildSelect(meta.viewtype, -1));

                if (!String.IsNullOrEmpty(meta.viewquery))
                {
                    sb.Append(" WHERE ");
                    sb.Append(meta.viewquery);
                }
            }

            cmds.Add(sb.ToString());

            return cmds.ToArray();
        }

        /// <summary>
        /// Bulk inserts need no extra statement before or after in this dialect.
        /// </summary>
        protected override string BuildInsertBulkStart(Meta meta)
        {
            return "";
        }

        protected override string BuildInsertBulkEnd(Meta meta)
        {
            return "";
        }

        /// <summary>
        /// Enabling recreates the constraints exactly as BuildCreateFKs does.
        /// </summary>
        protected override string[] BuildEnableFKs(Meta meta)
        {
            return BuildCreateFKs(meta);
        }

        /// <summary>
        /// Drops each constraint using the same dbname_targettable naming and the same field filter
        /// as BuildCreateFKs, so disable and enable address the same constraints.
        /// </summary>
        protected override string[] BuildDisableFKs(Meta meta)
        {
            List<string> cmds = new List<string>();

            foreach (Field field in meta.fields)
            {
                if (field.owner != -1)
                    continue;

                if (field.overloaded)
                    continue;

                if (field.subquery != null)
                    continue;

                if (field.fk)
                {
                    StringBuilder sb = new StringBuilder();

                    string fkname = field.dbname + "_" + field.join.dstdbname;

                    sb.Append("ALTER TABLE ");
                    sb.Append(meta.dbtable);
                    sb.Append(" DROP CONSTRAINT " + fkname);
                    sb.AppendLine(";");

                    cmds.Add(sb.ToString());
                }
            }

            return cmds.ToArray();
        }

        #endregion
	}
}
