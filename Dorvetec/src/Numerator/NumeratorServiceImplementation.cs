/*
 * Hands out sequential numbers kept as counter rows in the database. Numerator builds a Sequence
 * bound to its transaction. Each Sequence call formats the type and the call's arguments through
 * the group format to get the row key, then reads or changes that row's Value, which holds the
 * next number to issue. SequenceWithParams, reached through WithParams, puts fixed arguments
 * before the ones given on each call. PreLoad registers the record type with persistence.
 */
using System;
using Dorvetec.ServiceProvider;
using System.Threading;

namespace Dorvetec.Numerator
{
  /// <summary>
  /// Wraps another sequence; e.g. seq.WithParams("A").WithParams("B").GetNextNumber("C") reaches
  /// seq with A, B, C.
  /// </summary>
  class SequenceWithParams : ISequence
  {
    ISequence seq;
    object[] args;
    public SequenceWithParams(ISequence seq,object[] args)
    {
      this.seq=seq;
      this.args=args;
    }
    public string GetNextNumber(params object[] addargs)
    {
      return seq.GetNextNumber(MergeParams(addargs));
    }
    public string PeekNextNumber(params object[] addargs)
    {
      return seq.PeekNextNumber(MergeParams(addargs));
    }
    public long PeekNextValue(params object[] addargs)
    {
      return seq.PeekNextValue(MergeParams(addargs));
    }
    public void SetNextValue(long value,params object[] addargs)
    {
      seq.SetNextValue(value,MergeParams(addargs));
    }
    /// <summary>
    /// With no extra arguments the stored array itself is passed on; otherwise a new array holds
    /// the stored arguments and then the extra ones, e.g. [A] and [B, C] give [A, B, C].
    /// </summary>
    object[] MergeParams(params object[] addargs)
    {
      if(addargs.Length==0)
        return args;
      else
      {
        object[] tmp=new object[args.Length+addargs.Length];
        Array.Copy(args,tmp,args.Length);
        Array.Copy(addargs,0,tmp,args.Length,addargs.Length);
        return tmp;
      }
    }
    public ISequence WithParams(params object[] addargs)
    {
      return new SequenceWithParams(this,addargs);
    }

  }

  public class Numerator : ServiceBase, INumerator
  {
    /// <summary>
    /// Registers the counter record in its own committed transaction, before sequences read or
    /// write it.
    /// </summary>
    public override void PreLoad(IConfiguration config)
    {
      using(Transaction tr=Services.BeginTransaction())
      {
        IPersistence persistence=tr.Get<IPersistence>();
        persistence.Register<NumeratorDB>();
        tr.Commit();
      }
      
    }
    /// <summary>
    /// The group format equals the type, so the key is the type string itself when it has no
    /// braces, and the number is the bare counter value.
    /// </summary>
    public ISequence GetSequence(string type)
    {
      return GetSequence(type, type, "{0}");
    }
    public ISequence GetSequence(string type,string defaultNumberFormat)
    {
      return GetSequence(type, type, defaultNumberFormat);
    }

    public ISequence GetSequence(string type,string defaultGroupFormat,string defaultNumberFormat)
    {
      return new Sequence(Transaction,type,defaultGroupFormat,defaultNumberFormat);
    }
    public object GetConfig()
    {

      return ServicesHelper.Create<NumeratorBrowser>();
    }


    
  }
  abstract class BaseSequence : ISequence
  {
    public abstract string GetNextNumber(params object[] args);
    public abstract string PeekNextNumber(params object[] args);
    public abstract long PeekNextValue(params object[] args);
    public abstract void SetNextValue(long value, params object[] args);
    public ISequence WithParams(params object[] args)
    {
      return new SequenceWithParams(this, args);
    }
  }
  class Sequence : BaseSequence
  {
    /// <summary>
    /// Each call takes persistence from this transaction, so counter reads, inserts and updates go
    /// through the caller's transaction.
    /// </summary>
    Transaction tr;
    string type;
    string groupFormat;
    string numberFormat;
    

    public Sequence(Transaction tr, string type, string groupFormat,string numberFormat)
    {
      this.tr=tr;
      this.type = type;
      this.groupFormat = groupFormat;
      this.numberFormat=numberFormat;
    }

    /// <summary>
    /// Nulls in the passed array become empty strings before formatting. A malformed format, or one
    /// that refers to a missing argument, makes string.Format throw FormatException, and the format
    /// text is returned unchanged.
    /// </summary>
    string Eval(string format, params object[] args)
    {
      try
      {
        for(int i=0;i<args.Length;i++)
          if(args[i]==null)
            args[i]="";
        return string.Format(format, args);
      }
      catch(FormatException)
      {
        return format;
      }
    }

