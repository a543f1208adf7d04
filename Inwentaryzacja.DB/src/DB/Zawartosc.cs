/*
 * Holds binary content in one stored byte array. UtworzZPliku reads a whole file into a new record
 * and inserts it.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.DB
{
  [Serializable]
  [Table(Prefix = "zaw")]
  public abstract class Zawartosc : RecordBase
  {
    [Persistent]
    public abstract byte[] Bajty { get; set; }

    public int Rozmiar
    {
      get
      {
        return Bajty.Length;
      }
    }

    public static Zawartosc UtworzZPliku(IPersistence p, string plik, string typ)
    {
      Zawartosc z = p.New<Zawartosc>();

      // ReadWrite sharing lets a file that another process still has open for writing be read.
      using (System.IO.FileStream s = new System.IO.FileStream(plik, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
      {
        int offset = 0;
        long flen;
        int toRead;
        flen = s.Length;
        // The whole file is read into one array sized from its length at open time.
        toRead = (int)flen;
        byte[] bajty = new byte[toRead];
        while (toRead > 0)
        {
          int chunk = s.Read(bajty, offset, toRead);
          // If the file ends early, null is returned and the new record is never inserted.
          if (chunk == 0)
            return null;
          offset += chunk;
          toRead -= chunk;
        }
        z.Bajty = bajty;
      }

      p.Insert(z);
      return z;
    }
  }
}
