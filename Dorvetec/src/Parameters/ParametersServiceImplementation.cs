/*
 * Keeps one settings object of type T per store entry, loading it lazily and writing it back as a
 * binary-serialized blob. The abstract base handles serialization and the fallback to a freshly
 * created T. Subclasses supply only the raw byte load and save: a database row keyed by type name
 * and user, or a file in the writable data directory. Both providers build a new accessor on every
 * request, so each accessor starts with nothing loaded and reads its store on first access.
 */
using System;
using Dorvetec.ServiceProvider;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Threading;

namespace Dorvetec.Parameters
{
  public abstract class AbstractParameters<T>:ServiceBase,IParameters<T> where T:class,new()
  {
    /// <summary>
    /// Cached instance. It is null until Load runs, and Get runs Load again while it stays null,
    /// for example when the stored bytes deserialize to another type and the as-cast yields null.
    /// </summary>
    T obj;
    protected abstract byte[] LoadFromStore();
    protected abstract void SaveToStore(byte[] data);

    

    public AbstractParameters()
    {
    }
    public override void InitializeService(Transaction tr, IConfiguration configuration)
    {
      base.InitializeService(tr, configuration);
    }
    public void Load()
    {
      byte[] data=LoadFromStore();
      // A null result means nothing is stored yet. A fresh default is created and, unless T
      // implements IParametersAllowNull, written back so the store holds it next time.
      if(data==null)
      {
        obj=ServicesHelper.Create<T>();
        if(obj is IParametersAllowNull)
          return;
        Save();
      }
      else
      {
        try
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
              BinaryFormatter bf = new BinaryFormatter();
              bf.Binder = new TrustedTypesBinder();
              obj = bf.Deserialize(ms) as T;
            }
        }catch
        {
          // Any read failure, such as corrupt data or a type the binder refuses, falls back to a
          // default. For IParametersThrowOnFailedLoad the original exception is rethrown instead,
          // with obj already set to that default.
          obj=ServicesHelper.Create<T>();
          if(obj is IParametersThrowOnFailedLoad)
            throw ;
          if(!(obj is IParametersAllowNull))
          {
            Save();
          }
        }
      }
    }
    public void Save()
    {
        try
        {
            using (MemoryStream ms = new MemoryStream())
            {
              BinaryFormatter bf = new BinaryFormatter();
              // Errors from serializing or storing go to ServicesHelper.Handle rather than being
              // passed up to the caller.
              bf.Serialize(ms, obj);
              SaveToStore(ms.ToArray());
            }
        }catch(Exception ex)
        {
          Dorvetec.ServiceProvider.ServicesHelper.Handle(ex, true);
        }
    }

    #region IParameters<T> Members


    public T Get
    {
        get {
          if(obj==null)
            Load();
          return obj;
        }
    }
    #endregion
  }
  public abstract class AbstractParametersProvider:ServiceBase,IParametersProvider
  {
    #region IParametersProvider Members
    public abstract IParameters<T> Get<T>(bool global) where T:class,new();

    
    /// <summary>
    /// The parameterless overload asks for the global, user-independent entry.
    /// </summary>
    public IParameters<T> Get<T>() where T : class,new()
    {
      return Get<T>(true);
    }
    #endregion

  }
  class DBParameters<T> : AbstractParameters<T> where T : class, new()
  {
    string key="default";
    string user=null;
    internal DBParameters(string user,string key)
    {
      this.user = user;
      this.key = key;
    }
    public override void PreLoad(IConfiguration configuration)
    {
      Services.Get<IPersistence>().Register<Parameters>();
      base.PreLoad(configuration);
    }

    
    protected override byte[] LoadFromStore()
    {
      using(Transaction tr=Services.BeginTransaction())
      {
        // Matches on both key and user, so the global entry (user null) and each user's entry are
        // separate rows. Only the first match is used.
        Parameters p=tr.Get<IPersistence>().GetBy<Parameters>(1,"Type",key,"User",(object)user).FirstOrDefault();
        if(p==null)
          return null;
        return p.Data;
      }
    }
    protected override void SaveToStore(byte[] data)
    {
      using(Transaction tr=Services.BeginTransaction())
      {
        IPersistence p=tr.Get<IPersistence>();
        // Looks the row up again inside this transaction to choose between insert and update.
        // Nothing takes effect until Commit.
        Parameters par=p.GetBy<Parameters>(1,"Type",key,"User",(object)user).FirstOrDefault();
        if(par==null)
        {
          par=p.New<Parameters>();
          par.Type=key;
          par.User=user;
          par.Data=data;

          p.Insert<Parameters>(par);
        }
        else
        {
          par.Data=data;
          p.Update<Parameters>(par);
        }
        tr.Commit();
      }
    }
  }

  public class DBParametersProvider : AbstractParametersProvider
  {
    public override void PreLoad(IConfiguration configuration)
    {
      Services.Get<IPersistence>().Register<Parameters>();
      base.PreLoad(configuration);
    }
    

    public override IParameters<T> Get<T>(bool global)
    {
      // The key is the short type name, so two types with the same name in different namespaces
      // map to the same row.
      return new DBParameters<T>(global?null:DorvetecEnv.User, typeof(T).Name);
    }
  }

  /// <summary>
  /// Row layout for stored parameter blobs, with an index on Type and User that matches the lookup
  /// DBParameters performs.
  /// </summary>
  [Table("Parameters","par")]
  [Index(new string[] {"Type","User"},Name="IDX_TypeUser")]
  public abstract class Parameters:RecordBase
  {
    [Persistent]
    [Length(250,Trim=true)]
    public abstract string User { get; set; }

    [Length(250,Trim=true)]
    [Persistent]
    public abstract string Type {get;set;}
    [Persistent]
    public abstract byte[] Data { get; set; }
  }

  public class FileParameters<T>:AbstractParameters<T> where T:class,new()
  {
    const string DEFAULT_FILE = "default.parameters";
    string file=DEFAULT_FILE;
    public FileParameters()
    {
    }
    internal FileParameters(string file)
    {
      this.file=file;
    }
    protected override byte[] LoadFromStore()
    {
      // Up to five attempts, with delays of 0, 50, 100, 150 and 200 ms after each failure, about
      // 0.5 s in all. If every read fails, null is returned and Load treats it like a missing
      // entry.
      for(int i=0;i<5;i++)
      {
        try
        {

          return File.ReadAllBytes(DorvetecEnv.WritableDataDir+file);
        }catch
        {
          Thread.Sleep(50*i);
        }
      }
      return null;
    }
    protected override void SaveToStore(byte[] data)
    {
      // Uses the same five-try schedule as reading. If every attempt fails, the method returns
      // without raising an error.
      for(int i=0;i<5;i++)
      {
        try
        {
          File.WriteAllBytes(DorvetecEnv.WritableDataDir+file,data);
          return;
        }catch
        {
          Thread.Sleep(50*i);
        }
      }
    }
  }

  public class FileParametersProvider : AbstractParametersProvider
  {
    public override IParameters<T> Get<T>(bool global)
    {
      string name=typeof(T).Name+".parameters";
      if(!global)
        name=DorvetecEnv.User.Replace(Path.DirectorySeparatorChar,'-')+"-"+name;
      return new FileParameters<T>(name);
    }
    
  }
}
