// Stand-in for the third-party big-integer class that Dorvetec's licence code (009 License/Crypto.cs)
// calls unqualified: arbitrary-precision signed integers with only the members that code uses
// (string/radix constructor, modPow, gcd, modInverse, genPseudoPrime, genCoPrime, -, *, ToString),
// written from those calls; there is no .NET 2.0 big integer to use instead.
using System;
using System.Text;

namespace Dorvetec.License
{
	public class BigInteger
	{
		const string DIGITS = "0123456789abcdefghijklmnopqrstuvwxyz";

		/// <summary>
		/// Magnitude, least significant word first, without leading zero words.
		/// </summary>
		readonly uint[] mag;
		/// <summary>
		/// -1, 0 or 1.
		/// </summary>
		readonly int sign;

		BigInteger(int sign, uint[] mag)
		{
			int n = mag.Length;
			while (n > 0 && mag[n - 1] == 0) n--;
			if (n != mag.Length)
			{
				uint[] trimmed = new uint[n];
				Array.Copy(mag, trimmed, n);
				mag = trimmed;
			}
			this.mag = mag;
			this.sign = n == 0 ? 0 : sign;
		}

		public BigInteger(string value, int radix)
		{
			if (radix < 2 || radix > 36)
				throw new ArgumentOutOfRangeException("radix");
			value = value.Trim();
			bool negative = value.StartsWith("-");
			if (negative || value.StartsWith("+"))
				value = value.Substring(1);
			if (value.Length == 0)
				throw new FormatException("Empty number");
			uint[] m = new uint[0];
			foreach (char c in value.ToLowerInvariant())
			{
				int d = DIGITS.IndexOf(c);
				if (d < 0 || d >= radix)
					throw new FormatException("Invalid digit '" + c + "'");
				m = AddMag(MulSmall(m, (uint)radix), new uint[] { (uint)d });
			}
			BigInteger r = new BigInteger(negative ? -1 : 1, m);
			mag = r.mag;
			sign = r.sign;
		}

		public static implicit operator BigInteger(int value)
		{
			long v = value;
			return new BigInteger(Math.Sign(v), new uint[] { (uint)Math.Abs(v) });
		}

		#region magnitude arithmetic

		static int CompareMag(uint[] a, uint[] b)
		{
			if (a.Length != b.Length)
				return a.Length < b.Length ? -1 : 1;
			for (int i = a.Length - 1; i >= 0; i--)
				if (a[i] != b[i])
					return a[i] < b[i] ? -1 : 1;
			return 0;
		}

		static uint[] AddMag(uint[] a, uint[] b)
		{
			if (a.Length < b.Length) { uint[] t = a; a = b; b = t; }
			uint[] r = new uint[a.Length + 1];
			ulong carry = 0;
			for (int i = 0; i < a.Length; i++)
			{
				ulong s = (ulong)a[i] + (i < b.Length ? b[i] : 0) + carry;
				r[i] = (uint)s;
				carry = s >> 32;
			}
			r[a.Length] = (uint)carry;
			return r;
		}

		/// <summary>
		/// a - b for a >= b.
		/// </summary>
		static uint[] SubMag(uint[] a, uint[] b)
		{
			uint[] r = new uint[a.Length];
			long borrow = 0;
			for (int i = 0; i < a.Length; i++)
			{
				long d = (long)a[i] - (i < b.Length ? b[i] : 0) - borrow;
				borrow = d < 0 ? 1 : 0;
				r[i] = (uint)(d + (borrow << 32));
			}
			return r;
		}

		static uint[] MulMag(uint[] a, uint[] b)
		{
			uint[] r = new uint[a.Length + b.Length];
			for (int i = 0; i < a.Length; i++)
			{
				ulong carry = 0;
				for (int j = 0; j < b.Length; j++)
				{
					ulong t = (ulong)a[i] * b[j] + r[i + j] + carry;
					r[i + j] = (uint)t;
					carry = t >> 32;
				}
				r[i + b.Length] = (uint)carry;
			}
			return r;
		}

		static uint[] MulSmall(uint[] a, uint k)
		{
			return MulMag(a, new uint[] { k });
		}

