/*
 * Writes an audit row to the TrackerLog table when a record is created, updated or deleted, if the
 * record's type carries a TrackedAttribute that selects that kind of change, and answers queries
 * over those rows. PreLoad registers the TrackerLog table and creates the attribute cache. Install
 * subscribes to the static RecordBase events, and Uninstall removes the same handlers. Each
 * handler checks the cached flags for the record's type through TrackChangeIfSet, then logs
 * through the persistence instance that raised the event. The GetChanges overloads read rows back
 * by type name, key, time window and change kind.
 */
using System;
using Dorvetec.ServiceProvider;
using System.Collections.Generic;
using Dorvetec.Persistence;
using System.Reflection;

namespace Dorvetec.Persistence
{

    /// <summary>
    /// Tracks Create, Update and Delete changes for all records on TrackedAttribute types.
    /// </summary>
    public class PersistenceTracker : ServiceBase, ITracker
    {

        // tamanho maximo do valor coluna tracker
        internal const int VALUE_LEN = 128;

        /// <summary>
        /// Shared by all instances and keyed by record type, it holds the ChangeKind flags from the
        /// type's TrackedAttribute, or None when the type has none. It is only created in PreLoad,
        /// so PreLoad must run before any change is tracked.
        /// </summary>
        static Dictionary<Type, ChangeKind> trackedCache;

        /// <inheritdoc/>
        public override void PreLoad(IConfiguration config)
        {
            // The TrackerLog table is registered and committed in its own transaction, so it
            // exists before any handler inserts into it.
            using (var t = Services.BeginTransaction())
            {
                var p = t.Get<IPersistence>();
                p.Register<TrackerLog>();
                t.Commit();
            }
            trackedCache = new Dictionary<Type, ChangeKind>();
        }

        /// <inheritdoc/>		
        public IChangeRecord[] GetChanges<T>(T record) where T : IRecord
        {
            using (var p = Transaction.Get<IPersistence>())
            {
                // Rows are matched by the type's short Name, the same value TrackChange stores, so
                // two record types with the same name in different namespaces share log rows.
                string name = typeof(T).Name;
                return p.GetWhere<TrackerLog>(change => change.TableName == name && change.TableKey == record.ID);
            }
        }

        /// <inheritdoc/>
        public IChangeRecord[] GetChanges<T>() where T : IRecord
        {
            using (var p = Transaction.Get<IPersistence>())
            {
                string name = typeof(T).Name;
                return p.GetWhere<TrackerLog>(change => change.TableName == name);
            }
        }

        /// <inheritdoc/>
        public IChangeRecord[] GetChanges(string type, DateTime? after, DateTime? before, ChangeKind kind, long? id)
        {
            using (var p = Transaction.Get<IPersistence>())
            {
                // Missing bounds fall back to fixed dates far before and after any expected
                // timestamp. Both comparisons are strict, so a row stamped exactly at after or
                // before is excluded.
                var da = after ?? new DateTime(1900, 1, 1);
                var db = before ?? new DateTime(2100, 1, 1);
                IEnumerable<TrackerLog> items;
                // Four query shapes cover whether a key and a type name were given. A null or
                // empty type matches rows of every table.
                if (id != null)
                {
                    if( string.IsNullOrEmpty(type) )
                        items = p.GetWhere<TrackerLog>(
                            change =>
                                change.DateTime > da
                                && change.DateTime < db
                                && change.TableKey == id
                                );
                    else
                        items = p.GetWhere<TrackerLog>(
                            change =>
                                change.TableName == type
                                && change.DateTime > da
                                && change.DateTime < db
                                && change.TableKey == id
                                );
                }
                else
                {
                    if( string.IsNullOrEmpty(type) )
                        items = p.GetWhere<TrackerLog>(
                            change => change.DateTime > da && change.DateTime < db );
                    else
                        items = p.GetWhere<TrackerLog>(
                            change =>
                                change.TableName == type
                                && change.DateTime > da
                                && change.DateTime < db
                                );
                }
                // The kind filter runs in memory after the fetch and keeps a row when its flags
                // share any bit with kind. ChangeKind.None therefore returns nothing, while a
                // combined value such as Insert|Delete matches rows of either kind.
                items = items.Where(change => ((change.ChangeKind & kind) != ChangeKind.None));
                return items.ToArray();
            }
        }

        /// <summary>
        /// Reads the TrackedAttribute once per type and caches its flags, so reflection runs only
        /// on the first change of each type. Untracked types cache None and are never looked up
        /// again.
        /// </summary>
        ChangeKind GetChangesKind(Type type)
        {
            if (!trackedCache.ContainsKey(type))
            {
                var attr = Attribute.GetCustomAttribute(type, typeof(TrackedAttribute)) as TrackedAttribute;
                if (attr == null)
                    trackedCache[type] = ChangeKind.None;
                else
                    trackedCache[type] = attr.TrackedChanges;
            }
            return trackedCache[type];
        }

        /// <summary>
        /// Logs the whole record rather than one field, so TableField and PreviousValue stay null.
        /// It stamps the current local time and user and stores the record's string form, cut to
        /// its first 8000 characters. The row is inserted through the same persistence instance
        /// that raised the event.
        /// </summary>
        void TrackChange(IPersistence p, RecordBase record, ChangeKind kind)
        {
            var log = p.New<TrackerLog>();
            log.TableName = record.GetType().Name;
            log.TableKey = record.ID;
            log.TableField = null;
            log.DateTime = DateTime.Now;
            log.ChangeKind = kind;
            log.Operator = DorvetecEnv.User;
            log.PreviousValue = null;
            var s = record.ToRecordString();
            if (s != null && s.Length > 8000)
                s = s.Substring(0, 8000);
            log.CurrentValue = s;
            p.Insert(log);
        }

        void TrackChangeIfSet(IPersistence p, RecordBase record, ChangeKind kind)
        {
            // Every bit of kind must be set in the type's tracked flags. For example, a type
            // tracking only Update and Delete logs nothing for Insert.
            if ((GetChangesKind(record.GetType()) & kind) == kind)
                TrackChange(p, record, kind);
        }

        /// <inheritdoc/>		
        public void Install()
        {
            // Calling Install twice adds each handler twice, which logs every change twice. Each
            // Uninstall call removes one subscription of each handler.
            RecordBase.Created += RecordBase_Created;
            RecordBase.Updated += RecordBase_Updated;
            RecordBase.Deleted += RecordBase_Deleted;
        }

        void RecordBase_Deleted(IPersistence p, RecordBase record)
        {
            TrackChangeIfSet(p, record, ChangeKind.Delete);
        }

        void RecordBase_Updated(IPersistence p, RecordBase record)
        {
            TrackChangeIfSet(p, record, ChangeKind.Update);
        }

        void RecordBase_Created(IPersistence p, RecordBase record)
        {
            // A create is logged as ChangeKind.Insert.
            TrackChangeIfSet(p, record, ChangeKind.Insert);
        }

        /// <inheritdoc/>		
        public void Uninstall()
        {
            RecordBase.Created -= RecordBase_Created;
            RecordBase.Updated -= RecordBase_Updated;
            RecordBase.Deleted -= RecordBase_Deleted;
        }


    }

}
