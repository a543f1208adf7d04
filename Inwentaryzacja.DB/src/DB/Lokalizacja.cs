/*
 * A stored location record with a unique symbol, a name and a branch lookup. Save and insert ask
 * the authentication service for a role built from the fixed text "Dostęp do lokalizacji: " plus
 * Symbol, but only when location permissions are on and Symbol is not empty. Deletion throws while
 * any fixed asset points here, and after deletion the matching role is removed. CzySaUprawnienia
 * checks that same role name, so all three places must keep the same prefix.
 */
using System;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
  [Serializable]
  [Table("Lokalizacja", "LOK")]
  public abstract class Lokalizacja : RecordBase
  {
    [Unique]
    [Length(16)]
    [Persistent]
    public abstract string Symbol { get; set; }

    [Persistent]
    [Length(250)]
    public abstract string Nazwa { get; set; }

    [Lookup(LookupMethod.Strong)]
    [Persistent]
    public abstract Filia Filia { get; set; }

    public override string ToString()
    {
      // The branch name is added only when branches are enabled and the location's branch differs
      // from Consts.Filia, giving "Nazwa (branch name)".
      if (Modules.Current.Filie && Filia != null && Filia != Consts.Filia)
      {
        return (Nazwa ?? "") + " (" + Filia.Nazwa + ")";
      }
      return Nazwa ?? "";
    }

    public override bool OnSave(IPersistence p)
    {
      if (Modules.Current.UprawnieniaDoLokalizacji && !String.IsNullOrEmpty(Symbol))
      {
        IAuthentication auth = Services.Get<IAuthentication>();
        auth.RequireRole("Dostęp do lokalizacji: " + Symbol);
      }
      return base.OnSave(p);
    }

    public override bool OnCreate(IPersistence p)
    {
      // An inserted location (series, import, backup restore) gets its role as a saved one does.
      return OnSave(p) && base.OnCreate(p);
    }

    public override bool OnDelete(IPersistence p)
    {
      // One referencing asset is enough to block deletion, and it blocks by exception rather than
      // by returning false.
      SrodekTrwaly st = p.GetFirstBy<SrodekTrwaly>("Lokalizacja", this);
      if (st != null)
      {
        throw new ApplicationException(Locale.Current.Location_HasAssets);
      }
      return base.OnDelete(p);
    }

    public override void OnDeleted(IPersistence p)
    {
      if (Modules.Current.UprawnieniaDoLokalizacji)
      {
        IAuthentication auth = Services.Get<IAuthentication>();
        IRole r = auth.GetRole("Dostęp do lokalizacji: " + Symbol);
        if (r != null)
        {
          auth.RemoveRole(r);
        }
      }
      base.OnDeleted(p);
    }

    /// <summary>
    /// Argument 1, then argument 0 padded to four digits: 7 with "LOK" as argument 1 gives
    /// "LOK0007".
    /// </summary>
    const string DEF_NUM = "{1}{0:0000}";

    public bool CzySaUprawnienia
    {
      get
      {
        // Access is granted when permissions are off, there is no user, or the user has the
        // program-management role or this location's role.
        return !Modules.Current.UprawnieniaDoLokalizacji || DorvetecEnv.IUser == null ||
          DorvetecEnv.IUser.IsInRole("Zarządzanie programem") ||
          DorvetecEnv.IUser.IsInRole("Dostęp do lokalizacji: " + Symbol);
      }
    }

    public ISequence Sekwencja()
    {
      INumerator num = Transaction.Get<INumerator>();
      // Each branch gets its own sequence, named after the branch and using its PrefiksLok, so
      // numbers are counted per branch.
      if (Filia == null)
      {
        return num.GetSequence("lokalizacja", DEF_NUM).WithParams("LOK");
      }
      else
      {
        return num.GetSequence("lokalizacja " + Filia.Nazwa, DEF_NUM).WithParams(Filia.PrefiksLok);
      }
    }

    public static Lokalizacja Znajdz(Transaction tr, long id)
    {
      return tr.Get<IPersistence>().GetById<Lokalizacja>(id);
    }
  }
}