		static int BitLength(uint[] a)
		{
			int n = a.Length;
			while (n > 0 && a[n - 1] == 0) n--;
			if (n == 0) return 0;
			int bits = (n - 1) * 32;
			for (uint top = a[n - 1]; top != 0; top >>= 1) bits++;
			return bits;
		}

		static bool TestBit(uint[] a, int bit)
		{
			return (a[bit >> 5] & (1u << (bit & 31))) != 0;
		}

		/// <summary>
		/// Binary long division of magnitudes.
		/// </summary>
		static void DivRemMag(uint[] a, uint[] b, out uint[] quotient, out uint[] remainder)
		{
			if (BitLength(b) == 0)
				throw new DivideByZeroException();
			uint[] q = new uint[a.Length];
			uint[] r = new uint[0];
			for (int bit = BitLength(a) - 1; bit >= 0; bit--)
			{
				r = AddMag(r, r);
				if (TestBit(a, bit))
					r = AddMag(r, new uint[] { 1 });
				r = new BigInteger(1, r).mag;
				if (CompareMag(r, b) >= 0)
				{
					r = new BigInteger(1, SubMag(r, b)).mag;
					q[bit >> 5] |= 1u << (bit & 31);
				}
			}
			quotient = q;
			remainder = r;
		}

		#endregion

		#region signed arithmetic

		public static BigInteger operator +(BigInteger a, BigInteger b)
		{
			if (a.sign == 0) return b;
			if (b.sign == 0) return a;
			if (a.sign == b.sign)
				return new BigInteger(a.sign, AddMag(a.mag, b.mag));
			int c = CompareMag(a.mag, b.mag);
			if (c == 0) return 0;
			return c > 0 ? new BigInteger(a.sign, SubMag(a.mag, b.mag)) : new BigInteger(b.sign, SubMag(b.mag, a.mag));
		}

		public static BigInteger operator -(BigInteger a)
		{
			return new BigInteger(-a.sign, a.mag);
		}

		public static BigInteger operator -(BigInteger a, BigInteger b)
		{
			return a + (-b);
		}

		public static BigInteger operator *(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.sign * b.sign, MulMag(a.mag, b.mag));
		}

		/// <summary>
		/// Truncating division, as for int.
		/// </summary>
		public static BigInteger operator /(BigInteger a, BigInteger b)
		{
			uint[] q, r;
			DivRemMag(a.mag, b.mag, out q, out r);
			return new BigInteger(a.sign * b.sign, q);
		}

		/// <summary>
		/// Remainder with the sign of the dividend, as for int.
		/// </summary>
		public static BigInteger operator %(BigInteger a, BigInteger b)
		{
			uint[] q, r;
			DivRemMag(a.mag, b.mag, out q, out r);
			return new BigInteger(a.sign, r);
		}

		#endregion

		/// <summary>
		/// The residue in [0, m).
		/// </summary>
		BigInteger Mod(BigInteger m)
		{
			BigInteger r = this % m;
			return r.sign < 0 ? r + new BigInteger(1, m.mag) : r;
		}

		/// <summary>
		/// this^exp mod m (exp >= 0), by square-and-multiply.
		/// </summary>
		public BigInteger modPow(BigInteger exp, BigInteger m)
		{
			if (exp.sign < 0)
				return modInverse(m).modPow(-exp, m);
			BigInteger result = new BigInteger(1, new uint[] { 1 }).Mod(m);
			BigInteger b = Mod(m);
			for (int bit = BitLength(exp.mag) - 1; bit >= 0; bit--)
			{
				result = (result * result).Mod(m);
				if (TestBit(exp.mag, bit))
					result = (result * b).Mod(m);
			}
			return result;
		}

		public BigInteger gcd(BigInteger b)
		{
			BigInteger x = new BigInteger(1, mag), y = new BigInteger(1, b.mag);
			while (y.sign != 0)
			{
				BigInteger t = x % y;
				x = y;
				y = t;
			}
			return x;
		}

