/*
 * Builds and caches, by reflection over property attributes, a description of how records of a
 * type map to a database table, its columns, joined tables, indexes and child collections.
 * MetaBuilder keeps one task per type in a dictionary guarded by a lock on itself. DoBuild walks
 * the root type and then, breadth first, each inlined type and each eagerly looked-up referenced
 * type, with a QueueItem carrying the table, column prefix, table alias and owning field for each
 * step. Each property becomes a Field, an InheritedField, a DetailField or an inline group, and an
 * association property rewrites the key field it names. The collected descriptors are returned as
 * arrays on a Meta.
 */
namespace Dorvetec.Persistence
{
    using Dorvetec.ServiceProvider;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Reflection;
    using ColumnAttribute = Dorvetec.ServiceProvider.ColumnAttribute;
    using TableAttribute = Dorvetec.ServiceProvider.TableAttribute;

    /// <summary>
    /// Zbiera informacje o tym jak traktować rekordy o podanym typie wykorzystując refleksję
    /// </summary>
    internal class MetaBuilder
    {
        /// <summary>
        /// Cache z meta informacją dla typów
        /// </summary>
        private Dictionary<Type, Task<Meta>> metaCache = new Dictionary<Type, Task<Meta>>();

        /// <summary>
        /// Zwraca listę zarejestrowanch typów
        /// </summary>
        public ICollection<Type> Types { get { return metaCache.Keys; } }

        /// <summary>
        /// Resolves a full type name to its Meta by first comparing the cached types themselves and
        /// then walking each cached type's base type chain. This lets a base type be found by name
        /// once any derived type is cached, and building it caches the base as well. Returns null
        /// when nothing matches.
        /// </summary>
        public Meta GetType(string typename)
        {
            List<Type> keys;
            // The keys are copied under the same lock that BuildAsync takes. The search then runs
            // on a snapshot while Build may add entries to the dictionary.
            lock (this) keys = new List<Type>(metaCache.Keys);
            foreach (Type each in keys)
                if (each.FullName == typename)
                    return Build(each);
            foreach (Type key in keys)
            {
                // The chain starts at the key itself, so each cached type and every ancestor up to
                // object is compared.
                Type e = key;
                for (; e != null; e = e.BaseType)
                    if (e.FullName == typename)
                        return Build(e);
            }

            return null;
        }

        /// <summary>
        /// Zwraca meta informację dla podanego typu
        /// </summary>
        /// <param name="type">Typ</param>
        /// <returns>Meta informacja dla typu</returns>
        public Meta Build(Type type)
        {
            // Blocks the caller until the cached or newly started build has a result.
            return BuildAsync(type).Result;
        }

        
        /// <summary>
        /// A type whose full name starts with that prefix is replaced by its base type, so it
        /// shares the cache entry and Meta of the class it derives from.
        /// </summary>
        public Task<Meta> BuildAsync(Type type) {
            if (type.FullName.StartsWith("Dorvetec.PersistenceService.Dynamic")) type = type.BaseType;

            // Check and insert happen under one lock, so each type gets a single entry and every
            // later caller receives that same stored task instead of a second build.
            lock (this) {
                if (!metaCache.ContainsKey(type)) {
                    metaCache[type] = Parallel.DoSynchronous<Type, Meta>(DoBuild, type).Join();
                }

                return metaCache[type];
            }
        }

