/*
 * Declares the stored counter record: a unique key of at most 64 characters and the next value to
 * issue.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Numerator
{
  /// <summary>
  /// Numerator
  /// </summary>
  [Serializable]
  [Table("Numerator","Num")]
  public abstract class NumeratorDB : RecordBase
  {
    [Persistent]
    [Length(64)]
    [Unique]
    public abstract string Key{get;set;}
    [Persistent]
    public abstract long Value{get;set;}
  }
}
