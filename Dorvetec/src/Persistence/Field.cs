using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	/// <summary>
	/// Read-only view of one persisted property; the fields are public so the mapping code can fill
	/// them in directly, while IField and IFieldInfo expose only the getters below.
	/// </summary>
	internal class Field : IField, IFieldInfo
	{
		
		public bool writable; // writable or readonly
		public bool overloaded; // overloaded with other field in object
		public bool unique; // unique values in DB
		public string dbname; // DB Name
		public string dbalias; // DB table alias to be used in SQL
		/// <summary>
		/// Only meaningful when dbalias is set.
		/// </summary>
		public int dbidx; // if has alias, idx of the field in query
		public string dbtablealias; // if part of a left outer join, the name of that table
		public string subquery; // name of nested query if any
		public bool subquerylist; // is this is nested[ ] or nested
		public bool subqueryrecord; // is this record in the outer query ?
		public System.Type dbtype; // DB Type

		/* These are defined in the "FIELD" table */
		public int owner;   // identifies object in DB
		/// <summary>
		/// Unique only together with owner, as ToString shows.
		/// </summary>
		public int id;      // identifies property in object
		public LookupMethod lookup; // has a lookup table
		public int length;
		public bool trim;
		public int precision;
		public bool fk;
		public object defaultvalue;
		public FKAction fkaction;

		// This defines a potential join for a path
		public Join join;
		public string path;

		public string associatedKey;
		public string sqltype;
		public bool isabstract; // abstract class as value, like a VALUELIST
		public bool markedforskip; // mark fields to be left out
		public bool inlined; // field is a nested class and should be inlined to the reporting query

		public string paramname;

		public override string ToString()
		{
			// Formats as "owner.id: TypeName name", for example "12.3: System.String Title". The
			// leading "" makes every + a string concatenation.
			return "" + owner + "." + id + ": " + type.FullName + " " + name;
		}
		public string Name
		{
			get { return name; }
		}
		public string DBName
		{
			get { return dbname; }
		}
		public Type DBType
		{
			get { return dbtype; }
		}
		public int Length
		{
			get { return length; }
		}
		public int Precision
		{
			get { return precision; }
		}
		public bool Unique
		{
			get { return unique; }
		}
	}
}
