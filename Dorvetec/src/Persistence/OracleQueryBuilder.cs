/*
 * Turns Meta descriptions of mapped tables into Oracle SQL and PL/SQL text. It produces selects
 * with outer joins, insert, update, delete and lock statements, and schema scripts for tables,
 * indices, foreign keys and views, by overriding QueryBuilder's Build* hooks; nothing here runs a
 * statement. The statements share a few conventions: ':' binds named after each field's paramname,
 * the row id bound as :ID, the main table aliased db0, and a <table>_SEQ sequence with a
 * BI_<table> trigger that fills the id column. The schema builders emit anonymous PL/SQL blocks
 * that count matching rows of the USER_* dictionary views into nCount and use EXECUTE IMMEDIATE
 * only when the count is zero, so rerunning them skips objects already present.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	class OracleQueryBuilder : QueryBuilder
	{
		public OracleQueryBuilder(MetaBuilder metaBuilder)
			: base(metaBuilder)
		{
		}

		/// <summary>
		/// Oracle named-bind prefix; insert, update and the id condition all build their
		/// placeholders from it, so ':' plus paramname must match the parameter names supplied with
		/// the command.
		/// </summary>
		public override string GetBindChar()
		{
			return ":";
		}

		public override string ApplyLimit(string query, int limit)
		{
			return query;
		}

		protected override string BuildSelect(Meta meta)
		{
			return BuildSelect(meta, false, true);
		}

		protected override string BuildJoin(Meta meta)
		{
			return BuildSelect(meta, false, false);
		}

		protected override string BuildSelectFill(Meta meta)
		{
			return BuildSelect(meta, true, true);
		}

		/// <summary>
		/// Shared by the three select overrides: fill swaps skipfill columns for NULL, and
		/// select=false drops the column list so only the FROM and JOIN text is returned.
		/// </summary>
		private string BuildSelect(Meta meta, bool fill, bool select)
		{
			StringBuilder query = new StringBuilder();

			// A view-backed meta is read whole with SELECT *, ignoring its field list and joins.
			if (meta.viewtype != null  || meta.viewquery != null)
			{
				query.Append("SELECT * FROM ");
				query.Append(meta.dbtable);
				query.Append(" db0 ");
			}
			else
			{
				if (select)
				{
					query.Append("SELECT\n  ");

					bool first = true;

					foreach (Field field in meta.fields)
					{
						if (first) first = false;
						else
							query.Append(", ");

						// The NULL keeps the field's alias and position, so a fill result has the
						// same column layout as a full select.
						if (fill && field.skipfill)
						{
							query.Append("NULL");
						}
						else
						{
							if (field.subquery == null)
							{
								query.Append(field.dbtablealias);
								query.Append(".");
								query.Append(field.dbname);
							}
							else
							{
								query.Append("(");
								// The subquery text is a format string whose {0} receives the
								// field's table alias, e.g. "SELECT MAX(x) FROM t WHERE t.p =
								// {0}.ID" with alias db1 becomes "... = db1.ID".
								query.Append(string.Format(field.subquery, field.dbtablealias));
								query.Append(")");
							}
						}

						query.Append(" AS ");
						query.Append(field.dbalias);
					}
				}

				query.Append(" FROM  ");
				query.Append(meta.dbtable);
				query.Append(" db0 ");

				foreach (Join join in meta.joins)
				{
					query.Append("  LEFT OUTER JOIN ");
					query.Append(join.dstdbname);
					query.Append(" ");
					query.Append(join.dstdbalias);
					query.Append(" ON ");
					query.Append(join.srcdbalias);
					query.Append(".");
					query.Append(join.srcfieldalias);
					query.Append(" = ");
					query.Append(join.dstdbalias);
					query.Append(".");

					// The target key column is ID, or <prefix>_ID when a prefix is set; prefix
					// CUST gives db1.CUST_ID.
					if (join.dstprefix != null)
					{
						query.Append(join.dstprefix + "_ID");
					}
					else
					{
						query.Append("ID");
					}
				}
			}

			return query.ToString();
		}

		/// <summary>
		/// Lists only the table's own plain columns (no subqueries, no fields owned by a join),
		/// aliases them by paramname and adds no joins.
		/// </summary>
		protected override string BuildSelectNoLookup(Meta meta)
		{
			StringBuilder query = new StringBuilder();

			query.Append("SELECT\n  ");

			bool first = true;

			foreach (Field field in meta.fields)
			{
				if (field.subquery != null)
					continue;
				if (field.owner != -1)
					continue;

				if (first) first = false;
				else
					query.Append(", ");

				query.Append(field.dbtablealias);
				query.Append(".");
				query.Append(Escape(field.dbname));
				query.Append(" AS ");
				query.Append(Escape(field.paramname));
			}

			query.Append("\nFROM\n ");

			query.Append(Escape(meta.dbtable));
			query.Append(" db0\n ");

			return query.ToString();
		}

		protected override string BuildInsert(Meta meta)
		{
			return BuildInsert(meta, meta.manualId);
		}

		protected override string BuildInsertBulk(Meta meta)
		{
			return BuildInsert(meta, true);
		}

		protected override string BuildInsertXml(Meta meta)
		{
			return null;
		}

		/// <summary>
		/// Emits a PL/SQL block so RETURNING can hand the stored id back through the :ID bind, e.g.
		/// fields ID and NAME with includeId false give "BEGIN INSERT INTO T (NAME) VALUES (:NAME)
		/// RETURNING ID INTO :ID; END;".
		/// </summary>
		private string BuildInsert(Meta meta, bool includeId)
		{
			StringBuilder query = new StringBuilder();

			// Name of the stored ID column, handed back through RETURNING ... INTO.
			string id_name = "";

			query.Append("BEGIN INSERT INTO ");
			query.Append(Escape(meta.dbtable));
			query.Append(" (");

			bool first = true;

			foreach (Field field in meta.fields)
			{
				// The id column name is captured before any filter, so it feeds RETURNING even
				// when the ID value itself is left out of the column list.
				if (field.name == "ID" && field.owner == -1)
					id_name = field.dbname;

				if (field.name == "ID" && !includeId) 
				{
					continue;
				}

				if (field.owner != -1)
					continue;
				if (!field.writable)
					continue;
				if (field.overloaded)
					continue;

				if (first) first = false;
				else
					query.Append(", ");

				query.Append(Escape(field.dbname));
			}

			query.Append(") VALUES (");

			first = true;

			// This loop applies the same filters as the column loop, so the n-th bind lines up
			// with the n-th column; changing one filter without the other misaligns values.
			foreach (Field field in meta.fields)
			{
				if (field.name == "ID" && !includeId) 
					continue;

				if (field.owner != -1)
					continue;
				if (!field.writable)
					continue;
				if (field.overloaded)
					continue;

				if (first) first = false;
				else
					query.Append(", ");

				query.Append(GetBindChar());
				query.Append(field.paramname);
			}

			query.Append(") RETURNING " + id_name + " INTO " + GetBindChar() + "ID; END;");

			return query.ToString();
		}

		/// <summary>
		/// Reads the value the BI_ trigger last drew from the table's sequence in this session.
		/// </summary>
		protected override string BuildIdentitySelect(Meta meta)
		{
			return "SELECT " + meta.dbtable + "_SEQ.CURRVAL FROM DUAL;";
		}

		/// <summary>
		/// ID is never set; the row is selected by the ID condition instead, which binds :ID.
		/// </summary>
		protected override string BuildUpdate(Meta meta)
		{
			StringBuilder query = new StringBuilder();

			query.Append("UPDATE ");

			query.Append(Escape(meta.dbtable));
			query.Append("\n SET ");

			bool first = true;

			foreach (Field field in meta.fields)
			{
				if (field.name == "ID")
					continue;
				if (field.owner != -1)
					continue;
				if (!field.writable)
					continue;
				if (field.overloaded)
					continue;

				if (first) first = false;
				else
					query.Append(", ");

				query.Append(Escape(field.dbname));
				query.Append("=" + GetBindChar());
				query.Append(field.paramname);
			}

			query.Append("\n WHERE ");
			query.Append(BuildIdCondition(meta));

			return query.ToString();
		}

		/// <summary>
		/// {0} and {1} are string.Format slots for the SET list and the WHERE condition.
		/// </summary>
		protected override string BuildUpdatePlaceholder(Meta meta)
		{
			StringBuilder query = new StringBuilder();

			query.Append("UPDATE ");

			query.Append(Escape(meta.dbtable));
			query.Append("\n  SET {0}");
			query.Append("\n  WHERE {1}");

			return query.ToString();
		}

		protected override string BuildDelete(Meta meta)
		{
			StringBuilder query = new StringBuilder();

			query.Append("DELETE FROM ");

			query.Append(meta.dbtable);

			return query.ToString();
		}

		protected override string BuildIdCondition(Meta meta)
		{
			StringBuilder query = new StringBuilder();

			query.Append(Escape(GetDBFieldName(meta, "ID")));
			query.Append("=" + GetBindChar() + "ID");

			return query.ToString();
		}

		protected override string BuildLock(Meta meta)
		{
			StringBuilder query = new StringBuilder();

			query.Append("SELECT * FROM ");
			query.Append(meta.dbtable);
			// {0} takes the row condition; NOWAIT makes Oracle raise an error at once if another
			// session already holds the row lock instead of waiting.
			query.Append(" WHERE {0} FOR UPDATE NOWAIT");

			return query.ToString();
		}

		/// <summary>
		/// Identifiers pass through unquoted, so Oracle folds them to upper case; this is why the
		/// dictionary lookups below compare against ToUpper() names.
		/// </summary>
		public override string Escape(string ident)
		{
			return ident;
		}

		/// <summary>
		/// Maps the field's CLR type to an Oracle column type unless sqltype gives one explicitly;
		/// types with no mapping raise ArgumentException naming the field and its class.
		/// </summary>
		protected string BuildColumnDef(Meta meta, Field field)
		{
			StringBuilder query = new StringBuilder();
			query.Append(field.dbname);
			query.Append(" ");

			if (field.sqltype != null)		/* podany wprost */
				query.Append(field.sqltype);
			else if (field.dbtype == typeof(int))
				query.Append("NUMBER(10)");
			else if (field.dbtype == typeof(long))
				query.Append("NUMBER(18)");
			else if (field.dbtype == typeof(DateTime))
				query.Append("DATE");
			else if (field.dbtype == typeof(string))
			{
				// length 5000 gives VARCHAR(4000), -1 gives VARCHAR(4000), 255 gives VARCHAR(255).
				if (field.length > 4000) {
					query.Append("VARCHAR(4000)");
				} else {
					query.Append("VARCHAR");

					if (field.length < 0)
					    query.Append("(4000)");
					else
					    query.Append("("+field.length+")");
				}
			}
			else if (field.dbtype == typeof(float))
				query.Append("NUMBER");
			else if (field.dbtype == typeof(double))
				query.Append("NUMBER");
			else if (field.dbtype == typeof(decimal)) {
				query.Append("NUMBER(");
				// No length or precision gives NUMBER(18, 2); length 4 alone gives NUMBER(18, 4),
				// length used as scale; length 10 with precision 3 gives NUMBER(10, 3).
				if (field.length==-1&&field.precision==-1) query.Append("18, 2");
				else if (field.length!=-1&&field.precision==-1) { query.Append("18, "); query.Append(field.length); }
				else { query.Append(field.length); query.Append(", "); query.Append(field.precision); }
				query.Append(")");
			}
			else if (field.dbtype == typeof(bool))
				query.Append("INTEGER");
			else if (field.dbtype == typeof(char))
				query.Append("CHAR(1)");
			else if (field.dbtype == typeof(byte[]))
			{
				// RAW holds at most 2000 bytes
				if (field.length < 0 || field.length > 2000)
					query.Append("BLOB");
				else
					query.Append("RAW(" + field.length + ")");
			}
			else
				throw new ArgumentException("Typ pola "+field.name+" w klasie "+field.type.FullName+" ("+field.type+" -> "+field.dbtype+") nie może być zapisany do bazy");

			// The id column carries its primary key inline, named PK_<table>_ID.
			if (field.name == "ID")
				query.Append(" CONSTRAINT PK_"+meta.dbtable+"_ID PRIMARY KEY ");

			return query.ToString();
		}

        /// <summary>
        /// Every block built from these helpers declares nCount once here; the select helper fills
        /// it and the IF helper tests it.
        /// </summary>
        private string BuildCommandDeclare()
		{
		    return "DECLARE nCount NUMBER; ";
		}

		/// <summary>
		/// The caller supplies the terminating semicolon as part of the where text.
		/// </summary>
		private string BuildCommandSelect(string tab, string where)
		{
		    return "SELECT COUNT(*) INTO nCount FROM "+tab+" WHERE "+where;
		}

		private string BuildCommandIFExecute(string action)
		{
		    // The action is placed inside a single-quoted literal for EXECUTE IMMEDIATE, and runs
		    // only when the preceding count found nothing.
		    return "IF nCount=0 THEN EXECUTE IMMEDIATE '"+action+"'; END IF; ";
		}

		private string BuildCommandExecute(string action)
		{
		    return "EXECUTE IMMEDIATE '"+action+"'; ";
		}

		private string BuildCommandSeq(string table)
		{
		    return "CREATE SEQUENCE "+table+"_SEQ ";
		}

		/// <summary>
		/// Fills the id column from &lt;table&gt;_SEQ.NEXTVAL before each row is inserted;
		/// BuildIdentitySelect reads the same sequence's CURRVAL.
		/// </summary>
		private string BuildCommandTrigger(string table, string field)
		{
		    return "CREATE OR REPLACE TRIGGER BI_"+table+" BEFORE INSERT ON "+table+" FOR EACH ROW BEGIN SELECT "+table+"_SEQ.NEXTVAL INTO :NEW." + field + " FROM DUAL; END;";
		}

		/// <summary>
		/// Returns a single PL/SQL block: if USER_TABLES has no such table it creates the table
		/// plus, when an ID field exists, its sequence and trigger; otherwise it adds each column
		/// missing from USER_TAB_COLS.
		/// </summary>
		protected override string[] BuildCreateTable(Meta meta)
		{
		    List<string> array = new List<string>();

		    StringBuilder create = new StringBuilder();
		    StringBuilder table = new StringBuilder();
		    StringBuilder extra = new StringBuilder();
		    StringBuilder seq   = new StringBuilder();
		    StringBuilder trg   = new StringBuilder();

		    bool first = true;

            table.Append(" CREATE TABLE ");
            table.Append(meta.dbtable);
            table.Append("(");
		    
		    foreach (Field field in meta.fields)
		    {
			    if (field.owner != -1)
				    continue;

			    if (field.overloaded)
                    continue;

			    if (field.subquery != null)
                    continue;

                if (first) first=false; else table.Append(",");

                table.Append(" ");
			    table.Append(BuildColumnDef(meta, field));

			    // Only the ID field fills seq and trg, so an empty seq later means the table has
			    // no id column and gets no sequence or trigger.
			    if (field.Name == "ID") {
				seq.Append(BuildCommandSeq(meta.dbtable));
				trg.Append(BuildCommandTrigger(meta.dbtable, field.dbname));
			    } 
		    }

		    table.Append(')');

		    // This loop needs seq already built by the previous loop, since a missing ID column
		    // re-creates the sequence from it.
		    foreach (Field field in meta.fields)
		    {
			    if (field.owner != -1)
				    continue;

			    if (field.overloaded)
                    continue;

			    if (field.subquery != null)
                    continue;

			    extra.Append(BuildCommandSelect("USER_TAB_COLS", "table_name='"+meta.dbtable.ToUpper()+"' AND column_name='"+field.dbname.ToUpper()+"'; "));
			    extra.Append(" ");
			    // A missing ID column is added together with its sequence and trigger inside one
			    // IF branch; other columns are added one by one.
			    if (field.Name == "ID")
			    {
			        extra.Append(" IF nCount=0 THEN ");
			        extra.Append(" BEGIN ");
				    extra.Append(BuildCommandExecute(" ALTER TABLE "+meta.dbtable+" ADD "+BuildColumnDef(meta, field).ToString()));
				    extra.Append(BuildCommandExecute(seq.ToString()));
				    extra.Append(BuildCommandExecute(BuildCommandTrigger(meta.dbtable, field.dbname)));
				    extra.Append(" END; ");
			        extra.Append(" END IF; ");
			    }
			    else
				    extra.Append(BuildCommandIFExecute(" ALTER TABLE "+meta.dbtable+" ADD "+BuildColumnDef(meta, field).ToString()));
		    }

		    create.Append(BuildCommandDeclare());
		    create.Append(" BEGIN ");
		    create.Append(BuildCommandSelect("USER_TABLES", "table_name='"+meta.dbtable.ToUpper()+"'; "));
		    create.Append(" IF nCount=0 THEN ");
			create.Append("BEGIN ");
		    create.Append(BuildCommandExecute(table.ToString()));
		    if (seq.Length>0)
		    {
			    create.Append(BuildCommandExecute(seq.ToString()));
			    create.Append(BuildCommandExecute(trg.ToString()));
		    }
			create.Append(" END; ");
		    create.Append(" ELSE ");
			create.Append(" BEGIN ");
		    create.Append(extra.ToString());
			create.Append("END; ");
		    create.Append("END IF; ");

		    create.Append("END;");

		    // The builder returns an array, but this dialect puts everything into one block.
		    array.Insert(0, create.ToString());

		    return array.ToArray();
		}

		/// <summary>
		/// One block per index, each checking USER_INDEXES for the formatted index name before
		/// running CREATE [UNIQUE] INDEX.
		/// </summary>
		protected override string[] BuildCreateIndices(Meta meta)
		{
			List<string> res = new List<string>();

			int count = 1;
			foreach (Index index in meta.indices)
			{
				StringBuilder exists = new StringBuilder();

				StringBuilder create = new StringBuilder();

                if (index.unique)
                    create.Append("CREATE UNIQUE INDEX ");
                else
                    create.Append("CREATE INDEX ");

                create.Append(index.name.F(meta.dbtable));
				create.Append(" ON ");
				create.Append(meta.dbtable);
				create.Append("(");

				bool first = true;

				foreach (string fieldName in index.fields)
				{
					if (first) first = false;
					else
						create.Append(", ");

					// Index fields are given by field name and turned into column names here.
					create.Append(GetDBFieldName(meta, fieldName));
				}

				create.Append(")");

				exists.Append(BuildCommandDeclare());
				exists.Append("BEGIN ");
				exists.Append(BuildCommandSelect("USER_INDEXES", "index_name='"+index.name.F(meta.dbtable).ToUpper()+"';"));
			    exists.Append(BuildCommandIFExecute(create.ToString()));
				exists.Append("END; ");

				res.Add(exists.ToString());

				count++;
			}
			return res.ToArray();
		}

		/// <summary>
		/// One block per own, plain, fk-flagged field, adding the constraint only if
		/// USER_CONSTRAINTS lacks its name.
		/// </summary>
		protected override string[] BuildCreateFKs(Meta meta)
		{
			List<string> res = new List<string>();

			foreach (var field in meta.fields) {
			    if (field.owner != -1)
				    continue;

			    if (field.overloaded)
                    continue;

			    if (field.subquery != null)
                    continue;

				if (field.fk) {

					StringBuilder exists = new StringBuilder();
					StringBuilder create = new StringBuilder();

					string name1,name2;

					// The constraint name joins the first ten characters of the column and of the
					// target table, at most 21 characters: CUSTOMER_ID_REF and ORDERS give
					// CUSTOMER_I_ORDERS; two columns with the same first ten characters pointing
					// at the same table get the same name, and the existence check then skips the
					// second.
					if (field.dbname.Length > 10) name1 = field.dbname.Substring(0, 10);
					else name1 = field.dbname;

					if (field.join.dstdbname.Length > 10) name2 = field.join.dstdbname.Substring(0, 10);
					else name2 = field.join.dstdbname;

					string index_name = name1 + "_" + name2;

					create.Append(" ALTER TABLE ");
					create.Append(meta.dbtable);
					create.Append(" ADD CONSTRAINT " + index_name + " FOREIGN KEY (");
					create.Append(field.dbname);
					create.Append(") ");
					create.Append(" REFERENCES ");
					create.Append(field.join.dstdbname);
					create.Append("(");
					if (field.join.dstprefix!=null) {
						create.Append(field.join.dstprefix);
						create.Append("_");
					}
					create.Append("ID)");

					// Any other action adds no ON DELETE clause, leaving Oracle's default.
					if (field.fkaction==FKAction.Cascade)
						create.AppendLine(" ON DELETE CASCADE ");
					if (field.fkaction==FKAction.SetNull)
						create.AppendLine(" ON DELETE SET NULL ");

					exists.Append(BuildCommandDeclare());
					exists.Append("BEGIN ");
					exists.Append(BuildCommandSelect("USER_CONSTRAINTS", "constraint_name='"+index_name.ToUpper()+"';"));
			        exists.Append(BuildCommandIFExecute(create.ToString()));
					exists.Append("END; ");

					res.Add(exists.ToString());
				}
			}

			return res.ToArray();
		}

		/// <summary>
		/// Returns two statements, a DROP VIEW followed by CREATE VIEW; with no viewtype, viewquery
		/// is the whole SELECT, otherwise it is appended as the WHERE condition of the viewtype's
		/// select.
		/// </summary>
		protected override string[] BuildCreateView(Meta meta)
		{
			List<string> res = new List<string>();

			StringBuilder drop = new StringBuilder();
			drop.Append("DROP VIEW ");
			drop.Append(meta.dbtable);
			drop.AppendLine(";");

			res.Add(drop.ToString());

			StringBuilder query = new StringBuilder();

			query.Append("CREATE VIEW ");
			query.Append(meta.dbtable);
			query.Append(" AS ");

			if (meta.viewtype == null)
			{
				query.Append(meta.viewquery);
			}
			else
			{
				query.Append(BuildSelect(meta.viewtype, -1));

				if (!String.IsNullOrEmpty(meta.viewquery))
				{
					query.Append(" WHERE ");
					query.Append(meta.viewquery);
				}
			}

			res.Add(query.ToString());

			return res.ToArray();
		}

		protected override string BuildInsertBulkStart(Meta meta)
		{
			return "";
		}

		protected override string BuildInsertBulkEnd(Meta meta)
		{
			return "";
		}

		/// <summary>
		/// Loops over the table's referential constraints (type 'R') and enables or disables each;
		/// the '||c.constraint_name||' piece closes and reopens the string literal so the loop
		/// variable is concatenated in, e.g. 'ALTER TABLE ORDERS DISABLE CONSTRAINT
		/// '||c.constraint_name||' '.
		/// </summary>
		private string BuildActionFKs(Meta meta, string action)
		{
			StringBuilder query = new StringBuilder();

			string action_q = "ALTER TABLE "+meta.dbtable.ToUpper()+" "+action+" CONSTRAINT '||c.constraint_name||' ";

			query.Append("BEGIN ");
			query.Append("FOR c IN (SELECT constraint_name FROM USER_CONSTRAINTS WHERE table_name='"+meta.dbtable.ToUpper()+"' AND ");
			query.Append("constraint_type='R') ");
			query.Append("LOOP ");
			query.Append("EXECUTE IMMEDIATE '"+action_q+"'; ");
			query.Append("END LOOP;");
			query.Append("END;");

			return query.ToString();
		}

		protected override string[] BuildEnableFKs(Meta meta)
		{
			List<string> res = new List<string>();
			res.Add(BuildActionFKs(meta, "ENABLE"));
			return res.ToArray();
		}

		protected override string[] BuildDisableFKs(Meta meta)
		{
			List<string> res = new List<string>();
			res.Add(BuildActionFKs(meta, "DISABLE"));
			return res.ToArray();
		}
	}
}
