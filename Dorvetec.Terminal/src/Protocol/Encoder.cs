/*
 * Writes objects to a stream in a tagged binary form. Encode first emits a type tag: it recurses
 * into element, key and value types, and writes a type-name string for enums and structures. It
 * then writes the value. Value encoders write fixed-width primitives in the machine's byte order,
 * length-prefixed UTF-8 strings, and count-prefixed arrays, dictionaries and field lists. Array
 * elements carry no tag of their own, while dictionary entries and structure fields each go
 * through Encode with a tag.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

namespace Dorvetec.Terminal.Protocol
{
	public class Encoder
	{
		private Stream output;
		
		/// <summary>
		/// Shared by every Encoder instance, so it counts the bytes written by all of them; nothing
		/// here resets it.
		/// </summary>
		private static long bytes;
		
		public static long Bytes {
			get { return bytes; }
		}
		
		public Encoder(Stream output)
		{			
			this.output = output;
		}
		
		public void Encode(object val)
		{
			// A null value gets the Void tag and then no value bytes at all.
			EncodeType(val == null ? null : val.GetType());
			EncodeValue(val);
		}
		
		#region Output
		private void Output(byte[] bytes) {
			Encoder.bytes += bytes.Length;
			
			output.Write(bytes, 0, bytes.Length);
		}
		
		private void Output(byte value) {
			bytes ++;
			
			output.WriteByte(value);
		}
		#endregion
		
		#region Encode Value
		public void EncodeValue(object val)
		{
			// Checks run in order, and anything unmatched is written field by field. A decimal
			// with Consts.OPT_DECIMAL off therefore falls through to the structure branch.
			if (val == null)			EncodeValueNull();
			
			else if (val is int) 	EncodeValue((int)val);
			else if (val is Int64)	EncodeValue((Int64)val);
			else if (val is float) 	EncodeValue((float)val);
			else if (val is double) EncodeValue((double)val);
			else if (val is string) EncodeValue((string)val);
			else if (val is DateTime) 	EncodeValue((DateTime)val);
			else if (val is Exception) 	EncodeValue(val as Exception); 
			else if (val is bool)	EncodeValue((bool)val);
			else if (val is byte)	EncodeValue((byte)val);
			
			else if (val is Array) 		EncodeValue(val as Array);
			else if (val is System.Collections.IDictionary) EncodeValue(val as System.Collections.IDictionary);
			else if (val is Enum) 		EncodeValue(val as Enum);
			else if (Consts.OPT_DECIMAL && val is decimal) EncodeValue((decimal)val);
			else 						EncodeValueStructure(val);
		}
		
		void EncodeType(Type type) {
			
			if (type == typeof(void) || type == null) Output((byte)DataType.Void);
			
			else if (type == typeof(int)) 	Output((byte)DataType.Int32);
			else if (type == typeof(long))	Output((byte)DataType.Int64);
			else if (type == typeof(float)) Output((byte)DataType.Float);
			else if (type == typeof(double))Output((byte)DataType.Double);
			else if (type == typeof(string))Output((byte)DataType.String);
			else if (type == typeof(DateTime)) 	Output((byte)DataType.DateTime);
			else if (typeof(Exception).IsAssignableFrom(type))	Output((byte)DataType.Exception);
			else if (type == typeof(bool))	Output((byte)DataType.Boolean);
			else if (type == typeof(byte))	Output((byte)DataType.Byte);
			else if (Consts.OPT_DECIMAL && type == typeof(decimal)) Output((byte)DataType.Decimal);
			
			else if (type.IsArray) {
				Output((byte)DataType.Array);
				EncodeType(type.GetElementType());
			}
			else if (typeof(System.Collections.IDictionary).IsAssignableFrom(type)) {
				Output((byte)DataType.Dictionary);
				
				// Expects a generic dictionary type; the first and second generic arguments supply
				// the key and value tags.
				Type[] args = type.GetGenericArguments();
				
				EncodeType(args[0]);
				EncodeType(args[1]);
			}
			else {
				string assemblyName;
				if (type.IsEnum) {
					Output((byte)DataType.Enum);
					assemblyName = type.Assembly.FullName;
					// Keeps only the simple assembly name, so "Lib, Version=..., Culture=..."
					// becomes "Lib" and the written name looks like "Ns.Color, Lib". The name is
					// written untagged.
					if (assemblyName.IndexOf(",") >= 0) assemblyName = assemblyName.Substring(0, assemblyName.IndexOf(","));
					EncodeValue(type.FullName + ", " + assemblyName);
				} else {
					Output((byte)DataType.Structure);
					assemblyName = type.Assembly.FullName;
					if (assemblyName.IndexOf(",") >= 0) assemblyName = assemblyName.Substring(0, assemblyName.IndexOf(","));
					EncodeValue(type.FullName + ", " + assemblyName);
				}
			}
		}
		
		private void EncodeValue(int val) {
			Output(BitConverter.GetBytes(val));
		}
		
		private void EncodeValue(Int64 val) {
			Output(BitConverter.GetBytes(val));
		}
		
		private void EncodeValue(float val) {
			Output(BitConverter.GetBytes(val));
		}
		
		private void EncodeValue(double val) {
			Output(BitConverter.GetBytes(val));
		}
		
		/// <summary>
		/// Writes the four 32-bit parts from Decimal.GetBits, sixteen bytes in all.
		/// </summary>
		private void EncodeValue(decimal val) {
			int[] bits = Decimal.GetBits(val);
			Output(BitConverter.GetBytes(bits[0]));
			Output(BitConverter.GetBytes(bits[1]));
			Output(BitConverter.GetBytes(bits[2]));
			Output(BitConverter.GetBytes(bits[3]));
		}
		
		private void EncodeValue(string val) {
			// The length is the UTF-8 byte count, not the character count: "né" writes length 3
			// and then three bytes.
			byte[] val_bytes = System.Text.Encoding.UTF8.GetBytes(val);
			EncodeValue(val_bytes.Length);
			Output(val_bytes);
		}
		
		public void EncodeValue(DateTime val) {
			EncodeValue(val.Ticks);
		}
		
		public void EncodeValue(Exception val) {
			EncodeValue(val.Message);
		}
		
		public void EncodeValue(bool val) {
			// Stored as a four-byte int, 1 or 0, not as a single byte.
			EncodeValue(val ? 1 : 0);
		}
		
		public void EncodeValue(byte val) {
			Output(val);
		}
		
		public void EncodeValue(Array val) {
			// Elements go through EncodeValue without a tag, so a decoder must rely on the element
			// type from the array's tag. A null element writes nothing.
			EncodeValue(val.Length);
			for (int i = 0; i < val.Length; i ++) {
				EncodeValue(val.GetValue(i));
			}
		}
				
		public void EncodeValueNull() {
		}
		
		public void EncodeValue(System.Collections.IDictionary val) {
			EncodeValue(val.Count);
			
			foreach (object obj_key in val.Keys) {
				Encode(obj_key);
				Encode(val[obj_key]);
			}			
		}
				
		public void EncodeValue(Enum val) {
			EncodeValue(Convert.ToInt32(val));
		}
		
		public void EncodeValueStructure(object val) {
			
			Type type = val.GetType();
			List<FieldInfo> fields = new List<FieldInfo>();
			
			// Walks from the runtime type up through each base type, so fields of the most-derived
			// type come first.
			while (type != null) {
				FieldInfo[] type_fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				fields.AddRange(type_fields);
				type = type.BaseType;
			}
			
			// The field count precedes the name and tagged value pairs.
			EncodeValue(fields.Count);

			foreach (FieldInfo field in fields) {
				object val_field = field.GetValue(val);
				
				EncodeValue(field.Name);
				Encode(val_field);
			}
		}
		#endregion
	}
}
