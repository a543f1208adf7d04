/*
 * Derives a 256-bit key from a passphrase and wraps streams in Rijndael encryption or decryption
 * with PKCS7 padding; a null key returns the stream unchanged, which is how Context.PSK turns
 * encryption off.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Dorvetec.Terminal.Protocol {
  public class Crypto {

    public static byte[] CreatePSK(string key) {
      using (SHA1 sha1 = SHA1.Create()) {
        byte[] passKey = new byte[32];
        byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(key));
        // SHA-1 yields 20 bytes, so bytes 20 to 31 of the key stay zero.
        Array.Copy(hash, passKey, hash.Length);
        return passKey;
      }
    }

    private static Rijndael CreateCrypto(byte[] psk) {
      Rijndael r = Rijndael.Create();
      r.IV = new byte[16];
      r.KeySize = 256;
      r.Key = psk;
      r.Padding = PaddingMode.PKCS7;
      return r;
    }

    public static Stream CreateDecoder(Stream stream, byte[] psk) {
      if (psk == null) return stream;
      Rijndael r = CreateCrypto(psk);
      return new CryptoStream(stream, r.CreateDecryptor(), CryptoStreamMode.Read);
    }

    public static Stream CreateEncoder(Stream stream, byte[] psk) {
      if (psk == null) return stream;
      Rijndael r = CreateCrypto(psk);
      return new CryptoStream(stream, r.CreateEncryptor(), CryptoStreamMode.Write);
    }
  }
  
}
