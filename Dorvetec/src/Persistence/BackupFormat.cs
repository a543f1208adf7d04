/*
 * Writes and reads a backup as a sequence of records: header, table headers, rows, table footers
 * and footer. BackupFormatBF serializes each record object whole with BinaryFormatter and writes
 * nothing for the header. BackupFormatBR writes a one-byte tag before each record's values through
 * PrimitiveSerializer and rebuilds the record objects from those tags when reading. Read returns
 * one record per call, so a reader keeps calling it and dispatches on the type of the returned
 * object. Both formats dispose the stream passed to them.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
  public abstract class BackupFormat : IDisposable
  {
    /// <summary>
    /// Public so callers can reach the stream the format works on. Dispose closes it.
    /// </summary>
    public Stream stream;
    public abstract void WriteHeader();
    public abstract void WriteTableHeader(BackupTable table);
    public abstract void WriteRow(object[] items);
    public abstract void WriteTableFooter(BackupTableFooter footer);
    public abstract void WriteFooter(BackupFooter footer);
    public abstract object Read();
    public abstract void Dispose();
  }
  public class BackupFormatBF : BackupFormat
  {
    BinaryFormatter formatter;
    public BackupFormatBF(Stream stream)
    {
      this.stream=stream;
      formatter=new BinaryFormatter();
      formatter.Binder=new TrustedTypesBinder();
    }


    /// <summary>
    /// No marker is written, so the first object Read returns is the first table header rather than
    /// a header record.
    /// </summary>
    public override void WriteHeader()
    {
      
    }
    public override void WriteTableHeader(BackupTable table)
    {
      formatter.Serialize(stream,table);
    }
    public override void WriteRow(object[] items)
    {
      formatter.Serialize(stream,items);
    }
    public override void WriteTableFooter(BackupTableFooter footer)
    {
      formatter.Serialize(stream,footer);
    }
    public override void WriteFooter(BackupFooter footer)
    {
      formatter.Serialize(stream,footer);
    }
    /// <summary>
    /// Returns whatever object comes next, of any record type. The caller tells the records apart
    /// by their runtime type.
    /// </summary>
    public override object Read()
    {
      return formatter.Deserialize(stream);
    }
    public override void Dispose ()
    {
      stream.Dispose();
    }
  }

  public class BackupFormatBR : BackupFormat
  {
    /// <summary>
    /// Tag bytes written before each record. Reading depends on these values matching the ones used
    /// when the backup was written.
    /// </summary>
    const byte HEADER=1;
    const byte HEADER_TABLE=2;
    const byte HEADER_TABLE_EMPTY=3;
    const byte ROW=4;
    const byte FOOTER_TABLE=5;
    const byte FOOTER=6;
    PrimitiveSerializer ps;
    public BackupFormatBR(Stream stream)
    {
      this.stream=stream;
      ps=new PrimitiveSerializer(stream);
    }
    
    
    public override void WriteHeader()
    {
      ps.Write(HEADER);
    }
    public override void WriteTableHeader(BackupTable table)
    {
        // A table with no field list gets its own tag, so ReadTableHeader skips the field array
        // and the rebuilt table has fields null.
        if (table.fields == null)
        {
          ps.Write(HEADER_TABLE_EMPTY);
          ps.Write(table.type);
        }
        else
        {
          ps.Write(HEADER_TABLE);
          ps.Write(table.type);
          ps.Write((object[]) table.fields);
        }
    }
    public override void WriteRow(object[] items)
    {
      ps.Write(ROW);
      ps.Write(items);
    }
    public override void WriteTableFooter(BackupTableFooter footer)
    {
      ps.Write(FOOTER_TABLE);
      ps.Write(footer.count);
    }
    public override void WriteFooter(BackupFooter footer)
    {
      ps.Write(FOOTER);
    }

    /// <summary>
    /// Fields are stored as object[] and copied back into a string array, with each entry cast to
    /// string.
    /// </summary>
    BackupTable ReadTableHeader(bool hasfields)
    {
      BackupTable bt=new BackupTable();
      bt.type=(string) ps.Read();
      if(hasfields)
      { 
        object[] fields=(object[])ps.Read();
        bt.fields=new string[fields.Length];
        for(int i=0;i<bt.fields.Length;i++)
          bt.fields[i]=(string)fields[i];
      }
      return bt;
    }
    object[] ReadRow()
    {
      return (object[])ps.Read();
    }
    BackupTableFooter ReadTableFooter()
    {
      return new BackupTableFooter{count=(int) ps.Read()};
    }
    
    /// <summary>
    /// The footer carries no data beyond its tag, so an empty one is returned.
    /// </summary>
    BackupFooter ReadFooter()
    {
      return new BackupFooter();
    }
    public override object Read()
    {
      // Both the HEADER tag and an unrecognised tag produce null, so the return value alone cannot
      // tell them apart.
      byte type=(byte)ps.Read();
      if(type==HEADER)
        return null;
      else if(type==HEADER_TABLE)
        return ReadTableHeader(true);
      else if(type==HEADER_TABLE_EMPTY)
        return ReadTableHeader(false);
      else if(type==ROW)
        return ReadRow();
      else if(type==FOOTER_TABLE)
        return ReadTableFooter();
      else if(type==FOOTER)
        return ReadFooter();
      return null;
    }

    public override void Dispose()
    {
      stream.Dispose();
    }
  }
}
