/*
 * Adds the time of an asset's latest stocktake, taken from its change log: entries for actual
 * quantity or a state change to Zinwentaryzowany.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.DB
{
  public abstract class SrodekTrwalyOstatnia : SrodekTrwaly
  {
    [Subquery("SELECT MAX(stz_Czas) FROM SrodekTrwalyZmiana WHERE stz_SrodekTrwaly={0}.st_ID AND (stz_Opis LIKE 'Ilość faktyczna' OR (stz_Opis LIKE 'Stan' AND stz_Teraz LIKE 'Zinwentaryzowany'))")]
    public abstract DateTime OstatniaInwentaryzacja { get; set; }
  }
}
