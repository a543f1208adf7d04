/*
 * Builds database queries in an immutable way. Each Where, OrderBy, GroupBy, Select, Limit or
 * Distinct call copies the current query into a new instance through the protected constructor,
 * then adds one clause to the copy, so the query it was called on is not modified. The many
 * explicit interface members forward to a few private helpers. The generic parameters change as a
 * chain moves from filtering to grouping to projecting. Execution renders the SQL text, creates a
 * command, fills its arguments, and then hands the command to either a synchronous or an
 * asynchronous executor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence.Query {
	/// <summary>
	/// TBase is the queried record type. TGroup is the key produced by GroupBy. TResult is the
	/// element type that Execute yields.
	/// </summary>
	internal class Query<TBase, TGroup, TResult> : QueryBase,
		 IQuery<TBase>,
		 IGroupedQuery<TBase, TGroup>,
		 ISortedQuery<TBase>,
		 ISortedGroupedQuery<TBase, TGroup>,
		 ISelectedQuery<TResult>
		where TBase : IRecord {
		#region ·½·¨

		/// <summary>×Ó²éÑ¯¹¹Ôìº¯Êý¡£</summary>
		/// <param name="meta">Ä¿±êÊý¾Ý¿â°æ±¾³ÌÐòÊý¾Ý //ÔÝ¶ù ;NDAPÊµÌåÐÅÏ¢½á¹¹¡£</param>
		/// <param name="builder">²éÑ¯¹¹½¨Æ÷¡£</param>
		/// <param name="p">³Ö¾Ã²ã¡£</param>
		public Query(Meta meta, QueryBuilder builder, AbstractPersistence p) : base(meta, builder, p) { }

		/// <summary>ÉÏÒ»²éÑ¯¹¹Ôìº¯Êý¡£</summary>
		/// <param name="baseQuery">»ùÀà¡£</param>
		protected Query(QueryBase baseQuery) : base(baseQuery) { }

		Query<TBase, TGroup, TResult> WhereImpl(Expression<Predicate<TBase>> where) {
			// The clause goes on the copy rather than on this instance, so a query object can be
			// reused as the shared base of several different chains.
			var query = new Query<TBase, TGroup, TResult>(this);
			query.AddWhere(where);
			return query;
		}

		Query<TBase, TGroup, TResult> WhereImpl(string sql, params object[] args) {
			var query = new Query<TBase, TGroup, TResult>(this);
			query.AddWhere(sql, args);
			return query;
		}

		Query<TBase, TGroup, TResult> WhereFieldImpl(string field, object value) {
			// The condition refers to the placeholder P0, and value is passed on as the single
			// argument of the raw-SQL overload.
			string sql = builder.BuildCondition<TBase>(true, field, "P0", value);
			return WhereImpl(sql, value);
		}

		Query<TBase, TGroup, TResult> OrderImpl<T>(Expression<Func<T, object>> order, bool asc) {
			var query = new Query<TBase, TGroup, TResult>(this);
			query.AddOrder(order, asc);
			return query;
		}

		Query<TBase, TGroup, TNewResult> SelectImpl<T, TNewResult>(Expression<Func<T, TNewResult>> selector) {
			var query = new Query<TBase, TGroup, TNewResult>(this);
			query.SetSelect(selector);
			return query;
		}

		/// <summary>
		/// If FillArgs throws, the command is disposed here and the exception is rethrown. On
		/// success, the command passes to the executor, which becomes responsible for it.
		/// </summary>
		T BuildAndExecute<T>(Func<IDbCommand, T> executor) {
			string text = BuildText<TBase>();
			var cmd = p.DB.CreateCommand(text);

			try {
				FillArgs(cmd);
			} catch {
				cmd.Dispose();
				throw;
			}

			return executor(cmd);
		}

		/// <summary>
		/// All rows are read and the command is disposed before any row is mapped. A row whose
		/// adapter returns null leaves its slot at default and sets hasNull. For example, with
		/// three rows where the middle one maps to null, the array is [a, default, c], and after
		/// sorting the lazy filter yields two items.
		/// </summary>
		IEnumerable<TResult> SyncExecutor(IDbCommand cmd) {
			IRow[] rows;
			using (cmd) {
				rows = p.DB.ExecuteQuery(cmd);
			}

			TResult[] ret = new TResult[rows.Length];
			var adapter = SelectorBuilder.Build<TResult>(p, exprSelect);

			bool hasNull = false;
			for (int i = 0; i < rows.Length; ++i) {
				var temp = adapter(rows[i]);
				if (temp == null) hasNull = true;
				else ret[i] = temp;
			}

			// Sorting happens in memory on the mapped array, before null slots are filtered out.
			p.ApplySort(ret);
			return hasNull ? Enumerable.Where(ret, r => r != null) : ret;
		}

		IAsyncEnumerable<TResult> AsyncExecutor(IDbCommand cmd) {
			// The command is handed to ExecuteAsync, and mapping of each record is deferred to
			// AsyncSelect using the current exprSelect.
			var records = p.DB.ExecuteAsync(cmd);
			var ret = new AsyncSelect<TBase, TResult>(p, records, exprSelect);
			return ret;
		}

		#endregion

		#region IQuery<TBase> ³ÉÔ±

		ISelectedQuery<TNewResult> ISelectable<TBase>.Select<TNewResult>(Expression<Func<TBase, TNewResult>> selector) {
			return SelectImpl<TBase, TNewResult>(selector);
		}

		/// <summary>
		/// Without a selector, the result type becomes TBase itself, and whatever selector was
		/// copied from this query is left as it is.
		/// </summary>
		ISelectedQuery<TBase> IDirectSelectable<TBase>.Select() {
			return new Query<TBase, TGroup, TBase>(this);
		}

		#endregion

		#region IQuery<TBase> ÏÔÊ½ÊµÏÖ³ÉÔ±

		IQuery<TBase> INarrowable<TBase, IQuery<TBase>>.Where(Expression<Predicate<TBase>> where) {
			return WhereImpl(where);
		}

		IQuery<TBase> INarrowable<TBase, IQuery<TBase>>.Where(string sql, params object[] args) {
			return WhereImpl(sql, args);
		}

		IQuery<TBase> INarrowable<TBase, IQuery<TBase>>.WhereField(string field, object value) {
			return WhereFieldImpl(field, value);
		}

		#endregion

		#region IGroupedQuery<TBase, TGroup> ³ÉÔ±

		public IGroupedQuery<TBase, TNewGroup> GroupBy<TNewGroup>(Expression<Func<TBase, TNewGroup>> group) {
			// Only the group type parameter changes; TResult is kept from the current query.
			var query = new Query<TBase, TNewGroup, TResult>(this);
			query.SetGroup(group);
			return query;
		}

		#endregion

		#region ISortedQuery<TBase> ³ÉÔ±

		ISortedQuery<TBase> ISortable<TBase, TBase, ISortedQuery<TBase>>.OrderBy(Expression<Func<TBase, object>> order) {
			return OrderImpl(order, true);
		}

		ISortedQuery<TBase> ISortable<TBase, TBase, ISortedQuery<TBase>>.OrderByDescending(Expression<Func<TBase, object>> order) {
			return OrderImpl(order, false);
		}

		#endregion

		#region ISortedQuery<TBase> ÏÔÊ½ÊµÏÖ³ÉÔ±

		ISortedQuery<TBase> INarrowable<TBase, ISortedQuery<TBase>>.Where(Expression<Predicate<TBase>> where) {
			return WhereImpl(where);
		}

		ISortedQuery<TBase> INarrowable<TBase, ISortedQuery<TBase>>.Where(string sql, params object[] args) {
			return WhereImpl(sql, args);
		}

		ISortedQuery<TBase> INarrowable<TBase, ISortedQuery<TBase>>.WhereField(string field, object value) {
			return WhereFieldImpl(field, value);
		}

		/// <summary>
		/// ThenBy and OrderBy both go through OrderImpl with the same arguments, so this class
		/// treats them identically.
		/// </summary>
		ISortedQuery<TBase> ISorted<TBase, TBase, ISortedQuery<TBase>>.ThenBy(Expression<Func<TBase, object>> order) {
			return OrderImpl(order, true);
		}

		ISortedQuery<TBase> ISorted<TBase, TBase, ISortedQuery<TBase>>.ThenByDescending(Expression<Func<TBase, object>> order) {
			return OrderImpl(order, false);
		}

		#endregion

		#region ISelectedQuery<TResult> ³ÉÔ±

		ISelectedQuery<TNewResult> ISelectable<IGroup<TBase, TGroup>>.Select<TNewResult>(Expression<Func<IGroup<TBase, TGroup>, TNewResult>> selector) {
			return SelectImpl(selector);
		}

		#endregion

		#region ISortedGroupedQuery<TBase, TGroup> ³ÉÔ±

		ISortedGroupedQuery<TBase, TGroup> ISortable<TBase, IGroup<TBase, TGroup>, ISortedGroupedQuery<TBase, TGroup>>.OrderBy(Expression<Func<IGroup<TBase, TGroup>, object>> order) {
			return OrderImpl(order, true);
		}

		ISortedGroupedQuery<TBase, TGroup> ISortable<TBase, IGroup<TBase, TGroup>, ISortedGroupedQuery<TBase, TGroup>>.OrderByDescending(Expression<Func<IGroup<TBase, TGroup>, object>> order) {
			return OrderImpl(order, false);
		}

		ISortedGroupedQuery<TBase, TGroup> ISorted<TBase, IGroup<TBase, TGroup>, ISortedGroupedQuery<TBase, TGroup>>.ThenBy(Expression<Func<IGroup<TBase, TGroup>, object>> order) {
			return OrderImpl(order, true);
		}

		ISortedGroupedQuery<TBase, TGroup> ISorted<TBase, IGroup<TBase, TGroup>, ISortedGroupedQuery<TBase, TGroup>>.ThenByDescending(Expression<Func<IGroup<TBase, TGroup>, object>> order) {
			return OrderImpl(order, false);
		}

		#endregion

		#region ISelectedQuery<TResult> ³ÉÔ±

		ISelectedQuery<TResult> ISelectedQuery<TResult>.Limit(int limit) {
			// Limit and Distinct each also produce a new query, keeping earlier instances
			// unchanged.
			var query = new Query<TBase, TGroup, TResult>(this);
			query.SetLimit(limit);
			return query;
		}

		ISelectedQuery<TResult> ISelectedQuery<TResult>.Distinct() {
			var query = new Query<TBase, TGroup, TResult>(this);
			query.SetDistinct(true);
			return query;
		}

		IEnumerable<TResult> ISelectedQuery<TResult>.Execute() {
			// The query runs at the time of the call rather than on enumeration, because
			// SyncExecutor reads every row before it returns.
			return BuildAndExecute<IEnumerable<TResult>>(SyncExecutor);
		}

		IAsyncEnumerable<TResult> ISelectedQuery<TResult>.ExecuteAsync() {
			return BuildAndExecute<IAsyncEnumerable<TResult>>(AsyncExecutor);
		}

		#endregion

		public override string ToString() {
			string text = BuildText<TBase>();
			for (int i = 0; i < sqlArgs.Count; ++i) {
				text += "\n@P" + i + "=" + sqlArgs[i];
			}
			return text;
		}
	}
}
