/*
 * Data access for IRecord types, marked TransactionalSingleton and AutoReadOnly. Reads return
 * typed arrays from lookups by id, field/value pairs, SQL text or expressions, with optional limit
 * and ordering. IQuery and IAsyncEnumerable give other forms of result. Writes cover insert,
 * update, delete, lock and reload; several sequence overloads take an IProgressCounter.
 * Registration of record types and DDL, structure creation, foreign-key toggling, stream backup
 * and restore, and field metadata complete the contract.
 */
#region Using

using System.Linq.Expressions;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Collections;
using System.IO;

#endregion

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.TransactionalSingleton), Transaction(TransactionModel.AutoReadOnly)]
	public interface IPersistence : IService {
		IDB DB { get; }
		Type[] Tables { get; }
		T GetById<T>(long id) where T : IRecord;
		T GetFirstBy<T>(string field, object value) where T : IRecord;
		/// <summary>
		/// String filters receive their values through the params args array. Overloads put limit
		/// first and ordering last, because a params parameter must come last.
		/// </summary>
		T[] GetWhere<T>(string where, params object[] args) where T : IRecord;
		T[] GetWhere<T>(int limit, string where, params object[] args) where T : IRecord;
		/// <summary>
		/// Here order is a plain array placed before args, since a method may have only one params
		/// parameter.
		/// </summary>
		T[] GetWhere<T>(int limit, string where, string[] order, params object[] args) where T : IRecord;
		T[] GetWhere<T>(Expression<Func<T, bool>> expression) where T : IRecord;
		T[] GetWhere<T>(Int32 limit, Expression<Func<T, Boolean>> expression) where T : IRecord;
		T[] GetWhere<T>(Int32 limit, Expression<Func<T, Boolean>> expression, params String[] order) where T : IRecord;
		T[] GetAll<T>() where T : IRecord;
		T[] GetAll<T>(Int32 limit) where T : IRecord;
		T[] GetAll<T>(Int32 limit, params String[] order) where T : IRecord;
		/// <summary>
		/// The dictionary is keyed by 64-bit values, the same type as IRecord.ID.
		/// </summary>
		IDictionary<Int64, T> GetAllAsCache<T>() where T : IRecord;
		/// <summary>
		/// Field/value filters come with one, two or three pairs, each with and without a limit and
		/// ordering.
		/// </summary>
		T[] GetBy<T>(String field, Object value) where T : IRecord;
		T[] GetBy<T>(Int32 limit, String field, Object value) where T : IRecord;
		T[] GetBy<T>(Int32 limit, String field, Object value, params String[] order) where T : IRecord;
		T[] GetBy<T>(String field1, Object value1, String field2, Object value2) where T : IRecord;
		T[] GetBy<T>(Int32 limit, String field1, Object value1, String field2, Object value2) where T : IRecord;
		T[] GetBy<T>(Int32 limit, String field1, Object value1, String field2, Object value2, params String[] order) where T : IRecord;
		T[] GetBy<T>(String field1, Object value1, String field2, Object value2, String field3, Object value3) where T : IRecord;
		T[] GetBy<T>(Int32 limit, String field1, Object value1, String field2, Object value2, String field3, Object value3) where T : IRecord;
		T[] GetBy<T>(Int32 limit, String field1, Object value1, String field2, Object value2, String field3, Object value3, params String[] order) where T : IRecord;
		IQuery<T> Query<T>() where T : IRecord;
		/// <summary>
		/// These async variants return IAsyncEnumerable instead of an array.
		/// </summary>
		IAsyncEnumerable<T> AsyncGetWhere<T>(String where, params Object[] args) where T : IRecord;
		IAsyncEnumerable<T> AsyncGetWhere<T>(Expression<Func<T, Boolean>> expression) where T : IRecord;
		IAsyncEnumerable<T> AsyncGetAll<T>() where T : IRecord;
		Int32 Reload<T>(T record) where T : IRecord;
		/// <summary>
		/// FillAll and Fill put records into a RecordDataTable instead of returning them. Fill
		/// takes an explicit row sequence.
		/// </summary>
		void FillAll<T>(RecordDataTable<T> tab) where T : IRecord;
		void FillAll<T>(Int32 limit, RecordDataTable<T> tab)  where T : IRecord;
		void FillAll<T>(Int32 limit, RecordDataTable<T> tab, params string[] order)  where T : IRecord;
		void Fill<T>(RecordDataTable<T> tab, IEnumerable<T> rows)  where T : IRecord;
		T New<T>() where T : IRecord;
		T MakeID<T>(long id) where T : IRecord;
		/// <summary>
		/// Single-record writes return an Int32. Sequence writes exist with and without an
		/// IProgressCounter.
		/// </summary>
		Int32 Insert<T>(T record) where T : IRecord;
		Int32 InsertBulk<T>(IEnumerable<T> records) where T : IRecord;
		Int32 Insert<T>(IEnumerable<T> records) where T : IRecord;
		Int32 Insert<T>(IEnumerable<T> records, IProgressCounter ipc) where T : IRecord;
		Int32 Update<T>(T record) where T : IRecord;
		Int32 Update<T>(IEnumerable<T> records) where T : IRecord;
		Int32 Update<T>(IEnumerable<T> records, IProgressCounter ipc) where T : IRecord;
		/// <summary>
		/// UpdateById sets one, two or three named fields on the row with the given id.
		/// </summary>
		Int32 UpdateById<T>(long id, string field1, Object value1) where T : IRecord;
		Int32 UpdateById<T>(long id, string field1, Object value1, string field2, Object value2) where T : IRecord;
		Int32 UpdateById<T>(long id, string field1, Object value1, string field2, Object value2, string field3, Object value3) where T : IRecord;
		Int32 UpdateWhere<T>(String where, String set, params Object[] args) where T : IRecord;
		void Lock<T>(T record) where T : IRecord;
		/// <summary>
		/// This overload takes neither a record nor a filter.
		/// </summary>
		Int32 Delete<T>() where T : IRecord;
		Int32 Delete<T>(T record) where T : IRecord;
		Int32 Delete<T>(IEnumerable<T> records) where T : IRecord;
		Int32 Delete<T>(IEnumerable<T> records, IProgressCounter ipc) where T : IRecord;
		Int32 DeleteBy<T>(string field, Object value) where T : IRecord;
		Int32 DeleteBy<T>(string field1, Object value1, string field2, Object value2) where T : IRecord;
		Int32 DeleteBy<T>(string field1, Object value1, string field2, Object value2, string field3, Object value3) where T : IRecord;
		Int32 DeleteById<T>(long id) where T : IRecord;
		Type GetTypeFor(Type type);
		void Register<T>() where T : IRecord;
		void RegisterDDL(String ddl);
		void CreateStructure();
		/// <summary>
		/// DisableFKs and EnableFKs are separate calls. Every disable needs a matching enable, also
		/// when the work between them throws.
		/// </summary>
		void DisableFKs();
		void EnableFKs();
		/// <summary>
		/// Backup writes to and Restore reads from streams the caller supplies. The generic and
		/// params-Type overloads back up only the given record types.
		/// </summary>
		void Backup(Stream outputStream);
		void Restore(Stream inputStream);
		void Backup<T>(Stream outputStream) where T : IRecord;
		void Backup(Stream outputStream, params Type[] types);
		IFieldInfo GetFieldInfo<T>(String field) where T : IRecord;
		IFieldInfo GetFieldInfo(Type type, String field);
	}
}
