/*
 * Adapts the base ANSI query builder to another SQL dialect by overriding column type names and a
 * few statement shapes. Type properties are fixed names or format strings whose placeholders the
 * caller fills. Joins are bracketed through a header and footer pair. Truncation becomes a plain
 * DELETE, and the new identity is read with SELECT @@IDENTITY. Locking uses a self-assigning
 * UPDATE, and column definitions special-case the ID field.
 */
using System;
using System.Linq;
using System.Text;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	class AccessQueryBuilder : ANSIQueryBuilder
	{
        #region TypeLONG
        protected override string TypeLONG
        {
            get { return "LONG"; }
        }
        #endregion 

        #region TypeTIMESTAMP
        protected override string TypeTIMESTAMP
        {
            get { return "DATETIME"; }
        }
        #endregion

        #region TypeLongTEXT
        protected override string TypeLongTEXT
        {
            get { return "TEXT"; }
        }
        #endregion

        #region TypeMaxTEXT
        protected override string TypeMaxTEXT
        {
            get { return "TEXT"; }
        }
        #endregion 

        #region TypeTEXT
        /// <summary>
        /// Takes one format placeholder filled by the caller, so 50 gives VARCHAR(50); TypeDECIMAL
        /// below takes two, so 18 and 2 give DECIMAL(18, 2).
        /// </summary>
        protected override string TypeTEXT
        {
            get { return "VARCHAR({0})"; }
        }
        #endregion 

        #region TypeDECIMAL
        protected override string TypeDECIMAL
        {
            get { return "DECIMAL({0}, {1})"; }
        }
        #endregion

		#region TypeBOOL
		protected override string TypeBOOL
		{
            get { return "TINYINT"; }
		}
		#endregion

        #region TypeCHAR
        protected override string TypeCHAR
        {
            get { return "CHAR"; }
        }
        #endregion

        #region TypeMaxBLOB
        /// <summary>
        /// The bounded and unbounded binary types both map to IMAGE, as both large text types above
        /// map to TEXT.
        /// </summary>
        protected override string TypeMaxBLOB
        {
			get { return "IMAGE"; }
        }
        #endregion

        #region TypeBLOB
        protected override string TypeBLOB
        {
			get { return "IMAGE"; }
        }
        #endregion

        #region LongTEXTLength
        protected override int LongTEXTLength
        {
            get { return 255; }
        }
        #endregion

        public AccessQueryBuilder(MetaBuilder metaBuilder)
			: base(metaBuilder)
		{
		}

        #region AppendSelectTableHeader(Meta meta, StringBuilder sb)
        /// <summary>
        /// Writes one opening parenthesis per join before the first table, and each footer call
        /// closes one. With two joins the FROM part nests as ((A JOIN B ...) JOIN C ...), balanced
        /// as long as the footer runs once per join.
        /// </summary>
        protected override void AppendSelectTableHeader(Meta meta, StringBuilder sb)
		{
            for (int i = 0; i < meta.joins.Length; sb.Append("("), i++) ;
		}
		#endregion

        #region AppendSelectJoinFooter(Meta meta, Join join, StringBuilder sb)
        protected override void AppendSelectJoinFooter(Meta meta, Join join, StringBuilder sb)
		{
			sb.Append(")");
		}
		#endregion

        #region BuildTruncate(Type type)
        /// <summary>
        /// Uses DELETE FROM with no WHERE clause, so every row of the table is removed.
        /// </summary>
        public override string BuildTruncate(Type type)
        {
            Meta meta = metaBuilder.Build(type);
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM ");
            sb.Append(meta.dbtable);
            return sb.ToString();
        }
        #endregion

        #region BuildIdentitySelect(Meta meta)
        protected override string BuildIdentitySelect(Meta meta)
        {
            return "SELECT @@IDENTITY AS ID";
        }
        #endregion

        #region BuildLock(Meta meta)
        /// <summary>
        /// Picks the first column that is not ID (ignoring case) and has a database name, giving
        /// UPDATE t SET col=col WHERE {0}. The self-assignment leaves the data unchanged but still
        /// writes the row, and {0} is left for the caller's condition.
        /// </summary>
        protected override string BuildLock(Meta meta)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE " + meta.dbtable);
            sb.Append(" SET ");

            for (int i = 0; i < meta.fields.Length; i++)
            {
                Field field = meta.fields[i];
                
                if (string.Equals(field.name, "ID", StringComparison.CurrentCultureIgnoreCase))
                    continue;

                if (string.IsNullOrEmpty(field.dbname))
                    continue;

                sb.Append(meta.fields[i].dbname);
                sb.Append("=");
                sb.Append(meta.fields[i].dbname);
                break;
            }

            sb.Append(" WHERE {0}");
            return sb.ToString();
        }
        #endregion

        #region BuildColumnDef(Meta meta, Field field)
        /// <summary>
        /// A VARCHAR sqltype is cleared on the Field before the base call sees it. A field named
        /// exactly ID, matched case-sensitively unlike BuildLock, skips the base and becomes its
        /// dbname followed by AUTOINCREMENT PRIMARY KEY.
        /// </summary>
        protected override string BuildColumnDef(Meta meta, Field field)
        {
            if (field.sqltype != null && field.sqltype.StartsWith("VARCHAR", StringComparison.CurrentCultureIgnoreCase))
                field.sqltype = null;

            if (field.name == "ID")
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(field.dbname);
                sb.Append(" ");
                sb.Append("AUTOINCREMENT PRIMARY KEY");
                return sb.ToString();
            }
	
            return base.BuildColumnDef(meta, field);
        }
        #endregion
	}
}
