using System;

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// Marks a property stored in a database column. Name is the column name (default: the property
    /// name; the table prefix is added with "_"), DbType an explicit SQL type; a column is written
    /// only when Writable and the setter is public.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class PersistentAttribute : Attribute
    {
        private bool writable = true;

        public string Name { get; set; }
        public string DbType { get; set; }
        public bool Unique { get; set; }
        public bool Writable { get { return writable; } set { writable = value; } }
    }

    /// <summary>
    /// A persistent column with an exact SQL type in DbType, e.g. "decimal(18,2)"; its length and
    /// precision are taken from that type.
    /// </summary>
    public class ColumnAttribute : PersistentAttribute
    {
    }

    /// <summary>
    /// Table of a record type (default: the type name) and the prefix of its column names. ManualId:
    /// IDs are assigned by the caller; IsForeign: a table the framework does not create.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class TableAttribute : Attribute
    {
        public TableAttribute()
        {
        }

        public TableAttribute(string name, string prefix)
        {
            Prefix = prefix;
            Name = name;
        }

        public string Prefix { get; set; }
        public string Name { get; set; }
        public bool ManualId { get; set; }
        public bool IsForeign { get; set; }
    }

    /// <summary>
    /// A record mapped onto a database view: Query is the defining query, or with BaseType the
    /// condition added to the select of that type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ViewAttribute : Attribute
    {
        public string Name { get; set; }
        public string Query { get; set; }
        public Type BaseType { get; set; }
    }

    /// <summary>
    /// Size of a string or decimal column; -1 means not given. Trim cuts longer strings on write
    /// instead of rejecting them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class LengthAttribute : Attribute
    {
        public LengthAttribute(int length) : this(length, -1)
        {
        }

        public LengthAttribute(int length, int precision)
        {
            Length = length;
            Precision = precision;
        }

        public int Length { get; private set; }
        public int Precision { get; private set; }
        public bool Trim { get; set; }
    }

    /// <summary>
    /// How a reference property is loaded (see LookupMethod).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class LookupAttribute : Attribute
    {
        public LookupAttribute() : this(LookupMethod.Full)
        {
        }

        public LookupAttribute(LookupMethod method)
        {
            Method = method;
        }

        public LookupMethod Method { get; private set; }
    }

    /// <summary>
    /// Shorthand lookup attributes: [Lookup.Eager], [Lookup.IDOnly].
    /// </summary>
    public static class Lookup
    {
        public sealed class EagerAttribute : LookupAttribute
        {
            public EagerAttribute() : base(LookupMethod.Eager) { }
        }

        public sealed class IDOnlyAttribute : LookupAttribute
        {
            public IDOnlyAttribute() : base(LookupMethod.IDOnly) { }
        }
    }

    /// <summary>
    /// Creates a database foreign key for the column (FK) with the given delete rule.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class FKAttribute : Attribute
    {
        public FKAttribute() : this(true, FKAction.None)
        {
        }

        public FKAttribute(FKAction action) : this(true, action)
        {
        }

        public FKAttribute(bool fk, FKAction action)
        {
            FK = fk;
            Action = action;
        }

        public bool FK { get; private set; }
        public FKAction Action { get; private set; }
    }

    /// <summary>
    /// Shorthand foreign-key attributes: [FK.Cascade], [FK.SetNull].
    /// </summary>
    public static class FK
    {
        public sealed class CascadeAttribute : FKAttribute
        {
            public CascadeAttribute() : base(true, FKAction.Cascade) { }
        }

        public sealed class SetNullAttribute : FKAttribute
        {
            public SetNullAttribute() : base(true, FKAction.SetNull) { }
        }
    }

    /// <summary>
    /// A database index over the given fields; without a Name it is called IDX_table_n (UIDX_ when
    /// unique).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class IndexAttribute : Attribute
    {
        public IndexAttribute(params string[] fields)
        {
            Fields = fields;
        }

        public string[] Fields { get; private set; }
        public bool Unique { get; set; }
        public bool FullText { get; set; }
        public string TypeField { get; set; }
        public string[] Include { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class UniqueAttribute : Attribute
    {
        public UniqueAttribute() : this(true)
        {
        }

        public UniqueAttribute(bool unique)
        {
            Unique = unique;
        }

        public bool Unique { get; private set; }
    }

    /// <summary>
    /// The value is read by an SQL subquery; {0} stands for the alias of the record's table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SubqueryAttribute : Attribute
    {
        public SubqueryAttribute(string subquery)
        {
            Subquery = subquery;
        }

        public string Subquery { get; private set; }
    }

    /// <summary>
    /// The column is not copied into the browsers' data tables.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SkipFillAttribute : Attribute
    {
    }

    /// <summary>
    /// The columns of the property's type are stored in the owner's table, with Prefix.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class InlineAttribute : Attribute
    {
        public string Prefix { get; set; }
    }

    /// <summary>
    /// Which changes of a record type (or, on a property, of that column) are logged; None on a
    /// property leaves it out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public class TrackedAttribute : Attribute
    {
        public TrackedAttribute(ChangeKind trackedChanges)
        {
            TrackedChanges = trackedChanges;
        }

        public ChangeKind TrackedChanges { get; private set; }
    }

    /// <summary>
    /// The property is not offered in column and field pickers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class HideFromUserAttribute : Attribute
    {
    }
}
