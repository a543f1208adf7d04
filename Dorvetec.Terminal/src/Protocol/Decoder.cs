/*
 * Reads values from a stream in a tagged binary format and rebuilds them as .NET objects. Decode
 * reads a one-byte type tag through DecodeType and then the value's bytes through DecodeValue,
 * which sends each type to its own reader. Arrays, dictionaries and structures call back into
 * DecodeValue or Decode for their parts. All reads pass through the two Input overloads, which add
 * to a static byte counter shared by every Decoder. The type and field caches are also static and
 * shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace Dorvetec.Terminal.Protocol
{
	public class Decoder
	{
		private Stream input;
		/// <summary>
		/// Counts bytes requested across all instances. It is counted before the read, so a read
		/// that fails is still counted.
		/// </summary>
		private static long bytes;
		
		public static long Bytes {
			get { return bytes; }
		}
				
		/// <summary>
		/// Scratch buffer that Input returns for short reads. It holds more than the requested
		/// length, so callers read only the first len bytes. They must finish with it before the
		/// next Input call overwrites it.
		/// </summary>
		private byte[] B128 = new byte[128];
		
		public Decoder(Stream input)
		{
			this.input = input;
		}

		public object Decode()
		{
			Type type = DecodeType();
			
			object result = DecodeValue(type);
			
			return result;
		}
		
		/// <summary>
		/// Any read shorter than len throws EndOfStreamException, even when the stream is not at
		/// its end.
		/// </summary>
		private byte[] Input(int len) {
			
			bytes += len;
			
			byte[] res;
			if (len < 128) res = B128;
			else res = new byte[len];
			
			int bytes_read = input.Read(res, 0, len);
			
			if (bytes_read != len) throw new EndOfStreamException();
			return res;
		}
		
		private byte Input() {
			
			bytes ++;
			
			int c = input.ReadByte();
			if (c == -1) throw new EndOfStreamException();
			return (byte)c;
		}
		
		static Dictionary<string, Type> typeCache = new Dictionary<string,Type>();
		
		/// <summary>
		/// Array and Dictionary tags recurse for their element, key and value types. For example,
		/// an Array tag followed by an Int32 tag yields int[]. An unknown tag returns null, and
		/// DecodeValue then reads no value bytes.
		/// </summary>
		internal Type DecodeType() {
			DataType type = (DataType)Input();
			
			if (type == DataType.Void) return null;
			if (type == DataType.Int32) return typeof(int);
			if (type == DataType.Int64) return typeof(Int64);
			if (type == DataType.Float) return typeof(float);
			if (type == DataType.Double) return typeof(double);
			if (type == DataType.DateTime) return typeof(DateTime);
			if (type == DataType.String) return typeof(string);
			if (type == DataType.Exception) return typeof(RPCException);
			if (type == DataType.Boolean) return typeof(bool);
			if (type == DataType.Byte) return typeof(byte);
			if (type == DataType.Decimal) return typeof(OptimizedDecimal);
			
			if (type == DataType.Array) {
				Type elem = DecodeType();
				Type ret = Array.CreateInstance(elem, 0).GetType();
				return ret;
			}
			
			if (type == DataType.Dictionary) {
				Type generic = typeof(Dictionary<,>);
				
				Type key = DecodeType();
				Type value = DecodeType();
				
				Type ret = generic.MakeGenericType(key, value);
				return ret;
			}
			
			if (type == DataType.Enum || type == DataType.Structure) {
				// Enum and Structure tags are followed by a length-prefixed type name.
				string type_name = DecodeString();
				
				if (typeCache.ContainsKey(type_name)) 
				{
					return typeCache[type_name];
				}
				
				Type ret = Type.GetType(type_name);
				
				if (ret == null) {
					// Drops everything from the first comma, leaving the bare type name, and looks
					// it up in the executing assembly.
					if (type_name.IndexOf(',') > 0) type_name = type_name.Substring(0, type_name.IndexOf(','));
					ret = Assembly.GetExecutingAssembly().GetType(type_name);
				}
				if (ret == null) throw new TypeLoadException(type_name);
				// a structure that is a class is one of the program's own, never the framework's
				string assembly = ret.Assembly.GetName().Name;
				// Only structures that are reference types are limited to the program's own
				// assemblies. Value types and enums from any assembly pass.
				if (type == DataType.Structure && !ret.IsValueType && (assembly == "mscorlib" || assembly.StartsWith("System") || assembly.StartsWith("Microsoft")))
					throw new TypeLoadException(type_name);
				
				// The cache key is the name after any comma stripping.
				typeCache[type_name] = ret;
				
				return ret;
			}

			return null;
		}
		
		internal object DecodeValue(Type type) {
			if (type == null) return null;
			
			if (type == typeof(int)) return DecodeInt32();
			if (type == typeof(Int64)) return DecodeInt64();
			if (type == typeof(float)) return DecodeFloat();
			if (type == typeof(double)) return DecodeDouble();
			if (type == typeof(string)) return DecodeString();
			if (type == typeof(DateTime)) return DecodeDateTime();
			if (type == typeof(RPCException)) return DecodeException();
			if (type == typeof(bool)) return DecodeBoolean();
			if (type == typeof(byte)) return DecodeByte();
			if (type == typeof(OptimizedDecimal)) return DecodeDecimal();
			
			if (type.IsArray) return DecodeArray(type);
			// Dictionaries are matched by the prefix of the type's full name. Any type not matched
			// above is read as a structure.
			if (type.FullName.StartsWith("System.Collections.Generic.Dictionary")) return DecodeDictionary(type);
			if (type.IsEnum) return DecodeEnum(type);
			
			return DecodeStructure(type);
		}
		
		public int DecodeInt32() {
			byte[] bytes = Input(4);
			return BitConverter.ToInt32(bytes, 0);
		}
		
		internal Int64 DecodeInt64() {
			byte[] bytes = Input(8);
			return BitConverter.ToInt64(bytes, 0);			
		}

		internal float DecodeFloat() {
			byte[] bytes = Input(4);
			return BitConverter.ToSingle(bytes, 0);
		}
		
		internal double DecodeDouble() {
			byte[] bytes = Input(8);
			return BitConverter.ToDouble(bytes, 0);
		}
		
		internal DateTime DecodeDateTime() {
			Int64 ticks = DecodeInt64();
			return new DateTime(ticks);
		}
		
		public string DecodeString() {
						
			int len = DecodeInt32();
			byte[] bytes = Input(len);
			
			return Encoding.UTF8.GetString(bytes, 0, len);
		}
		
		internal Exception DecodeException() {
			string message = DecodeString();
			return new RPCException(message);
		}
		
		internal bool DecodeBoolean() {
			// A boolean takes four bytes, and any nonzero value reads as true.
			int value = DecodeInt32();
			return value != 0;
		}
		
		internal byte DecodeByte() {
			byte value = Input();
			return value;
		}
			
		internal decimal DecodeDecimal() {
			// Sixteen bytes are split into four ints in the machine's byte order. The
			// decimal(int[]) constructor treats them as low, middle, high and flags, and it throws
			// if the flags are invalid.
			byte[] bits = Input(16);
			
			int[] ints = new int[4];
			ints[0] = BitConverter.ToInt32(bits, 0);
			ints[1] = BitConverter.ToInt32(bits, 4);
			ints[2] = BitConverter.ToInt32(bits, 8);
			ints[3] = BitConverter.ToInt32(bits, 12);
			
			return new decimal(ints);
		}
		
		internal Array DecodeArray(Type type) {
			
			Type element = type.GetElementType();
			
			int length = DecodeInt32();
			Array val;
			
			// OptimizedDecimal elements get a decimal[], because DecodeValue returns a decimal for
			// that type.
			if (element == typeof(int)) val = new int[length];
			else if (element == typeof(byte)) val = new byte[length];
			else if (element == typeof(OptimizedDecimal)) val = new decimal[length]; 
			else val = Array.CreateInstance(element, length);
			
			
			// All elements share the array's element type, so they carry no tag of their own.
			for (int i = 0; i < length; i ++) {
				object value = DecodeValue(element);
				val.SetValue(value, i);
			}
			
			return val;
		}
		
		internal System.Collections.IDictionary DecodeDictionary(Type type) {
			
			System.Collections.IDictionary val = Activator.CreateInstance(type) as System.Collections.IDictionary;
			
			int count = DecodeInt32();
			
			for (int i = 0; i < count; i ++) {
				// Unlike array elements, each key and each value carries its own type tag.
				object val_key = Decode();
				object val_value = Decode();
								
				val[val_key] = val_value;
			}
			
			return val;
		}
		
		internal object DecodeEnum(Type type) {
			
			int e = DecodeInt32();
			
			return Enum.ToObject(type, e);
		}
				
		static Dictionary<string, Dictionary<string, FieldInfo>> fieldCache = new Dictionary<string,Dictionary<string,FieldInfo>>();
		
		internal object DecodeStructure(Type type) {
			
			object val;
			
			// A registered DynamicDecoder gets the first chance to decode the structure. Any
			// non-null result is returned as is.
			if (DynamicDecoder.instance != null) {
				val = DynamicDecoder.instance.TryDecodeStructure(this, type.FullName);
				if (val != null) return val;
			}
			
			Dictionary<string, FieldInfo> fields;
			
			if (fieldCache.ContainsKey(type.FullName)) {
				fields = fieldCache[type.FullName];
			} else {
				fields = new Dictionary<string, FieldInfo>();
				fieldCache[type.FullName] = fields;
			}
			
			val = Activator.CreateInstance(type);
			
			// The value is a count followed by pairs of a field name and a tagged value.
			int count = DecodeInt32();
			for (int i = 0; i < count; i ++) {
				string field_name = DecodeString();
				// The value is read before the field is looked up, so an unknown field still
				// consumes its bytes and the stream stays aligned.
				object field_value = Decode();
				
				FieldInfo info;
				
				if (fields.ContainsKey(field_name)) {
					info = fields[field_name];
				} else {
					
					info = type.GetField(field_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					
					Type baseType = type.BaseType;
					// Walks up the base types, because GetField does not return private fields
					// declared in a base class.
					while (info == null && baseType != null) {
						info = baseType.GetField(field_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
						baseType = baseType.BaseType;
					}
	
					if (info == null) { 
						// Unknown field names are skipped and not cached, so they are looked up
						// again each time they appear.
						continue;
					}
					
					fields[field_name] = info;
				}
				
				info.SetValue(val, field_value);
			}
			
			return val;
		}
	}
	
	/// <summary>
	/// Marker type with no members. It only stands for decimal in the type mapping.
	/// </summary>
	internal class OptimizedDecimal
	{
	}
	
}
