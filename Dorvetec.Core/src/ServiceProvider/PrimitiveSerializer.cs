/*
 * Encodes primitive values, strings, DateTime values, byte arrays and nested object arrays onto a
 * stream as a tag byte followed by an optional payload, and decodes them back. The low four bits
 * of the tag name the type. Bit 0x40 marks a default value (zero, null, false, ticks 0) that has
 * no payload. Bit 0x80 marks the short form, with a one-byte length instead of four, and for bool
 * it means true. Write(object) dispatches on the runtime type to the typed overloads, and Read
 * decodes the tag and hands off to loaders built on the shared ReadImpl helpers. Multi-byte
 * numbers go through BitConverter, so they use the machine's byte order.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections.Generic;
 using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider
{
	public class PrimitiveSerializer : IDisposable
	{
		/// <summary>
		/// Type tags fill only the low nibble, so Read can mask off the modifier bits with
		/// TYPE_MASK.
		/// </summary>
		const byte TYPE_NULL = 0x00;
		const byte TYPE_BYTE = 0x01;
		const byte TYPE_SHORT = 0x02;
		const byte TYPE_INT = 0x03;
		const byte TYPE_LONG = 0x04;
		const byte TYPE_FLOAT = 0x05;
		const byte TYPE_DOUBLE = 0x06;
		const byte TYPE_DECIMAL = 0x07;
		const byte TYPE_STRING = 0x08;
		const byte TYPE_CHAR = 0x09;
		const byte TYPE_BOOL = 0x0a;
		const byte TYPE_OBJARRAY = 0x0b;
		const byte TYPE_DATETIME = 0x0c;
		const byte TYPE_BLOB = 0x0d;

		const byte TYPE_MASK = 0x0f;

		const byte MOD_DEFAULT = 0x40;
		const byte MOD_ALTDEFAULT = 0x80;

		/// <summary>
		/// On non-seekable streams, lengths above this are read in 64 KiB pieces, so a bogus length
		/// header cannot force one huge allocation before any data arrives.
		/// </summary>
		const int READ_CHUNK = 0x10000;

		Stream stream;
		// Nesting of object arrays being read; capped before the stack runs out.
		int depth;

		public PrimitiveSerializer(Stream stream)
		{
			this.stream = stream;
		}

		private void WriteImpl(byte v)
		{
			stream.WriteByte(v);
		}

		private void WriteImpl(byte[] v)
		{
			stream.Write(v, 0, v.Length);

		}

		/// <summary>
		/// A default value is written as the tag alone with MOD_DEFAULT set. For example, Write(0)
		/// emits the single byte 0x43, while Write(5) emits 0x03 followed by four payload bytes.
		/// </summary>
		private void WriteImpl(byte type, bool def, byte[] values)
		{
			if (def)
			{
				WriteImpl((byte)(type | MOD_DEFAULT));
			}
			else
			{
				WriteImpl(type);
				WriteImpl(values);
			}
		}

		public void Write(object v)
		{
			if (v == null)
			{
				WriteNull();
			}
			else
			{
				// Arrays report TypeCode.Object, so they fall through to the `is` checks at the
				// end, and any other type throws ArgumentException.
				var mt = Type.GetTypeCode(v.GetType());
				if (mt == TypeCode.DBNull) WriteNull();
				else if (mt == TypeCode.Byte) Write((byte)v);
				else if (mt == TypeCode.Int16) Write((short)v);
				else if (mt == TypeCode.Int32) Write((int)v);
				else if (mt == TypeCode.Int64) Write((long)v);
				else if (mt == TypeCode.Single) Write((float)v);
				else if (mt == TypeCode.Double) Write((double)v);
				else if (mt == TypeCode.Decimal) Write((decimal)v);
				else if (mt == TypeCode.String) Write((string)v);
				else if (mt == TypeCode.Char) Write((char)v);
				else if (mt == TypeCode.Boolean) Write((bool)v);
				else if (mt == TypeCode.DateTime) Write((DateTime)v);
				else if (v is object[]) Write((object[])v);
				else if (v is byte[]) Write((byte[])v);
				else throw new ArgumentException();


			}
		}

		public void WriteNull()
		{
			WriteImpl(TYPE_NULL);
		}

		public void Write(byte v)
		{
			WriteImpl(TYPE_BYTE, v == 0, new[] { v });
		}

		public void Write(short v)
		{
			WriteImpl(TYPE_SHORT, v == 0, BitConverter.GetBytes(v));
		}

		public void Write(int v)
		{
			WriteImpl(TYPE_INT, v == 0, BitConverter.GetBytes(v));
		}

		public void Write(long v)
		{
			WriteImpl(TYPE_LONG, v == 0, BitConverter.GetBytes(v));
		}

		public void Write(float v)
		{
			WriteImpl(TYPE_FLOAT, v == 0, BitConverter.GetBytes(v));
		}

		public void Write(double v)
		{
			WriteImpl(TYPE_DOUBLE, v == 0, BitConverter.GetBytes(v));
		}

		public void Write(decimal v)
		{
			if (v == 0)
			{
				WriteImpl(TYPE_DECIMAL | MOD_DEFAULT);
			}
			else
			{
				WriteImpl(TYPE_DECIMAL);
				// GetBits yields four ints, which are written in order as 16 bytes; ReadDecimal
				// rebuilds the decimal from the same four ints.
				var ints = decimal.GetBits(v);
				for (int i = 0; i < 4; i++)
					WriteImpl(BitConverter.GetBytes(ints[i]));

			}
		}

		/// <summary>
		/// A null string is written as 0x48, and an empty one as 0x88 followed by a 0x00 length
		/// byte. A string of up to 255 UTF-8 bytes uses 0x88 and a one-byte length; a longer one
		/// uses 0x08 and a four-byte length. The length counts bytes, not chars, so "é" has length
		/// 2.
		/// </summary>
		public void Write(string v)
		{
			if (v == null)
			{
				WriteImpl((byte)(TYPE_STRING | MOD_DEFAULT));
			}
			else
			{
				if (v.Length == 0)
				{
					WriteImpl(TYPE_STRING | MOD_ALTDEFAULT);
					WriteImpl((byte)0);
				}
				else
				{
					var bytes = Encoding.UTF8.GetBytes(v);
					if (bytes.Length <= 0xff)
					{
						WriteImpl(TYPE_STRING | MOD_ALTDEFAULT);
						WriteImpl((byte)bytes.Length);
					}
					else
					{
						WriteImpl(TYPE_STRING);
						WriteImpl(BitConverter.GetBytes(bytes.Length));
					}

					WriteImpl(bytes);

				}
			}
		}

		public void Write(char v)
		{
			WriteImpl(TYPE_CHAR, v == 0, BitConverter.GetBytes((short)v));
		}

		public void Write(bool v)
		{
			// A bool never has a payload: true is written as 0x8a and false as 0x4a.
			if (v)
				WriteImpl(TYPE_BOOL | MOD_ALTDEFAULT);
			else
				WriteImpl(TYPE_BOOL | MOD_DEFAULT);
		}

		public void Write(object[] v)
		{
			if (v == null)
			{
				WriteImpl((byte)(TYPE_OBJARRAY | MOD_DEFAULT));
				return;
			}
			if (v.Length <= 0xff)
			{
				WriteImpl(TYPE_OBJARRAY | MOD_ALTDEFAULT);
				WriteImpl((byte)v.Length);
			}
			else
			{
				WriteImpl(TYPE_OBJARRAY);
				WriteImpl(BitConverter.GetBytes(v.Length));
			}
			for (int i = 0; i < v.Length; i++)
			{
				// Each element goes back through Write(object), so it carries its own tag, and
				// nested arrays recurse.
				Write(v[i]);
			}

		}

		public void Write(byte[] v)
		{
			if (v == null)
			{
				WriteImpl((byte)(TYPE_BLOB | MOD_DEFAULT));
				return;
			}
			if (v.Length <= 0xff)
			{
				WriteImpl(TYPE_BLOB | MOD_ALTDEFAULT);
				WriteImpl((byte)v.Length);
			}
			else
			{
				WriteImpl(TYPE_BLOB);
				WriteImpl(BitConverter.GetBytes(v.Length));
			}
			for (int i = 0; i < v.Length; i++)
			{
				WriteImpl(v[i]);
			}
		}

		public void Write(DateTime v)
		{
			// Only Ticks is stored, so Kind is not kept. A value with 0 ticks is written as a
			// default and reads back as DateTime.MinValue.
			WriteImpl(TYPE_DATETIME, v.Ticks == 0, BitConverter.GetBytes(v.Ticks));
		}

		private byte ReadImpl()
		{
			int v = stream.ReadByte();
			if (v == -1)
				throw new EndOfStreamException();
			return (byte)v;
		}

		/// <summary>
		/// Rejects negative lengths, such as a four-byte header with the high bit set. On seekable
		/// streams it also rejects lengths that go past the remaining bytes, before any buffer is
		/// allocated.
		/// </summary>
		private void CheckLength(int len)
		{
			if (len < 0)
				throw new InvalidDataException();
			if (stream.CanSeek && len > stream.Length - stream.Position)
				throw new EndOfStreamException();
		}

		private byte[] ReadImpl(int len)
		{
			CheckLength(len);
			if (!stream.CanSeek && len > READ_CHUNK)
			{
				using (var ms = new MemoryStream())
				{
					var chunk = new byte[READ_CHUNK];
					int remaining = len;
					while (remaining > 0)
					{
						var rd = stream.Read(chunk, 0, Math.Min(remaining, chunk.Length));
						if (rd <= 0)
							throw new EndOfStreamException();
						ms.Write(chunk, 0, rd);
						remaining -= rd;
					}
					return ms.ToArray();
				}
			}
			var buf = new byte[len];
			int pos = 0;
			// Stream.Read may return fewer bytes than requested, so the loop continues until len
			// bytes have arrived. A zero return means the stream ended early.
			while (pos < len)
			{
				var rd = stream.Read(buf, pos, len - pos);
				if (rd <= 0)
					throw new EndOfStreamException();
				pos += rd;
			}
			return buf;
		}

		private T ReadImpl<T>(bool def, T defval, int len, Func<byte[], int, T> loader)
		{
			if (def)
				return defval;
			var buf = ReadImpl(len);
			return loader(buf, 0);
		}

		static Func<byte[], int, byte> lb = (v, i) => v[i];
		static Func<byte[], int, char> lc = (v, i) => (char)BitConverter.ToInt16(v, i);
		static Func<byte[], int, DateTime> ld = (v, i) => new DateTime(BitConverter.ToInt64(v, i));

		private decimal ReadDecimal(byte[] buf, int i)
		{
			return new decimal(new[] { BitConverter.ToInt32(buf, 0), BitConverter.ToInt32(buf, 4), BitConverter.ToInt32(buf, 8), BitConverter.ToInt32(buf, 12) });
		}

		private string ReadString(bool def, bool altdef)
		{
			if (def)
				return null;
			int len;
			if (altdef)
				len = ReadImpl();
			else
				len = BitConverter.ToInt32(ReadImpl(4), 0);
			if (len == 0)
				return "";
			var buf = ReadImpl(len);
			return Encoding.UTF8.GetString(buf);
		}

		private object[] ReadObjArray(bool def, bool altdef)
		{
			if (def)
				return null;
			int len;
			if (altdef)
				len = ReadImpl();
			else
				len = BitConverter.ToInt32(ReadImpl(4), 0);
			CheckLength(len);
			// The capacity is capped at 256 so a large declared count on a non-seekable stream
			// preallocates little. The list grows only as elements are actually decoded.
			var items = new List<object>(Math.Min(len, 256));
			// Nesting deeper than 64 arrays is rejected. The finally block restores depth even
			// when a nested read throws, so the same serializer stays usable afterwards.
			if (depth >= 64)
				throw new InvalidDataException();
			depth++;
			try
			{
				for (int i = 0; i < len; i++)
				{
					items.Add(Read());
				}
			}
			finally
			{
				depth--;
			}
			return items.ToArray();
		}

		private byte[] ReadBlob(bool def, bool altdef)
		{
			if (def)
				return null;
			int len;
			if (altdef)
				len = ReadImpl();
			else
				len = BitConverter.ToInt32(ReadImpl(4), 0);
			return ReadImpl(len);
		}

		public object Read()
		{
			byte type = ReadImpl();
			// For example, the tag 0x88 gives def false, altdef true and type 0x08, which is a
			// string with a one-byte length.
			bool def = (type & MOD_DEFAULT) == MOD_DEFAULT;
			bool altdef = (type & MOD_ALTDEFAULT) == MOD_ALTDEFAULT;
			type &= TYPE_MASK;

			if (type == TYPE_NULL) return null;
			else if (type == TYPE_BYTE) return ReadImpl<byte>(def, 0, 1, lb);
			else if (type == TYPE_SHORT) return ReadImpl<short>(def, 0, 2, BitConverter.ToInt16);
			else if (type == TYPE_INT) return ReadImpl<int>(def, 0, 4, BitConverter.ToInt32);
			else if (type == TYPE_LONG) return ReadImpl(def, 0L, 8, BitConverter.ToInt64);
			else if (type == TYPE_FLOAT) return ReadImpl<float>(def, 0.0f, 4, BitConverter.ToSingle);
			else if (type == TYPE_DOUBLE) return ReadImpl<double>(def, 0.0, 8, BitConverter.ToDouble);
			else if (type == TYPE_DECIMAL) return ReadImpl(def, 0M, 16, ReadDecimal);
			else if (type == TYPE_STRING) return ReadString(def, altdef);
			else if (type == TYPE_CHAR) return ReadImpl<char>(def, '\0', 2, lc);
			else if (type == TYPE_BOOL) return altdef ? true : false;
			else if (type == TYPE_OBJARRAY) return ReadObjArray(def, altdef);
			else if (type == TYPE_BLOB) return ReadBlob(def, altdef);
			else if (type == TYPE_DATETIME) return ReadImpl(def, DateTime.MinValue, 8, ld);
			else throw new ArgumentException();
		}

		public void Dispose()
		{
			stream.Dispose();
		}
	}
}
