/*
 * Static helpers layered on Services: type expansion and object creation through an optional
 * ITypeFactory, a permissive value converter for database and string values, XML unpacking of
 * arrays, record ID construction through IPersistence, error forwarding and permission checks. The
 * type factory and persistence service are fetched lazily and kept in static fields. A missing
 * type factory makes expansion and creation fall back to the plain type, while a missing error
 * handler or authentication service turns those calls into a no-op or an allow-all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Collections;

// ATTENTION: Helpers must be parameterless class otherwise there is a chance
// to produce objects expecting some service (because of the constructor parameter)...

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// Provide some helpers services methods
    /// </summary>
    public class ServicesHelper
    {
        /// <summary>
        /// Null until a registered ITypeFactory is found; while none is registered the lookup is
        /// retried on every call.
        /// </summary>
        private static ITypeFactory typeFactory;
        /// <summary>
        /// Fetched lazily from Services on first need; unlike the type factory, a missing
        /// persistence service is not caught.
        /// </summary>
        private static IPersistence persistence;

        private static void InitializeTypeFactory()
        {
            if (typeFactory != null)
                return ; 
            try
            {
                typeFactory = Services.Get<ITypeFactory>();
            }
            catch (NotImplementedException)
            {
            }
        }

        /// <summary>
        /// Expand will get the persisted type for the given type. E.g.
        /// Expand(Typeof(Order)) => OrderPersisted.
        /// </summary>
        public static Type Expand(Type t)
        {
            InitializeTypeFactory();
            if (typeFactory == null) return t;
            return typeFactory.Get(t);
        }

        /// <summary>
        /// Generic version of <see cref="Expand(Type)"/>.
        /// </summary>
        public static Type Expand<T>()
        {
            InitializeTypeFactory();
            if (typeFactory == null) return typeof(T);
            return typeFactory.Get<T>();
        }

        /// <summary>
        /// Create an object of the given type. If it a persisted type it will create the 
        /// persisted version of the type. E.g.
        /// Create&lt;Customer&gt;() => CustomerPersisted (if Customer is marked as persisted)
        /// </summary>
        public static T Create<T>()
        {
            InitializeTypeFactory();
            // Without a type factory, T is created directly and needs a public parameterless
            // constructor.
            if (typeFactory == null) return Activator.CreateInstance<T>();
            return typeFactory.Create<T>();
        }

        /// <summary>
        /// Converts the given object to the given type. This is a very flexible cast method.
        /// E.g.
        /// - Conversion from string to Date
        /// - Conversion from numeric to numeric
        /// - Conversion from DBNull to Nullabletypes or reference types (e.g. String)
        /// 
        /// and so forth.
        /// </summary>
        public static T CastGeneric<T>(object value)
        {
            if (value is T) return (T)value;
            else return (T)Cast(typeof(T),value);
        }
        
        /// <summary>
        /// Converts the given object to the given type. This is a very flexible cast method.
        /// E.g.
        /// - Conversion from string to Date
        /// - Conversion from numeric to numeric
        /// - Conversion from DBNull to Nullabletypes or reference types (e.g. String)
        /// 
        /// and so forth.
        /// </summary>
        public static object Cast(Type type, object value)
        {
            // s is non-null only for string input and is used below both to spot empty strings and
            // to choose string parsing.
            string s = value as string;


            if (value is DBNull)
            {
                // Cast from DBNull to null for reference types or types that accept nulls
                value = null;
            }

            // Null, DBNull and the empty string share one branch that yields the target type's
            // empty value.
            if (value == null || s == "")
            {
                // Examples: null or "" to int gives 0, to DateTime its default, to bool false, to
                // an array an empty array, to other value types their default; a string target
                // keeps the difference, null giving null and "" giving "".
                if (type == typeof(int))
                    return (int)0;
                else if (type == typeof(long))
                    return (long)0;
                else if (type == typeof(DateTime))
                    return new DateTime();
                else if (type == typeof(string) && value == null)
                    return null;
                else if (type == typeof(string))
                    return "";
                else if (type == typeof(bool))
                    return false;
                else if (type.IsArray)
                    return Array.CreateInstance(type.GetElementType(), 0);
                else if (type.IsValueType)
                    return Activator.CreateInstance(type);
                else
                    return null;
            }
            else
            {
                // Booleans accept numbers as non-zero tests and the strings "0" and "1"; other
                // strings go to bool.Parse, which throws on anything but true or false.
                if (type == typeof(bool))
                {
                    if (value is byte) return (byte)value != 0;
                    if (value is int)  return (int)value != 0;
                    if (value is long) return (long)value != 0;
                    if (s != null)
                    {
                        if (s == "0") return false;
                        if (s == "1") return true;
                        return bool.Parse(s);
                    }
                }

                // Values already assignable to the target are returned unchanged.
                if (type.IsAssignableFrom(value.GetType()))
                    return value;
                else if (type.IsEnum)
                {
                    // From a string, Enum.Parse accepts a member name or numeric text; from a
                    // number, Enum.ToObject is used, which also accepts values with no named
                    // member.
                    if (s != null)
                    {
                        return Enum.Parse(type, s);
                    }
                    else
                    {
                        return Enum.ToObject(type, value);
                    }
                }
                else if (value is IRecord)
                {
                    // A record converts to its ToString text for a string target and otherwise by
                    // converting its ID recursively.
                    IRecord record = value as IRecord;
                    if (type == typeof(string))
                        return record == null ? null : record.ToString();
                    else
                        return Cast(type, record.ID);
                }
                else if (value is IConvertible)
                {
                    // Nullable targets convert to the underlying type; the boxed result serves as
                    // the nullable value.
                    Type underlying = Nullable.GetUnderlyingType(type);
                    if (underlying != null)
                    {
                        return Cast(underlying, value);
                    }
                    else if (typeof(IRecord).IsAssignableFrom(type))
                    {
                        // Record targets are built from a numeric ID: the value becomes a long,
                        // IPersistence names the concrete record type for the requested type, and
                        // a new instance of it gets that ID.
                        object o = Cast(typeof(long), value);
                        if (o == null) return null;

                        long id = (long)o;

                        // The Selector doesn't know which subtype of record is required
                        // so it generates all types of core records
                        if (persistence == null) persistence = Services.Get<IPersistence>();
                        Type psType = persistence.GetTypeFor(type);
                        IRecord record = Activator.CreateInstance(psType) as IRecord;
                        record.ID = id;
                        return record;
                    }
                    else if (s == "" && type == typeof(DateTime))
                    {
                        return DateTime.MinValue;
                    }
                    else if (value is DateTime && (DateTime)value == DateTime.MinValue && type == typeof(string))
                    {
                        return "";
                    }
                    else if (s != null && type == typeof(decimal))
                    {
                        // Decimal text is parsed with currency style in the current culture, so
                        // currency symbols and grouping are accepted; e.g. under en-US "$1,234.50"
                        // gives 1234.50.
                        return decimal.Parse(s, NumberStyles.Currency, CultureInfo.CurrentCulture);
                    }
                    else if (s != null && type.IsArray)
                    {
                        // The culture is switched to invariant for the unwrap and restored in
                        // finally even if parsing throws; nested Cast calls for decimal elements
                        // then parse with invariant rules.
                        CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                        try
                        {
                            // When Unwrapping the array, the decimal values are fixed (converted back to Invariant)
                            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                            return UnwrapXML((string)value, type);
                        }
                        finally
                        { Thread.CurrentThread.CurrentCulture = ci; }
                    }
                    else
                    {
                        // Remaining pairs go through IConvertible.ToType, which throws for
                        // unsupported targets or malformed text.
                        return ((IConvertible)value).ToType(type, CultureInfo.CurrentCulture);
                    }
                }
                else
                {
                    // Byte arrays are read big-endian: {0x01, 0x02} becomes 258. Only the last
                    // eight bytes survive the shifts.
                    if (value is byte[] && (type == typeof(int) || type == typeof(long) || type == typeof(ulong)))
                    {
                        byte[] arr = (byte[])value;
                        UInt64 l = 0;
                        for (int i = 0; i < arr.Length; i++)
                        {
                            l = l << 8;
                            l += arr[i];
                        }
                        if (type == typeof(int))
                            return (int)l;
                        if (type == typeof(long))
                            return (long)l;
                        if (type == typeof(ulong))
                            return l;
                    }
                    throw new InvalidCastException("Cannot convert " + value.GetType().Name + " to " + type.Name);
                }
            }
        }

        /// <summary>
        /// Turns a string of sibling XML elements into an array, one item per element that has
        /// attributes. Example: &lt;i v="1"/&gt;&lt;i v="2"/&gt; with int[] gives {1, 2}.
        /// </summary>
        private static object UnwrapXML(string xml, Type arrayType)
        {
            // The fragment is wrapped in a root element so several top-level elements form one
            // document.
            XmlReader reader = XmlReader.Create(new StringReader("<root>"+xml+"</root>"));

            Type type = arrayType.GetElementType();
            bool persistence = false;
            bool row = false;
            // Record element types are replaced by the persisted type, which also becomes the
            // array's element type; row element types are filled as HashRow objects.
            if (typeof(IRecord).IsAssignableFrom(type))
            {
                if (ServicesHelper.persistence == null) ServicesHelper.persistence = Services.Get<IPersistence>();
                type = ServicesHelper.persistence.GetTypeFor(type);
                persistence = true;
            }
            else if (typeof(IRow).IsAssignableFrom(type)) row = true;

            // Consumes the root start tag, leaving the reader on the first child.
            reader.ReadStartElement();

            ArrayList list = new ArrayList();

            do
            {
                // Closing tags, text and elements without attributes add nothing.
                if (!reader.IsStartElement()) { }
                else if (reader.AttributeCount == 0) { }
                else if (persistence)
                {
                    // Each attribute is assigned through the record's indexer under its own name,
                    // with its string value.
                    IRecord record = (IRecord)Activator.CreateInstance(type);
                    while (reader.MoveToNextAttribute())
                    {
                        string v = reader.Value;
                        string n = reader.Name;
                        record[n] = v;
                    }
                    list.Add(record);
                }
                else if (row)
                {
                    HashRow r = new HashRow();
                    while (reader.MoveToNextAttribute())
                    {
                        string v = reader.Value;
                        string n = reader.Name;
                        r[n] = v;
                    }
                    reader.MoveToElement();
                    list.Add(r);
                }
                else
                {
                    // Plain element types use the first attribute's value, whatever its name,
                    // converted by Cast.
                    string v = reader.GetAttribute(0);
                    object v0 = Cast(type, v);
                    list.Add(v0);
                }
            }
            while (reader.Read());

            Array ret = Array.CreateInstance(type, list.Count);
            list.CopyTo(ret);

            return ret;
        }

        public static T MakeID<T>(long id) where T : IRecord
        {
            if (persistence == null) persistence = Services.Get<IPersistence>();
            return persistence.MakeID<T>(id);
        }

        public static void Handle(Exception exc, bool logOnly)
        {
            try
            {
                IErrorHandler handler = Services.Get<IErrorHandler>();
                // The handler is told to show UI only when the environment has one and logOnly is
                // false; with no handler registered the exception is dropped.
                handler.Handle(exc, DorvetecEnv.UIAvailable && !logOnly);
            }
            catch (NotImplementedException)
            {
            }
        }

        public static bool PermissionCheck(MemberInfo target)
        {
            // Without an authentication service every member is permitted.
            if (!Services.IsRegistered<IAuthentication>())
                return true;

            IAuthentication auth = Services.Get<IAuthentication>();

            return auth.CheckPermission(target);
        }
    }
}
