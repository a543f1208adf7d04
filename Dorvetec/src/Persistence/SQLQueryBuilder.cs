/*
 * Supplies SQL Server dialect pieces to ANSIQueryBuilder by overriding its hooks: column type
 * names, identity retrieval after insert, row-lock and recompile hints, and full-text indexes.
 * Schema statements for tables, columns, indexes and foreign keys are wrapped in IF NOT EXISTS
 * guards against the system catalogs, so running them twice does not fail. A static flag is read
 * from configuration once per process. When it is set, each column-creation header also drops and
 * recreates a table type that mirrors the table's writable fields.
 */
using System;
using System.Text;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	/// <summary>
    /// A SQL Server specific query builder
    /// </summary>
	internal class SQLQueryBuilder : ANSIQueryBuilder
	{
		protected override string TypeLONG {
			get {
				return "BIGINT";
			}
		}

		protected override string TypeTIMESTAMP {
			get {
				return "DATETIME";
			}
		}

		/// <summary>
		/// Each type string replaces the base builder's ANSI name; strings containing {0} or {1}
		/// are format templates whose slots take the length, or the precision and scale.
		/// </summary>
		protected override string TypeLongTEXT {
			get {
				return "TEXT";
			}
		}

		/// <summary>
		/// BuildInsertXml removes exactly " COLLATE Polish_CI_AS" from column types, so changing
		/// the collation here or in TypeTEXT breaks the XML insert's value() type arguments.
		/// </summary>
		protected override string TypeMaxTEXT {
			get {
				return "VARCHAR(max) COLLATE Polish_CI_AS";
			}
		}

		protected override string TypeTEXT {
			get {
				return "VARCHAR({0}) COLLATE Polish_CI_AS";
			}
		}

		protected override string TypeDECIMAL {
			get {
				return "DECIMAL({0}, {1})";
			}
		}

		/// <summary>
		/// Booleans are stored as TINYINT, not BIT.
		/// </summary>
		protected override string TypeBOOL {
			get {
				return "TINYINT";
			}
		}

		protected override string TypeCHAR {
			get {
				return "CHAR";
			}
		}

		protected override string TypeMaxBLOB {
			get {
				return "VARBINARY(max)";
			}
		}

		protected override string TypeBLOB {
			get {
				return "VARBINARY({0})";
			}
		}

        /// <summary>
        /// The false initializer is overwritten by the static constructor; the value stays false
        /// only when the "sql-dtinsert" setting is absent or false.
        /// </summary>
        internal static readonly bool ENABLE_DTINSERT = false;

        static SQLQueryBuilder()
        {
            // Runs once, before the type's first use, so later configuration changes have no
            // effect in the running process.
            ENABLE_DTINSERT = Services.Get<IConfiguration>().GetBool("sql-dtinsert", false);
        }

        public SQLQueryBuilder(MetaBuilder metaBuilder) : base(metaBuilder)
		{
		}


        public override string BuildSubquery(Field field)
        {
            string sq = base.BuildSubquery(field);

            // The clause is added only to list subqueries whose own text lacks "for xml" in any
            // letter case, so a subquery ending in "FOR XML PATH" is left unchanged.
            if (field.subquerylist && field.subquery.IndexOf("for xml", StringComparison.OrdinalIgnoreCase) < 0)
                sq += " FOR XML RAW";

            return sq;
        }


        protected override void AppendInsertFooter(Meta meta, StringBuilder sb)
        {
            // Returns the new identity as column ID in the same batch; SCOPE_IDENTITY ignores
            // identities generated by triggers in other scopes.
            sb.AppendLine(";\nSELECT SCOPE_IDENTITY() AS ID");
        }


        protected override void AppendUpdateOptions(Meta meta, StringBuilder sb)
        {
            sb.Append(" WITH (ROWLOCK)");
        }


        protected override string BuildUpdatePlaceholder(Meta meta)
        {
            // The recompile option makes SQL Server build a fresh plan on every execution of the
            // update.
            return base.BuildUpdatePlaceholder(meta) + "\n  OPTION (RECOMPILE)";
        }


        protected override void AppendDeleteOptions(Meta meta, StringBuilder sb)
        {
            sb.Append(" WITH (ROWLOCK)");
        }


        protected override void AppendLockOptions(Meta meta, StringBuilder sb)
        {
            // UPDLOCK keeps update locks until the transaction ends, so a second transaction
            // locking the same rows waits.
            sb.Append(" WITH (ROWLOCK, UPDLOCK) ");

        }


        protected override void AppendIDColumnDef (Meta meta, Field field, StringBuilder sb)
		{
			// For dbtable "Orders" and IDSeed 1 this yields " CONSTRAINT PK_Orders_ID PRIMARY KEY
			// IDENTITY(1,1)"; the full-text branch of BuildCreateIndex refers to this constraint
			// name.
			sb.Append(" CONSTRAINT PK_" + meta.dbtable + "_ID PRIMARY KEY IDENTITY(" + IDSeed +",1)");
		}


        /// <summary>
        /// IF NOT EXISTS(SELECT name FROM sysobjects WHERE name='$name' AND type='U')
        /// BEGIN
        /// </summary>
        protected override void AppendCreateTableHeader(Meta meta, StringBuilder sb)
        {
            sb.Append("IF NOT EXISTS(SELECT name FROM sysobjects WHERE name='");
            sb.Append(meta.dbtable);
            sb.AppendLine("' AND type='U')");
            sb.AppendLine("BEGIN");
            // The tab only indents the statement that follows inside BEGIN.
            sb.Append("\t");
        }


        /// <summary>
        /// END
        /// </summary>
        protected override void AppendCreateTableFooter(Meta meta, StringBuilder sb)
        {
            sb.Append("END");
        }


        /// <summary>
        /// IF NOT EXISTS(SELECT name FROM syscolumns WHERE name='$name'
        ///               AND id=(SELECT id FROM sysobjects WHERE name='$table'))
        /// BEGIN
        /// </summary>
        protected override void AppendCreateColumnHeader(Meta meta, Field field, StringBuilder sb)
        {
            // With the flag on, every column's guard is preceded by the drop-and-create of the
            // whole table type.
            if (ENABLE_DTINSERT)
                sb.Append(BuildCreateTableType(meta) + ";");

            sb.Append("IF NOT EXISTS(SELECT name FROM syscolumns WHERE name='");
            sb.Append(field.dbname);
            sb.Append("' AND id=(SELECT id FROM sysobjects WHERE name='");
            sb.Append(meta.dbtable);
            sb.AppendLine("'))");
            sb.AppendLine("BEGIN");
            sb.Append("\t");
        }


        /// <summary>
        /// END
        /// </summary>
        protected override void AppendCreateColumnFooter(Meta meta, Field field, StringBuilder sb)
        {
            sb.Append("END");
        }


        /// <summary>
        /// All queries are joined into one batch, so the result always has exactly one element; an
        /// empty input gives one empty string.
        /// </summary>
        protected override string[] GroupQueries(string[] queries)
        {
            return new[]{ String.Join(";\n", queries) };
        }


        /// <summary>
        /// IF NOT EXISTS(SELECT name FROM sysindexes WHERE name='$')
        /// </summary>
        protected override void AppendCreateIndexHeader (Meta meta, Index index, StringBuilder sb)
		{
			sb.Append("IF NOT EXISTS(SELECT name FROM sysindexes WHERE name='");
            sb.Append(Expanders.F(index.name, meta.dbtable));
            sb.AppendLine("')");
		}


        /// <summary>
        /// Dołącz kolumny INCLUDE
        /// </summary>
		protected override void AppendCreateIndexInclude(Meta meta, Index index, StringBuilder sb)
		{
            // Closes the key column list and opens the INCLUDE column list.
            sb.Append(") INCLUDE (");
		}


        /// <summary>
        /// Bez stopki
        /// </summary>
        protected override void AppendCreateIndexFooter (Meta meta, Index index, StringBuilder sb)
		{
		}


		protected override string BuildCreateIndex(Meta meta, Index index, ref int num)
		{
            // The full-text branch creates the shared catalog if it is missing, then a full-text
            // index if the table has none; num is left unchanged.
            if (index.fulltext)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("IF NOT EXISTS(SELECT * FROM sys.fulltext_catalogs WHERE name='DorvetecFullText')");
                sb.AppendLine("  CREATE FULLTEXT CATALOG DorvetecFullText AS DEFAULT");
                sb.Append(";");
                sb.Append("IF NOT EXISTS(SELECT * FROM sys.fulltext_indexes WHERE OBJECT_NAME(object_id)='");
                sb.Append(meta.dbtable);
                sb.AppendLine("')");
                sb.Append("  CREATE FULLTEXT INDEX ON ");
                sb.Append(meta.dbtable);
                sb.Append("(");
                // Only the first listed field is indexed, so a full-text index needs at least one
                // field.
                sb.Append(index.fields[0]);

                if (!String.IsNullOrEmpty(index.typefield))
                {
                    sb.Append(" TYPE COLUMN ");
                    sb.Append(index.typefield);
                }

                // KEY INDEX requires the unique primary key created by AppendIDColumnDef under the
                // name PK_<table>_ID.
                sb.AppendLine(") KEY INDEX PK_" + meta.dbtable + "_ID");
                
                return sb.ToString();
            }
            else
            {
                return base.BuildCreateIndex(meta, index, ref num);
            }
		}


        /// <summary>
        /// IF NOT EXISTS(SELECT name FROM sysobjects WHERE name='$name' AND type='F')
        /// BEGIN
        /// </summary>
        protected override void AppendCreateFKHeader (Meta meta, Field field, string name, StringBuilder sb)
		{
            sb.Append("IF NOT EXISTS(SELECT name FROM sysobjects WHERE name='");
            sb.Append(name);
            sb.AppendLine("' AND type='F')");
            sb.AppendLine("BEGIN");
            // A foreign key is looked up by its constraint name with type 'F'.
            sb.Append("\t ");
		}


        /// <summary>
        /// END
        /// </summary>
        protected override void AppendCreateFKFooter (Meta meta, Field field, StringBuilder sb)
		{
			sb.Append("END");
		}


        protected override string BuildInsertBulkStart(Meta meta)
        {
            // Lets explicit ID values be inserted into the identity column; SQL Server allows only
            // one table per session with this ON, so the matching OFF must run before another
            // table's start.
            return "SET IDENTITY_INSERT " + meta.dbtable + " ON";
        }


        protected override string BuildInsertBulkEnd(Meta meta)
        {
            return "SET IDENTITY_INSERT " + meta.dbtable + " OFF";
        }


        private string BuildCreateTableType(Meta meta)
        {
            StringBuilder builder = new StringBuilder();
            // The type is dropped first so it is rebuilt to match the current field list.
            builder.Append("IF EXISTS (SELECT * FROM sys.types WHERE is_table_type = 1 AND name = '" + meta.dbtable + "') DROP TYPE " + meta.dbtable + ";");
            builder.Append("CREATE TYPE " + meta.dbtable + " AS TABLE (");
            bool f = true;
            foreach (Field field in meta.fields)
            {
                // Uses the same writability test as BuildInsertXml, so the type's columns match
                // the insert's columns.
                if (!IsFieldWritable(field, true))
                    continue;

                // The flag suppresses the comma before the first column only.
                if (f) f = false; else
                    builder.Append(", ");

                builder.Append(Escape(field.dbname));
                builder.Append(" ");
                builder.Append(BuildColumnType(field));
            }

            builder.Append(");");
            return builder.ToString();
        }


        protected override string BuildInsertXml (Meta meta)
        {
            StringBuilder sb = new StringBuilder();
            BuildInsertHeader(sb, meta, true);
            sb.Append("\nSELECT ");
            bool f = true;

            foreach (Field field in meta.fields)
            {
                if (!IsFieldWritable(field, true))
                    continue;

                if (f) f = false; else
                    sb.Append(", ");

                // For field name "qty" with type BIGINT this emits X.TypeNode.value('@qty',
                // 'BIGINT'); attributes are read by field.name, while the type's columns use
                // dbname.
                sb.Append("X.TypeNode.value('@" + field.name +
                    "', '" + BuildColumnType(field).Replace(" COLLATE Polish_CI_AS", "") + "')");
            }

            // Expects an @XML parameter shaped as <xml><row attr="..."/>...</xml>, one row element
            // per inserted record.
            sb.AppendLine(" FROM @XML.nodes('/xml/row') AS X(TypeNode)");
            return sb.ToString();
        }


        protected override string[] BuildDisableFKs(Meta meta)
        {
            // Walks a cursor over the table's foreign keys and removes each one with ALTER TABLE
            // DROP CONSTRAINT through dynamic SQL.
            return new []{ "DECLARE @table VARCHAR(128)\r\nSET @table = '" + meta.dbtable + "'\r\n\r\n" +
                "DECLARE @sql NVARCHAR(1024)\r\n" +
                "DECLARE @fk VARCHAR(128)\r\n" +
                "DECLARE [fks] CURSOR FOR SELECT OBJECT_NAME(constid) fk FROM sysforeignkeys WHERE OBJECT_NAME(fkeyid) = @table\r\n" +
                "OPEN [fks]\r\n" +
                "FETCH NEXT FROM [fks] INTO @fk\r\n\r\n" +
                "WHILE @@FETCH_STATUS = 0\r\n" +
                "BEGIN\r\n" +
                "\tSET @sql = 'ALTER TABLE [' + @table + '] DROP CONSTRAINT [' + @fk + ']'\r\n" +
                "\tEXEC sp_executesql @sql\r\n" +
                "\tFETCH NEXT FROM [fks] INTO @fk\r\n" +
                "END\r\n\r\n" +
                "CLOSE\t\t[fks]\r\n" +
                "DEALLOCATE\t[fks]" };
        }


	}
}