        /// <summary>
        /// Collects the root type's indexes and view data, then drains a queue of types, turning
        /// every property into a descriptor. Column aliases, table aliases and join aliases come
        /// from three counters shared across the whole walk.
        /// </summary>
        private Meta DoBuild(Type t) {
            var queue = new Queue<QueueItem>();
            var item = new QueueItem(t, null);
            // Paths are built by appending names, so root fields read "this.Name" and a field of
            // an eagerly joined Customer reads "this.Customer.Name".
            item.pathprefix = "this.";
            queue.Enqueue(item);

            // Index attributes are read only from the root type, so joined or inlined types
            // contribute no indexes.
            var indexes = new List<Index>();
            var indexesAttrs = Attribute.GetCustomAttributes(t, typeof(IndexAttribute));
            foreach (var attr in indexesAttrs) {
                var idx_attr = (IndexAttribute)attr;

                var idx = new Index();
                idx.fields = idx_attr.Fields;
                idx.unique = idx_attr.Unique;
                idx.fulltext = idx_attr.FullText;
                idx.typefield = idx_attr.TypeField;
                idx.include = idx_attr.Include;
                if (string.IsNullOrEmpty(idx_attr.Name)) {
                    // Unnamed indexes are numbered by position in the list, named ones included.
                    // For example, a second index on table "Orders" that is unique and unnamed
                    // becomes "UIDX_Orders_2".
                    idx.name = "IDX_" + item.table + "_" + (indexes.Count + 1);
                    if (idx.unique) idx.name = "U" + idx.name;
                }
                else idx.name = idx_attr.Name;

                indexes.Add(idx);
            }

            // Table name, prefix, manualId and foreign come from the root QueueItem, whose
            // constructor resolved them from the View or Table attribute.
            var result = new Meta {
                type = t,
                prefix = item.prefix,
                dbtable = item.table,
                indices = indexes.ToArray(),
                manualId = item.manualId,
                foreign = item.foreign
            };

            object[] attrs;

            // A view changes how column aliases are chosen below: they become real names instead
            // of generated "F" numbers.
            var viewattr = Attribute.GetCustomAttribute(t, typeof(ViewAttribute)) as ViewAttribute;
            if (viewattr != null) {
                result.viewquery = viewattr.Query;
                result.viewtype = viewattr.BaseType;
            }

            var fields = new List<Field>();
            var inheriteds = new List<InheritedField>();
            var details = new List<DetailField>();
            var joins = new List<Join>();
            var inlines = new List<Field>();

            // The root table takes alias "db0", so join aliases start at "db1", and generated
            // column aliases start at "F1".
            int joinid = 1;
            int tableid = 0;
            int fieldid = 1;

            // The queue is FIFO, and only non-inline items advance tableid. Non-inline items are
            // dequeued in the order their joins were numbered, so the "db" + tableid given to a
            // joined type's columns equals the dstdbalias of the join that enqueued it.
            while (queue.Count > 0) {
                item = queue.Dequeue();

                // wyszukujemy wszystkie pola pochodzące z Persistence i wykorzystujące Column
                Type current = item.type;
                // Root-level fields get owner -1. Fields of a joined type carry the id of the
                // field that referenced it, and inline items keep their parent's owner.
                int owner = item.owner == null ? -1 : item.owner.id;

                // A skip flag on the referencing field spreads to every property of the referenced
                // type.
                bool itemskip = item.owner != null && (item.owner.skipfill || item.owner.markedforskip);

                var props = current.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                foreach (var prop in props) {
                    // Each absent optional attribute is replaced by a default instance so later
                    // code reads values without null checks. Only Persistent, Association and
                    // Inline stay null when missing.
                    PersistentAttribute attrib = null;
                    attrs = Attribute.GetCustomAttributes(prop, typeof(PersistentAttribute), true);
                    if (attrs.Length > 0) attrib = attrs[0] as PersistentAttribute;

                    AssociationAttribute assocattrib = null;
                    attrs = Attribute.GetCustomAttributes(prop, typeof(AssociationAttribute), true);
                    if (attrs.Length > 0) assocattrib = attrs[0] as AssociationAttribute;

                    var lookupatt = new LookupAttribute(LookupMethod.Full);
                    attrs = Attribute.GetCustomAttributes(prop, typeof(LookupAttribute), true);
                    if (attrs.Length > 0) lookupatt = (LookupAttribute)attrs[0];

                    var lengthattr = new LengthAttribute(-1, -1);
                    attrs = Attribute.GetCustomAttributes(prop, typeof(LengthAttribute), true);
                    if (attrs.Length > 0) lengthattr = (LengthAttribute)attrs[0];

                    var unique = new UniqueAttribute(false);
                    attrs = Attribute.GetCustomAttributes(prop, typeof(UniqueAttribute), true);
                    if (attrs.Length > 0) unique = (UniqueAttribute)attrs[0];

                    var subquery = new SubqueryAttribute(null);
                    attrs = Attribute.GetCustomAttributes(prop, typeof(SubqueryAttribute), true);
                    if (attrs.Length > 0) subquery = (SubqueryAttribute)attrs[0];

                    var fk = new FKAttribute(false, FKAction.None);
                    attrs = Attribute.GetCustomAttributes(prop, typeof(FKAttribute), true);
                    if (attrs.Length > 0) fk = (FKAttribute)attrs[0];

                    var defaultvalue = new DefaultValueAttribute((string)null);
                    attrs = Attribute.GetCustomAttributes(prop, typeof(DefaultValueAttribute), true);
                    if (attrs.Length > 0) defaultvalue = (DefaultValueAttribute)attrs[0];

                    InlineAttribute inline = null;
                    attrs = Attribute.GetCustomAttributes(prop, typeof(InlineAttribute), true);
                    if (attrs.Length > 0) inline = (InlineAttribute)attrs[0];

                    bool skipfill = false;
                    attrs = Attribute.GetCustomAttributes(prop, typeof(SkipFillAttribute), true);
                    if (attrs.Length > 0) skipfill = true;

                    skipfill |= itemskip;

                    var getter = prop.GetGetMethod(true);
                    // Properties without any getter, public or not, are ignored.
                    if (getter == null) continue;

                    // A concrete, non-inline property without Persistent is mapped as a column
                    // only when it is a foreign-key association or has a subquery. Otherwise it
                    // becomes an inherited or detail field, or is dropped, and the loop moves on.
                    if (!getter.IsAbstract && inline == null)
                    {
                        if (prop.DeclaringType == typeof(RecordBase))
                        {
                            // pola z RecordBase pomijamy
                            continue;
                        }

                        if (attrib == null)
                        {
                            // pole dziedziczone
                            if ((assocattrib == null || !assocattrib.IsForeignKey) && string.IsNullOrEmpty(subquery.Subquery))
                            {
                                // to musi być dziedziczone albo details
                                if (assocattrib == null) {
                                    // dziedziczenie i inline z rodzica
                                    if (owner == -1 && prop.GetGetMethod() != null && prop.DeclaringType == prop.GetGetMethod().DeclaringType) {
                                        // Only root-level properties whose public getter is
                                        // declared on the property's own declaring type are
                                        // recorded here. Properties of joined types never become
                                        // inherited fields.
                                        var f = new InheritedField() { skipfill = skipfill, type = prop.PropertyType, prop = prop, inlineOwner = item.inlineOwner };

                                        if (item.inlineOwner == null)
                                        {
                                            f.name = prop.Name;
                                            f.paramname = f.name;
                                        }
                                        else
                                        {
                                            f.name = prop.Name;
                                            // Inside an inline group the parameter name is
                                            // qualified by the owner's, e.g. owner "Address" and
                                            // property "City" give "Address_City".
                                            f.paramname = item.inlineOwner.paramname + "_" + prop.Name;
                                        }
                                        
                                        inheriteds.Add(f);
                                    }
                                }
                                else {
                                    // dziedziczenie details
                                    if (prop.PropertyType.GetGenericTypeDefinition() != typeof(EntitySet<>))
                                        throw new InvalidOperationException("Pole " + current.FullName + "." + prop.Name + " powinno mieć typ EntitySet<T>");
                                    // A non-foreign-key association must be an EntitySet<T>. T
                                    // becomes otherType and OtherKey names the key on the child
                                    // side.
                                    var f = new DetailField();
                                    f.owner = owner;
                                    f.name = prop.Name;
                                    f.type = prop.PropertyType;
                                    f.prop = prop;
                                    f.otherKey = assocattrib.OtherKey;
                                    f.otherType = prop.PropertyType.GetGenericArguments()[0];
                                    f.inlineOwner = item.inlineOwner;
                                    details.Add(f);
                                }

                                continue;
                            }
                        }
                    }

                    // Reached for Persistent properties, abstract getters, foreign-key
                    // associations, subqueries and inline properties. Association and inline
                    // properties end up not being added as columns.
                    var field = new Field();
                    field.name = prop.Name;
                    field.lookup = lookupatt.Method;
                    // Ids are unique across the whole walk, not per table, because fieldid is
                    // never reset.
                    field.id = fieldid++;
                    if (result.viewquery != null || result.viewtype != null)
                        field.dbalias = field.name;
                    else field.dbalias = "F" + field.id;
                    // Inline columns live in the parent's table and so reuse its alias. Others use
                    // the alias of the table currently being walked.
                    if(item.inline) field.dbtablealias = item.inlineAlias;
                    else field.dbtablealias = "db" + tableid;
                    field.owner = owner;
                    field.length = lengthattr.Length;
                    field.trim = lengthattr.Trim;
                    field.precision = lengthattr.Precision;
                    field.prop = prop;
                    field.unique = unique.Unique || (attrib != null && attrib.Unique);
                    field.subquery = subquery.Subquery;
                    field.type = prop.PropertyType;
                    // The database type starts equal to the property type and is narrowed below
                    // for enums, selected nullables and record references.
                    field.dbtype = field.type;
                    field.fk = fk.FK;
                    field.defaultvalue = defaultvalue.Value;
                    field.fkaction = fk.Action;
                    field.path = item.pathprefix + field.name;
                    field.isabstract = prop.GetGetMethod(true).IsAbstract;
                    field.skipfill = skipfill;

                    field.inlined = item.inline;
                    field.inlineOwner = item.inlineOwner;

                    if (field.inlineOwner == null) field.paramname = field.name; else field.paramname = field.inlineOwner.paramname + "_" + field.name;

                    bool addfield = true;

                    // Only ColumnAttribute supplies length and precision through its DbType text,
                    // overriding any Length attribute.
                    if (attrib is ColumnAttribute) {
                        var columnattrib = attrib as ColumnAttribute; // tylko to wykorzystuje properties Length & Precision - pozostałe mają null
                        field.sqltype = columnattrib.DbType;

                        if (columnattrib.Unique) field.unique = true;

                        // ustalamy length na podstawie sqlType ustawionego jako opcja column
                        if (field.sqltype != null && field.sqltype.Contains("(") && field.sqltype.Contains(")")) {
                            // The text between the first "(" and the next ")" is parsed.
                            // "decimal(18,4)" gives length 18 and precision 4, "nvarchar(50)"
                            // gives 50 and -1, and "nvarchar(max)" gives -1 and -1. A non-numeric
                            // value makes int.Parse throw.
                            var lenprec = field.sqltype.Substring(field.sqltype.IndexOf("(") + 1);
                            lenprec = lenprec.Substring(0, lenprec.IndexOf(")"));

                            if (string.Equals(lenprec, "max", StringComparison.OrdinalIgnoreCase)) {
                                field.length = -1;
                                field.precision = -1;
                            }
                            else if (lenprec.Contains(',')) {
                                var len = lenprec.Substring(0, lenprec.IndexOf(','));
                                var prec = lenprec.Substring(lenprec.IndexOf(',') + 1);

                                field.length = int.Parse(len);
                                field.precision = int.Parse(prec);
                            }
                            else {
                                field.length = int.Parse(lenprec);
                                field.precision = -1;
                            }
                        }
                    }

                    // rozpakowujemy enumy oraz nullable
                    if (field.type.IsEnum) field.dbtype = typeof(int);

                    // Only nullable enums and the listed nullable number and DateTime types are
                    // unwrapped. Other nullable types keep the nullable type as dbtype.
                    if (Nullable.GetUnderlyingType(field.type) != null) {
                        if (Nullable.GetUnderlyingType(field.type).IsEnum) field.dbtype = typeof(int); // nullable enumy
                        if (field.type == typeof(int?)) field.dbtype = typeof(int);
                        if (field.type == typeof(long?)) field.dbtype = typeof(long);
                        if (field.type == typeof(float?)) field.dbtype = typeof(float);
                        if (field.type == typeof(double?)) field.dbtype = typeof(double);
                        if (field.type == typeof(decimal?)) field.dbtype = typeof(decimal);
                        if (field.type == typeof(DateTime?)) field.dbtype = typeof(DateTime);
                    }

                    // rozpakowujemy refki
                    if (typeof(IRecord).IsAssignableFrom(field.type)) field.dbtype = typeof(long); // zakładamy z góry, że wszystkie tego typu klucze to będą 64-bitowe longi

                    // Persistent properties get their column name, an optional prefix and their
                    // writability here.
                    if (attrib != null)
                    {
                        // A non-Column Persistent attribute may still set the SQL type, but its
                        // text is not parsed for length.
                        if (!(attrib is ColumnAttribute) && !string.IsNullOrEmpty(attrib.DbType)) field.sqltype = attrib.DbType;

                        if (string.IsNullOrEmpty(attrib.Name))
                        {
                            field.dbname = prop.Name;
                        }
                        else
                        {
                            // For views the alias equals the column name returned by the view
                            // query instead of a generated "F" alias.
                            if (result.viewquery != null || result.viewtype != null)
                                field.dbalias = attrib.Name;
                            field.dbname = attrib.Name;
                        }

                        // The column prefix comes from the Table attribute or from enclosing
                        // inline prefixes, e.g. prefix "Addr" and name "City" give column
                        // "Addr_City".
                        if (!string.IsNullOrEmpty(item.prefix)) field.dbname = item.prefix + "_" + field.dbname;
                        // Writing needs both the attribute flag and a public setter.
                        field.writable = attrib.Writable && prop.GetSetMethod() != null;
                    }
                    else if (field.subquery != null)
                    {
                        // Subquery values are assigned after reading, which is why a public setter
                        // is required. An array-typed property marks the subquery as returning a
                        // list.
                        var setter = prop.GetSetMethod();
                        if (setter == null) throw new InvalidOperationException("Pole " + item.type.FullName + "." + field.name + " z podzapytaniem musi mieć setter");

                        if (prop.PropertyType.IsArray)
                        {
                            field.subquerylist = true;
                        }

                        field.writable = false;
                    }
                    else if (assocattrib != null)
                    {
                        // An association does not add a column of its own. It takes over the key
                        // field named by ThisKey, which must already be in the list with the same
                        // owner, so the key property has to be met earlier in the walk.
                        Field f = null;
                        foreach (var each in fields)
                        {
                            var other = each;
                            if (field.owner == other.owner && other.name == assocattrib.ThisKey)
                            {
                                f = other;
                                break;
                            }
                        }
                        if (f == null)
                        {
                            throw new InvalidOperationException("Powiązanie " + item.type.FullName + "." + field.name + " odwołuje się do nieistniejącego pola " + assocattrib.ThisKey);
                        }

                        // For root-level associations the original key property is kept as an
                        // inherited field before f is overwritten below.
                        if (field.owner == -1) {
                            var ifield = new InheritedField();
                            ifield.prop = f.prop;
                            ifield.name = f.name;
                            ifield.paramname = f.paramname;
                            ifield.type = f.type;
                            inheriteds.Add(ifield);
                        }

                        // The key field now carries the association's id, name, type, path and
                        // property, while its column name and alias stay those of the key.
                        f.id = field.id;
                        f.name = field.name;
                        f.associatedKey = assocattrib.ThisKey;
                        // The Full default is resolved here. Types marked IDefaultIDOnlyLookup
                        // load only the id. A type related to the current one either way loads
                        // lazily, because eager lookup would enqueue the same type again and never
                        // stop. Any other type is joined eagerly.
                        if (field.lookup == LookupMethod.Full)
                        {
                            if (typeof(IDefaultIDOnlyLookup).IsAssignableFrom(field.type)) f.lookup = LookupMethod.IDOnly;
                            else if (field.type.IsAssignableFrom(item.type) || item.type.IsAssignableFrom(field.type)) f.lookup = LookupMethod.Lazy;
                            else f.lookup = LookupMethod.Eager;
                        }
                        else
                        {
                            f.lookup = field.lookup;
                        }
                        
                        f.fk = assocattrib.IsForeignKey;
                        f.type = field.type;
                        f.path = field.path;
                        f.overloaded = field.overloaded;
                        f.prop = field.prop;
                        f.fkaction = FKAction.None;
                        // markedforskip on the key field makes the referenced type's properties
                        // skip filling when that type is walked.
                        f.markedforskip = skipfill;
                        f.paramname = field.paramname;

                        // The delete rule is compared in upper case. An unrecognised rule leaves
                        // fkaction at None, ignoring any FK attribute value.
                        if (assocattrib.DeleteRule != null) {
                            if (assocattrib.DeleteRule.ToUpper() == "SET NULL") f.fkaction = FKAction.SetNull;
                            else if (assocattrib.DeleteRule.ToUpper() == "SET DEFAULT") f.fkaction = FKAction.SetNull;
                            else if (assocattrib.DeleteRule.ToUpper() == "NO ACTION") f.fkaction = FKAction.None;
                            else if (assocattrib.DeleteRule.ToUpper() == "NONE") f.fkaction = FKAction.None;
                            else if (assocattrib.DeleteRule.ToUpper() == "CASCADE") f.fkaction = FKAction.Cascade;
                            // NO ACTION  Default. Specifies that SQL Server will raise an error if parent rows are attempted to be deleted
                            // CASCADE    Specifies that SQL Server will propagate parent deletions and updates to the dependent rows
                            // SET NULL   Specifies that SQL Server will set dependent rows to null when the parent row is deleted or updated.
                            // SET DEFAULT Specifies that SQL Server will set dependent rows to their default values when the parent row is deleted or updated.
                        }

                        // From here the join setup below works on the rewritten key field, so the
                        // join reads from the key column.
                        field = f;
                        addfield = false;
                    }
                    else if (inline != null)
                    {
                        var propType = ServicesHelper.Expand(prop.PropertyType);
                        
                        // Prefixes nest with an underscore, e.g. outer prefix "Ship" and inline
                        // prefix "Addr" give "Ship_Addr".
                        string prefix = item.prefix;
                        if (!string.IsNullOrEmpty(inline.Prefix))
                        {
                            if (string.IsNullOrEmpty(prefix)) prefix = inline.Prefix;
                            else prefix = prefix + "_" + inline.Prefix;
                        }

                        // The inline item reuses the current table, owner and alias, so its
                        // columns are read from the same table row. That constructor rejects
                        // abstract inline types.
                        var qitem = new QueueItem(propType, item.owner, item.table, prefix, field.dbtablealias);
                        // The path prefix is not extended, so inline columns get paths such as
                        // "this.City" rather than nesting under the inline property.
                        qitem.pathprefix = item.pathprefix;
                        qitem.inlineOwner = field;
                        queue.Enqueue(qitem);
                        // The inline property itself is kept in inlines and gets no column.
                        inlines.Add(field);
                        addfield = false;
                    }
                    else
                    {
                        // Reached for an abstract getter that has no Persistent, subquery or
                        // association and is not inline.
                        throw new InvalidOperationException("Pole " + prop.Name + " typu " + current.FullName + " jest abstrakcyjne, ale nie jest oznaczone jako Persistent ani Subquery.");
                    }

                    if (addfield)
                    {
                        // Two writable fields of one owner mapped to the same column are resolved
                        // by declaring type. The one declared on the base type is flagged
                        // overloaded, the one on the derived type is not, e.g. Base.Name and
                        // Derived.Name both mapped to "Name" flag Base's field.
                        foreach (Field other in fields)
                            if (other.dbname == field.dbname && other.owner == field.owner)
                            {
                                if (other.writable && field.writable)
                                {
                                    if (other.prop.DeclaringType.IsAssignableFrom(field.prop.DeclaringType))
                                    {
                                        other.overloaded = true;
                                    }
                                    else
                                    {
                                        field.overloaded = true;
                                    }
                                }
                            }
                    }

                    if (addfield) fields.Add(field);

                    // The join descriptor is built for every non-Full lookup and attached to the
                    // field. The referenced type's QueueItem resolves its table through View or
                    // Table attributes and throws if neither is found, even for lazy lookups.
                    if (field.lookup == LookupMethod.Eager || field.lookup == LookupMethod.Lazy || field.lookup == LookupMethod.IDOnly || field.lookup == LookupMethod.IDOnlyLazy || field.lookup == LookupMethod.LazyFill)
                    {
                        var propType = ServicesHelper.Expand(field.type);
                        var new_item = new QueueItem(propType, field);
                        new_item.pathprefix = item.pathprefix + field.name + ".";

                        var join = new Join();
                        join.dstdbname = new_item.table;
                        join.dstprefix = new_item.prefix;
                        // The alias counter advances only for eager joins, so each eager join gets
                        // the next free "db" number.
                        join.dstdbalias = "db" + joinid;
                        join.type = prop.PropertyType;
                        join.srcdbalias = field.dbtablealias;
                        join.srcfieldalias = field.dbname;

                        field.join = join;
                        // Only eager lookups enqueue the referenced type and list the join, so its
                        // columns are read through the same query.
                        if (field.lookup == LookupMethod.Eager)
                        {
                            joinid++;
                            queue.Enqueue(new_item);

                            joins.Add(join);
                        }
                    }
                }

                // Inline items share their parent's table, so they do not consume a table alias.
                if (!item.inline) tableid++;
            }

            // dbidx is the position in the final array: root columns come first, followed by each
            // joined table in queue order.
            for (int i = 0; i < fields.Count; i++)
                fields[i].dbidx = i;

            result.fields = fields.ToArray();
            result.joins = joins.ToArray();
            result.inheridedFields = inheriteds.ToArray();
            result.detailFields = details.ToArray();
            result.inlines = inlines.ToArray();
            return result;
        }
    }

