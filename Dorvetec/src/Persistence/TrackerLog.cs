/*
 * Declares the records behind change tracking. TrackerLog holds one row per logged insert, delete
 * or update; the triggers write these rows and GetChanges reads them. UpdateLog holds a query
 * string with a time.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	/// <summary>
	/// The tl prefix gives the tl_ columns the triggers insert into, and the index matches the
	/// per-record lookup by table name and key.
	/// </summary>
	[Table (Prefix="tl")]
	[Index ("tl_TableName", "tl_TableKey")]
	public abstract class TrackerLog : RecordBase, IChangeRecord
	{
		internal const int			VALUE_LEN = 8000;

		[Length(64)]
		[Persistent]
		public abstract string TableName { get; set; }
		[Persistent]
		public abstract long TableKey { get; set; }
		[Length(64)]
		[Persistent]
		public abstract string TableField { get; set; }
		[Persistent]
		public abstract DateTime DateTime { get; set; }
		[Persistent]
		public abstract ChangeKind ChangeKind { get; set; }
		[Persistent]
		[Length (255)]
		public abstract string Operator { get; set; }
		[Persistent]
		[Length (VALUE_LEN)]
		public abstract string PreviousValue { get; set; }
		[Persistent]
		[Length (VALUE_LEN)]
		public abstract string CurrentValue { get; set; }

		public string ChangeKindFmt {
			get {
				return ChangeKind.ToString();
			}
		}
	}
	[Table("UpdateLog", "ul")]
	public abstract class UpdateLog : RecordBase
	{
		[Persistent]
		public abstract DateTime Execution { get; set; }
		[Persistent]
		[Length (2147483647)]
		public abstract string Query { get; set; }
	}
}
