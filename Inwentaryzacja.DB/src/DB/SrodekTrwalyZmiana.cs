/*
 * A change-log entry for fixed assets, with a time, an operator, a description and before and
 * after values. The asset's code and name are read through subqueries rather than stored. Dodaj
 * writes an entry that holds only the time, the operator and the description.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.DB
{
  [Serializable]
  [Table("SrodekTrwalyZmiana", "STZ")]
  [Index("SrodekTrwaly", Name = "IDX_SrodekTrwalyZmiana_SrodekTrwaly")]
  public abstract class SrodekTrwalyZmiana : RecordBase
  {
    /// <summary>
    /// Deleting the asset keeps its log entries with a null link instead of removing them.
    /// </summary>
    [FK(true, FKAction.SetNull)]
    [Lookup(LookupMethod.Existance)]
    [Persistent]
    public abstract SrodekTrwaly SrodekTrwaly { get; set; }

    /// <summary>
    /// These read-only lookups follow the stored asset link.
    /// </summary>
    [Subquery("SELECT st_Kod FROM SrodekTrwaly WHERE st_ID = {0}.stz_SrodekTrwaly")]
    public abstract string SrodekTrwaly_Kod { get; set; }

    [Subquery("SELECT st_Nazwa FROM SrodekTrwaly WHERE st_ID = {0}.stz_SrodekTrwaly")]
    public abstract string SrodekTrwaly_Nazwa { get; set; }
    
    [Persistent]
    public abstract DateTime Czas { get; set; }

    [Persistent]
    [Length(256)]
    public abstract string Operator { get; set; }

    [Persistent]
    [Length(Int32.MaxValue)]
    public abstract string Opis { get; set; }

    [Length(Int32.MaxValue)]
    [Persistent]
    public abstract string Poprzednio { get; set; }

    [Length(Int32.MaxValue)]
    [Persistent]
    public abstract string Teraz { get; set; }


    /// <summary>
    /// Opens and commits its own transaction, so the entry is saved apart from any other work; code
    /// already inside a transaction should use the overload below.
    /// </summary>
    public static void Dodaj(string opis)
    {
      using (Transaction t = Services.BeginTransaction())
      {
        SrodekTrwalyZmiana.Dodaj(t, opis);
        t.Commit();
      }
    }

    public static void Dodaj(Transaction tr, string opis)
    {
      IPersistence p = tr.Get<IPersistence>();
      SrodekTrwalyZmiana z = p.New<SrodekTrwalyZmiana>();
      // Local time and the current user name are stamped here; SrodekTrwaly, Poprzednio and Teraz
      // are left for the caller to set.
      z.Czas = DateTime.Now;
      z.Operator = DorvetecEnv.User;
      z.Opis = opis;
      p.Insert(z);
    }
  }
}