    /// <summary>
    /// One step of the breadth-first walk: the type to read and where its columns go.
    /// </summary>
    internal class QueueItem
    {
        public Type type;
        /// <summary>
        /// The field that referenced this type, or null for the root and its inline groups.
        /// </summary>
        public Field owner;
        public string prefix;
        public string table;
        /// <summary>
        /// Text put before property names to form field paths.
        /// </summary>
        public string pathprefix;
        public bool manualId;
        public bool foreign;

        public bool inline;
        public string inlineAlias;
        /// <summary>
        /// The inline property whose group this item reads, used to qualify parameter names.
        /// </summary>
        public Field inlineOwner;

        /// <summary>
        /// Non-inline item: the table comes from the type's View or Table attribute.
        /// </summary>
        public QueueItem(Type type, Field owner) : this(type, owner, null, null, null) {
        }

        public QueueItem(Type type, Field owner, string inlineTable, string inlinePrefix, string inlineAlias) {
            this.type = type;
            this.owner = owner;
            // An inline item takes the table, prefix and alias of the item that contains it
            // instead of reading attributes.
            if (inlineTable != null) {
                if (type.IsAbstract) throw new ArgumentException(Expanders.F("Typ Inline {0} nie może być abstrakcyjny.", type.FullName));

                this.table = inlineTable;
                this.prefix = inlinePrefix;
                this.inlineAlias = inlineAlias;
                this.inline = true;
            }
            else {
                // sprawdzamy atrybut View
                var viewattrib = Attribute.GetCustomAttribute(type, typeof(ViewAttribute)) as ViewAttribute;
                if (viewattrib != null) {
                    // A view without a name uses the type's short name.
                    if (string.IsNullOrEmpty(viewattrib.Name)) this.table = type.Name;
                    else this.table = viewattrib.Name;
                }
                else {
                    // szukamy atrybutu table
                    // jeśli nie ma atrybutu - szukamy w rodzicu
                    object[] attributes = new object[] { };
                    // Attributes are read without inheritance on each type, so the loop stops at
                    // the nearest type in the chain that declares Table and leaves baseType
                    // pointing at it.
                    Type baseType = type;
                    for (; baseType != null; baseType = baseType.BaseType) {
                        attributes = baseType.GetCustomAttributes(typeof(TableAttribute), false);
                        if (attributes.Length != 0) {
                            break;
                        }
                    }

                    if (attributes.Length == 0)
                        throw new ArgumentException("W typie " + type.Name + " brakuje atrybutu Table.");

                    // When several Table attributes are present, later ones override flags and
                    // name, while an empty prefix leaves an earlier one in place.
                    foreach (var attr in attributes) {
                        var table_attr = (TableAttribute)attr;

                        this.manualId = table_attr.ManualId;
                        this.foreign = table_attr.IsForeign;

                        if (!string.IsNullOrEmpty(table_attr.Prefix))
                            this.prefix = table_attr.Prefix;
                        // An unnamed table takes the name of the type carrying the attribute, e.g.
                        // Invoice deriving from Document marked with an unnamed Table maps to
                        // "Document".
                        if (string.IsNullOrEmpty(table_attr.Name)) {
                            if (string.IsNullOrEmpty(this.table))
                                this.table = baseType.Name;
                        }
                        else {
                            this.table = table_attr.Name;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Result of DoBuild for one type. It is filled once and handed out through the cache.
    /// </summary>
    internal class Meta {
        public string dbtable;
        public string prefix;
        public Type type;
        /// <summary>
        /// Column fields in dbidx order, including association keys rewritten by their association.
        /// </summary>
        public Field[] fields;
        /// <summary>
        /// Root-level properties that are not columns themselves, plus original key properties of
        /// associations.
        /// </summary>
        public InheritedField[] inheridedFields;
        public DetailField[] detailFields;
        /// <summary>
        /// Only eager joins, in alias order, matching the tables walked after the root.
        /// </summary>
        public Join[] joins;
        public Index[] indices;
        public string viewquery;
        public Type viewtype;
        public bool manualId;
        public bool foreign;
        /// <summary>
        /// Inline properties whose columns are listed among the fields with inlined set.
        /// </summary>
        public Field[] inlines;
    }

    /// <summary>
    /// Index read from an Index attribute on the root type. An unnamed one gets an IDX_ or UIDX_
    /// name from its position.
    /// </summary>
    internal class Index {
        public string[] fields;
        public bool unique;
        public bool fulltext;
        public string typefield;
        public string[] include;
        public string name;
    }

    /// <summary>
    /// Members shared by all property descriptors.
    /// </summary>
    internal abstract class IField {
        public string name;
        public Type type;
        public PropertyInfo prop;
        public bool skipfill;

        /// <summary>
        /// Inline property whose group this descriptor belongs to, or null outside inline groups.
        /// </summary>
        public Field inlineOwner;
    }

    internal class InheritedField : IField {
        /// <summary>
        /// Name qualified by enclosing inline owners, e.g. "Address_City".
        /// </summary>
        public string paramname;
    }

    /// <summary>
    /// Child collection from a non-foreign-key association on an EntitySet&lt;T&gt;.
    /// </summary>
    internal class DetailField : IField {
        public string otherKey;
        public Type otherType;
        /// <summary>
        /// Owning field id, or -1 at root level.
        /// </summary>
        public int owner;
    }

    /// <summary>
    /// Join of a referenced table onto the table holding its key column.
    /// </summary>
    internal class Join
    {
        /// <summary>
        /// Alias of the table holding the key column.
        /// </summary>
        public string srcdbalias;
        /// <summary>
        /// Key column name used to join; it is the database name, not the generated alias.
        /// </summary>
        public string srcfieldalias;
        public string dstdbalias;
        /// <summary>
        /// Table name resolved by the referenced type's QueueItem.
        /// </summary>
        public string dstdbname;
        public string dstprefix;
        public Type type;
    }

    /// <summary>
    /// Plain holder of statement texts, one string per kind of statement.
    /// </summary>
    internal class Queries
    {
        public string select;
        public string selectfill;
        public string selectnolookup;
        public string update;
        public string updateplaceholder;
        public string insert;
        public string identity;
        public string insertbulk;
        public string insertbulkstart;
        public string insertbulkend;
        public string insertxml;
        public string delete;
        public string _lock;
        public string idcond;
        public string join;
    }


}
