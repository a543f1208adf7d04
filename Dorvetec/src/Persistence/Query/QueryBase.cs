/*
 * Accumulates the parts of a SQL statement: where conditions, bound arguments, order, grouping,
 * projection, limit and distinct. Subclasses add parts through the protected methods, and Visit
 * translates LINQ expressions with LinqBuilder, appending the values it finds to sqlArgs.
 * BuildText assembles the clauses in SELECT, WHERE, GROUP BY, ORDER BY order. FillArgs binds each
 * argument as @P plus its list index, so argument order must match placeholder numbering. The copy
 * constructor lets a derived query continue from another query's accumulated state.
 */
using System;
using Dorvetec.ServiceProvider;
using System.Linq.Expressions;
using System.Data;
using System.Collections.Generic;
using System.Text;

namespace Dorvetec.Persistence.Query
{
    abstract class QueryBase
    {

        Meta meta;
        protected QueryBuilder builder;
        protected AbstractPersistence p;
        StringBuilder sqlWhere;
        protected List<object> sqlArgs;
        StringBuilder sqlOrder;
        string sqlGroup;
        string sqlSelect;
        protected GenericExpression exprSelect;
        int limit;
        bool distinct;

        public QueryBase(Meta meta, QueryBuilder builder, AbstractPersistence p)
        {
            this.meta = meta;
            this.builder = builder;
            this.p = p;
            this.sqlWhere = new StringBuilder();
            this.sqlArgs = new List<object>();
            this.sqlOrder = new StringBuilder();
            this.sqlSelect = "";
            this.sqlGroup = "";
            this.limit = -1;
        }

        /// <summary>
        /// Contents of the text builders and the argument list are copied into this query's own
        /// containers, so later additions here leave the source query unchanged. The exprSelect
        /// expression is shared.
        /// </summary>
        protected QueryBase(QueryBase baseQuery) : this(baseQuery.meta, baseQuery.builder, baseQuery.p)
        {
            this.sqlWhere.Append(baseQuery.sqlWhere);
            this.sqlArgs.AddRange(baseQuery.sqlArgs);
            this.sqlOrder.Append(baseQuery.sqlOrder);
            this.sqlSelect = baseQuery.sqlSelect;
            this.sqlGroup = baseQuery.sqlGroup;
            this.exprSelect = baseQuery.exprSelect;
            this.limit = baseQuery.limit;
            this.distinct = baseQuery.distinct;
            this.limit = baseQuery.limit;
        }

        protected string Visit(GenericExpression expression, bool omitAliases)
        {
            var vis = new LinqBuilder(null, meta, null, builder);
            vis.OmitAliases = omitAliases;
            // The visitor receives the current argument count as its offset. Its values are
            // appended after the existing arguments, so their positions continue the numbering
            // already in use.
            vis.ValueOffset = sqlArgs.Count;
            vis.VisitExpression(expression.Body);
            sqlArgs.AddRange(vis.Values);
            return vis.Text;
        }

        void AddWhere(string where)
        {
            if (sqlWhere.Length > 0)
                sqlWhere.Append(" AND ");

            // Each condition is wrapped in parentheses before joining with AND, so an OR inside
            // one condition cannot bind across the others.
            sqlWhere.Append("(" + Expanders.F(where, "db0") + ")");
        }

        protected void AddWhere(string where, object[] args)
        {
            string bc = builder.GetBindChar();
            int offset = sqlArgs.Count;
            // Indexes are renumbered from highest to lowest so that p10 is rewritten before p1,
            // which could otherwise match its prefix. The ^ marker stops a renumbered name from
            // being matched again and is stripped afterwards. With bind character @ and offset 2,
            // "@p0 and @p1" becomes "@^P2 and @^P3", then "@P2 and @P3".
            for (int n = args.Length - 1; n >= 0; n--)
            {
                where = where.Replace(bc + "p" + n, bc + "^P" + (n + offset));
                where = where.Replace(bc + "P" + n, bc + "^P" + (n + offset));
                // When the builder's bind character is not @, placeholders written with @ are also
                // accepted and converted to the builder's character.
                if (bc != "@")
                {
                    where = where.Replace("@P" + n, bc + "^P" + (n + offset));
                    where = where.Replace("@p" + n, bc + "^P" + (n + offset));
                }
            }
            where = where.Replace(bc + "^P", bc + "P");
            AddWhere(where);

            // The arguments are appended after the renumbering, so their positions in sqlArgs
            // equal the new placeholder indexes.
            sqlArgs.AddRange(args);
        }

        protected void AddWhere<T>(Expression<global::System.Predicate<T>> where)
        {
            string whereARG = Visit(where, true);
            AddWhere(whereARG);
        }

        protected void AddOrder(string order)
        {
            if (sqlOrder.Length > 0)
                sqlOrder.Append(", ");
            sqlOrder.Append(order);
        }

        protected void AddOrder<T>(Expression<Func<T, object>> order, bool asc)
        {
            if (asc)
                AddOrder(Visit(order, true));
            else
                AddOrder(Visit(order, true) + " DESC");
        }
        protected void SetSelect<T, U>(Expression<Func<T, U>> selector)
        {
            exprSelect = selector;
            sqlSelect = Visit(selector, false);
        }

        protected void SetGroup<T, U>(Expression<Func<T, U>> group)
        {
            sqlGroup = Visit(group, true);
        }

        protected void SetLimit(int limit)
        {
            this.limit = limit;
        }

        protected void SetDistinct(bool distinct)
        {
            this.distinct = distinct;
        }

        protected string BuildText<T>()
        {
            string text;
            if (sqlSelect.Length > 0)
            {
                text = builder.BuildJoin(ServicesHelper.Expand<T>());
                text = $"SELECT {sqlSelect}\n{text}";
                // A limit of -1, the default, means no limit, while zero is still applied.
                if (limit >= 0)
                    text = builder.ApplyLimit(text, limit);
            }
            else
            {
                text = builder.BuildSelectFill(ServicesHelper.Expand<T>(), limit);
            }
            if (distinct)
                text = $"SELECT DISTINCT " + text.Substring(7);
            if (sqlWhere.Length > 0)
                text += $"\nWHERE\n  {sqlWhere}";
            if (sqlGroup.Length > 0)
                text += $"\nGROUP BY\n  {sqlGroup}";
            if (sqlOrder.Length > 0)
                text += $"\nORDER BY\n  {sqlOrder}";
            return text;
        }

        protected void FillArgs(IDbCommand cmd)
        {
            for (int n = 0; n < sqlArgs.Count; n++)
            {
                var arg = sqlArgs[n];
                // Names are always @P plus the list index, whatever the builder's bind character.
                p.DB.AddParameter(cmd, $"@P" + n, arg);
            }
        }

    }

}