    /// <summary>
    /// Tries the lock up to ten times. After failure n (1 to 9) it sleeps 50+n*50 ms, from 100 up
    /// to 500 ms, 2.7 s in all. The tenth DBLockError is rethrown.
    /// </summary>
    void TryLock(IPersistence p,NumeratorDB num)
    {
      int count=10;
      while(count>0)
      {
        try
        {
          p.Lock<NumeratorDB>(num);
        }catch(DBLockError)
        {
          count--;
          if(count==0)
            throw;
          Thread.Sleep(50+(10-count)*50);
          continue;
        }
        return;
      }
    }
    /// <summary>
    /// A missing row is inserted holding the given value. An existing row is locked, reread and
    /// overwritten, so the next GetNextNumber builds its number from value.
    /// </summary>
    public override void SetNextValue(long value, params object [] args)
    {
      IPersistence p=tr.Get<IPersistence>();
      object[] tmp=new object[args.Length+1];
      tmp[0]=type;
      for(int i=0;i<args.Length;i++)
        tmp[i+1]=args[i];
      string key=Eval(groupFormat,tmp);
      NumeratorDB num=p.GetFirstBy<NumeratorDB>("Num_Key",key);
      if(num==null)
      {
        num=p.New<NumeratorDB>();
        num.Key=key;
        num.Value=value;
        p.Insert(num);
      }
      else
      {
        TryLock(p,num);
        num=p.GetById<NumeratorDB>(num.ID);
        tmp[0]=num.Value;
        string number=Eval(numberFormat,tmp);
        num.Value=value;
        p.Update(num);
      }
    }


    /// <summary>
    /// Reads without locking or changing the row; a missing row reports 1, the value GetNextNumber
    /// issues first.
    /// </summary>
    public override long PeekNextValue(params object[] args)
    {
      IPersistence p=tr.Get<IPersistence>();
      object[] tmp=new object[args.Length+1];
      tmp[0]=type;
      for(int i=0;i<args.Length;i++)
        tmp[i+1]=args[i];
      string key=Eval(groupFormat,tmp);
      NumeratorDB num=p.GetFirstBy<NumeratorDB>("Num_Key",key);
      if(num==null)
      {
        return 1;
      }
      else
      {
        return num.Value;
      }
    }

    public override string PeekNextNumber(params object[] args)
    {
      IPersistence p=tr.Get<IPersistence>();
      object[] tmp=new object[args.Length+1];
      tmp[0]=type;
      for(int i=0;i<args.Length;i++)
        tmp[i+1]=args[i];
      string key=Eval(groupFormat,tmp);
      NumeratorDB num=p.GetFirstBy<NumeratorDB>("Num_Key",key);
      if(num==null)
      {
        // Slot 0 switches from the type to the counter, so in the number format {0} is the counter
        // and {1} onward are the caller's arguments.
        tmp[0]=1;
      }
      else
      {
        tmp[0]=num.Value;
      }
      string number=Eval(numberFormat,tmp);
      return number;
    }

    /// <summary>
    /// Example: type INV, group format {0}/{1}, number format {1}-{0:D4}, argument A, stored Value
    /// 7 gives key INV/A, returns A-0007 and stores 8.
    /// </summary>
    public override string GetNextNumber(params object[] args)
    {
      IPersistence p=tr.Get<IPersistence>();
      object[] tmp=new object[args.Length+1];
      tmp[0]=type;
      for(int i=0;i<args.Length;i++)
        tmp[i+1]=args[i];
      string key=Eval(groupFormat,tmp);
      NumeratorDB num=p.GetFirstBy<NumeratorDB>("Num_Key",key);
      if(num==null)
      {
        num=p.New<NumeratorDB>();
        num.Key=key;
        // The first use of a key issues 1 and stores 2, the next number to hand out.
        num.Value=2;
        tmp[0]=1;
        string retnumber=Eval(numberFormat,tmp);
        p.Insert<NumeratorDB>(num);
        return retnumber;
      }
      else
      {
        TryLock(p,num);
        // Reread by ID after locking, so the increment works on the row as it stands once locked,
        // not on the copy found by the key lookup.
        num=p.GetById<NumeratorDB>(num.ID);
        tmp[0]=num.Value;
        string retnumber=Eval(numberFormat,tmp);
        num.Value++;
        p.Update(num);
        return retnumber;
      }
    }
    
  }
}
