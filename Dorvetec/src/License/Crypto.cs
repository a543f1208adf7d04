/*
 * Wraps arbitrary-precision BigInteger arithmetic for the license code. Each method turns its
 * decimal arguments into base-10 strings and parses the result back with decimal.Parse, so a
 * result too large for a decimal throws OverflowException.
 */
using System;

namespace Dorvetec.License {
	internal class Crypto {
		public static decimal Exp( decimal x, decimal n, decimal m )
		{
			BigInteger bi = new BigInteger(x.ToString(),10);
			BigInteger bn = new BigInteger(n.ToString(),10);
			BigInteger bm = new BigInteger(m.ToString(),10);
			decimal d = decimal.Parse(bi.modPow(bn,bm).ToString());
			return d;
		}

		public static decimal GCD( decimal a, decimal b )
		{
			BigInteger bm = new BigInteger(a.ToString(),10);
			BigInteger bn = new BigInteger(b.ToString(),10);
			BigInteger gcf = bm.gcd(bn);
			return decimal.Parse(gcf.ToString());
		}

		public static decimal MI( decimal a, decimal m )
		{
			BigInteger ba = new BigInteger(a.ToString(),10);
			BigInteger bm = new BigInteger(m.ToString(),10);

			BigInteger inv = ba.modInverse(bm);

			return decimal.Parse(inv.ToString());
		}

		/// <summary>
		/// Builds an RSA triple: n is the product of two generated pseudo-primes, and e is coprime
		/// to t = (p-1)(q-1). d is the inverse of e modulo t, so raising x to e and then to d
		/// modulo n returns x for any x below n.
		/// </summary>
		public static void RSA(out decimal e, out decimal d, out decimal n ) {
			Random rnd = new Random();
			BigInteger p = BigInteger.genPseudoPrime(33, 100, rnd);
			BigInteger q = BigInteger.genPseudoPrime(33, 100, rnd);

			BigInteger t = (p-1) * (q-1);
			BigInteger nn = p * q;

			BigInteger E = t.genCoPrime(66, rnd);
			BigInteger D = E.modInverse(t);

			e = decimal.Parse(E.ToString());
			d = decimal.Parse(D.ToString());
			n = decimal.Parse(nn.ToString());
		}
	}
}
