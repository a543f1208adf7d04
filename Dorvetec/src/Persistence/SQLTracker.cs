/*
 * Keeps an audit log of table changes by installing SQL Server triggers that write rows into the
 * TrackerLog table, and reads that log back. PreLoad registers TrackerLog with persistence.
 * Install walks every registered table type, dropping and then recreating its triggers from the
 * Tracked, Table and Persistent attributes, while Uninstall only drops them. The GetChanges
 * overloads query the log through the current transaction's persistence service and match rows by
 * the CLR type name that the triggers write into TableName.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	public class SQLTracker : ServiceBase, ITracker
	{
		public override void PreLoad (IConfiguration config)
		{
			using (Transaction tran = Services.BeginTransaction ()) {
				tran.Get<IPersistence> ().Register<TrackerLog>();
				tran.Commit();
			}
		}
		/// <summary>
		/// Returns every log row for one record, found by its type name and ID, with no filter on
		/// change kind.
		/// </summary>
		public IChangeRecord[] GetChanges<T> (T record) where T : IRecord
		{
			using (IPersistence persistence = this.Transaction.Get<IPersistence> ()) {
				string name = typeof(T).Name;
				return persistence.GetWhere<TrackerLog> (change => (change.TableName == name && change.TableKey == record.ID));
			}
		}
		public IChangeRecord[] GetChanges<T> () where T : IRecord
		{
			using (IPersistence persistence = this.Transaction.Get<IPersistence> ()) {
				string name = typeof(T).Name;
				return persistence.GetWhere<TrackerLog> (change => change.TableName == name);
			}
		}
		/// <summary>
		/// Missing date bounds fall back to fixed, far-apart dates, so every query keeps the same
		/// shape. Both bounds are exclusive, so a row stamped exactly at after or before is left
		/// out. An empty type or a null id drops that condition, which is why there are four query
		/// shapes.
		/// </summary>
		public IChangeRecord[] GetChanges (string type, DateTime? after, DateTime? before, ChangeKind kind, long? id)
		{
			using (IPersistence persistence = this.Transaction.Get<IPersistence> ()) {
				IEnumerable<TrackerLog> list;
				DateTime dtAfter = after ?? new DateTime (1900, 1, 1);
				DateTime dtBefore = before ?? new DateTime (2100, 1, 1);

				if (id != null) {
					if (String.IsNullOrEmpty (type)) {
						list = persistence.GetWhere<TrackerLog> (change => (change.DateTime > dtAfter && change.DateTime < dtBefore && change.TableKey == id));
					} else {
						list = persistence.GetWhere<TrackerLog> (change => (change.TableName == type && change.DateTime > dtAfter && change.DateTime < dtBefore && change.TableKey == id));
					}
				} else {
					if (String.IsNullOrEmpty (type)) {
						list = persistence.GetWhere<TrackerLog> (change => (change.DateTime > dtAfter && change.DateTime < dtBefore));						
					} else {
						list = persistence.GetWhere<TrackerLog> (change => (change.TableName == type && change.DateTime > dtAfter && change.DateTime < dtBefore));
					}
				}

				// The kind filter runs in memory after the rows are loaded and keeps rows that
				// share any flag with kind. Passing Insert | Delete keeps insert and delete rows,
				// while ChangeKind.None keeps nothing.
				list = list.Where(change => ((change.ChangeKind & kind) != 0));
				return list.ToArray();
			}
		}

		void CreateTrigger (IDB db, Type type)
		{
			// Types without a Tracked attribute get no triggers.
			TrackedAttribute tracked = Attribute.GetCustomAttribute (type, typeof(TrackedAttribute)) as TrackedAttribute;
			if (tracked == null)
				return;
			// When there are several Table attributes, the last non-empty Prefix and Name win. A
			// prefix of ab turns the key column into ab_ID.
			TableAttribute[] tables = Attribute.GetCustomAttributes(type, typeof(TableAttribute)) as TableAttribute[]; 
			string prefix = "";
			string tableName = type.Name;
			foreach (TableAttribute table in tables) {
				if (!String.IsNullOrEmpty(table.Prefix))
					prefix = table.Prefix + "_";
				if (!String.IsNullOrEmpty(table.Name))
					tableName = table.Name;
			}

			// This column list is shared by every trigger, and the names carry TrackerLog's tl
			// prefix.
			string insertQuery = 
				"INSERT INTO " + typeof(TrackerLog).Name + "(tl_DateTime, tl_TableName, tl_TableKey, tl_TableField, tl_ChangeKind, tl_PreviousValue, tl_CurrentValue, tl_Operator) ";
			if((tracked.TrackedChanges & ChangeKind.Insert) == ChangeKind.Insert)
				db.ExecuteNonQuery(
					"CREATE TRIGGER " + type.Name + "_TrackInsert ON " + tableName + " FOR INSERT AS " +
					insertQuery +
					"SELECT GETDATE(), '" + type.Name + "', inserted." + prefix + "ID, NULL, " + (int)ChangeKind.Insert + 
					", NULL, NULL, SYSTEM_USER FROM inserted");
			if((tracked.TrackedChanges & ChangeKind.Delete) == ChangeKind.Delete)
				db.ExecuteNonQuery(
					"CREATE TRIGGER " + type.Name + "_TrackDelete ON " + tableName + " FOR DELETE AS " +
					insertQuery +
					"SELECT GETDATE(), '" + type.Name + "', deleted." + prefix + "ID, NULL, " + (int)ChangeKind.Delete + 
					", NULL, NULL, SYSTEM_USER FROM deleted");
			// Without the Update flag no update trigger is made, even if Detailed is set.
			if ((tracked.TrackedChanges & ChangeKind.Update) != ChangeKind.Update)
				return;
			// Detailed mode builds one trigger with an IF UPDATE block for each persistent
			// property, storing the old and new values per column. Properties marked Tracked with
			// ChangeKind.None are skipped.
			if ((tracked.TrackedChanges & ChangeKind.Detailed) == ChangeKind.Detailed) {
				string query = "CREATE TRIGGER " + type.Name + "_TrackUpdate ON " + tableName + " FOR UPDATE AS\n";
				PropertyInfo[] props = type.GetProperties (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (PropertyInfo prop in props) {
					PersistentAttribute [] persistents = Attribute.GetCustomAttributes (prop, typeof(PersistentAttribute)) as PersistentAttribute [];
					if (persistents.Length == 0)
						continue;
					TrackedAttribute trackedProp = Attribute.GetCustomAttribute (prop, typeof(TrackedAttribute)) as TrackedAttribute;
					if (trackedProp != null && trackedProp.TrackedChanges == ChangeKind.None)
						continue;
					string field = prefix + prop.Name;
					foreach (PersistentAttribute persistent in persistents) {
						if (!String.IsNullOrEmpty (persistent.Name))
							field = prefix + persistent.Name;
					}
					// The WHERE clause logs a row only when the value really changed. NULL is
					// handled separately because NULL <> value is not true in SQL. The log stores
					// prop.Name rather than the column name.
					query +=
						"IF UPDATE(" + field + ") " +
						insertQuery +
						"SELECT GETDATE(), '" + type.Name + "', inserted." + prefix + "ID, '" + prop.Name + "', " + (int)ChangeKind.Detailed + ", deleted." + field + ", inserted." + field + ", SYSTEM_USER\n" +
						"FROM inserted INNER JOIN deleted ON inserted." + prefix + "id = deleted." + prefix + "id\n" +
						"WHERE (deleted." + field + " IS NULL AND inserted." + field + " IS NOT NULL) " +
						"OR (deleted." + field + " IS NOT NULL AND inserted." + field + " IS NULL) " +
						"OR (deleted." + field + " <> inserted." + field + ")\n";
				}
				db.ExecuteNonQuery (query);
			} else {
				// Plain update mode writes one row per updated record, with no field and no
				// values.
				db.ExecuteNonQuery(
					"CREATE TRIGGER " + type.Name + "_TrackUpdate ON " + tableName + " FOR UPDATE AS " +
					insertQuery +
					"SELECT GETDATE(), '" + type.Name + "', inserted." + prefix + "ID, NULL, " + (int)ChangeKind.Update + 
					", NULL, NULL, SYSTEM_USER FROM inserted");
			}
		}
		/// <summary>
		/// Drops each of the three possible triggers only if sysobjects lists it, so tables that
		/// lack some or all of them raise no error.
		/// </summary>
		void RemoveTrigger (IDB db, Type type)
		{
			db.ExecuteNonQuery (
				"IF EXISTS(SELECT name FROM sysobjects WHERE name='" + type.Name + "_TrackInsert' AND type='TR') DROP TRIGGER " + type.Name + "_TrackInsert");
			db.ExecuteNonQuery (
				"IF EXISTS(SELECT name FROM sysobjects WHERE name='" + type.Name + "_TrackDelete' AND type='TR') DROP TRIGGER " + type.Name + "_TrackDelete");
			db.ExecuteNonQuery (
				"IF EXISTS(SELECT name FROM sysobjects WHERE name='" + type.Name + "_TrackUpdate' AND type='TR') DROP TRIGGER " + type.Name + "_TrackUpdate");
		}
		public void Install ()
		{
			IPersistence persistence = this.Transaction.Get<IPersistence>();
			// Dropping first lets Install run again without failing on triggers that already
			// exist.
			foreach (Type type in persistence.Tables) {
				RemoveTrigger (persistence.DB, type);
				CreateTrigger (persistence.DB, type);
			}
		}
		public void Uninstall ()
		{
			IPersistence persistence = this.Transaction.Get<IPersistence>();
			foreach (Type type in persistence.Tables) {
				RemoveTrigger (persistence.DB, type);
			}
		}
	}
}