		/// <summary>
		/// x with this * x = 1 (mod m), by the extended Euclid algorithm.
		/// </summary>
		public BigInteger modInverse(BigInteger m)
		{
			BigInteger r0 = Mod(m), r1 = m, s0 = 1, s1 = 0;
			while (r1.sign != 0)
			{
				BigInteger q = r0 / r1;
				BigInteger t = r0 - q * r1; r0 = r1; r1 = t;
				t = s0 - q * s1; s0 = s1; s1 = t;
			}
			if (CompareMag(r0.mag, new uint[] { 1 }) != 0)
				throw new ArithmeticException("No inverse: the numbers are not coprime");
			return s0.Mod(m);
		}

		static BigInteger Random(int bits, Random rand)
		{
			uint[] m = new uint[(bits + 31) / 32];
			byte[] buf = new byte[4];
			for (int i = 0; i < m.Length; i++)
			{
				rand.NextBytes(buf);
				m[i] = BitConverter.ToUInt32(buf, 0);
			}
			if (bits % 32 != 0)
				m[m.Length - 1] &= (1u << (bits % 32)) - 1;
			return new BigInteger(1, m);
		}

		/// <summary>
		/// A random odd number of exactly the given bit length that passes `confidence`
		/// Miller-Rabin rounds (at most 100).
		/// </summary>
		public static BigInteger genPseudoPrime(int bits, int confidence, Random rand)
		{
			if (bits < 2)
				throw new ArgumentOutOfRangeException("bits");
			while (true)
			{
				uint[] m = Random(bits, rand).mag;
				uint[] full = new uint[(bits + 31) / 32];
				Array.Copy(m, full, m.Length);
				full[(bits - 1) >> 5] |= 1u << ((bits - 1) & 31);
				full[0] |= 1;
				BigInteger candidate = new BigInteger(1, full);
				if (candidate.IsProbablePrime(Math.Min(confidence, 100), rand))
					return candidate;
			}
		}

		bool IsProbablePrime(int rounds, Random rand)
		{
			BigInteger n = this, one = 1, two = 2, nMinus1 = n - 1;
			if (CompareMag(n.mag, two.mag) == 0 || CompareMag(n.mag, new uint[] { 3 }) == 0)
				return true;
			if (!TestBit(n.mag, 0))
				return false;
			BigInteger d = nMinus1;
			int s = 0;
			while (!TestBit(d.mag, 0)) { d = d / two; s++; }
			int bits = BitLength(n.mag);
			for (int i = 0; i < rounds; i++)
			{
				BigInteger a;
				do a = Random(bits, rand).Mod(n); while (CompareMag(a.mag, two.mag) < 0 || CompareMag(a.mag, nMinus1.mag) >= 0);
				BigInteger x = a.modPow(d, n);
				if (CompareMag(x.mag, one.mag) == 0 || CompareMag(x.mag, nMinus1.mag) == 0)
					continue;
				bool composite = true;
				for (int r = 1; r < s && composite; r++)
				{
					x = (x * x).Mod(n);
					if (CompareMag(x.mag, nMinus1.mag) == 0)
						composite = false;
				}
				if (composite)
					return false;
			}
			return true;
		}

		/// <summary>
		/// A random number of the given bit length that is coprime with this one.
		/// </summary>
		public BigInteger genCoPrime(int bits, Random rand)
		{
			while (true)
			{
				BigInteger candidate = Random(bits, rand);
				if (candidate.sign != 0 && CompareMag(candidate.gcd(this).mag, new uint[] { 1 }) == 0)
					return candidate;
			}
		}

		public override string ToString()
		{
			if (sign == 0)
				return "0";
			StringBuilder sb = new StringBuilder();
			uint[] m = mag;
			uint[] ten = new uint[] { 10 };
			while (BitLength(m) > 0)
			{
				uint[] q, r;
				DivRemMag(m, ten, out q, out r);
				sb.Insert(0, DIGITS[r.Length == 0 ? 0 : (int)r[0]]);
				m = new BigInteger(1, q).mag;
			}
			if (sign < 0)
				sb.Insert(0, '-');
			return sb.ToString();
		}
	}
}
