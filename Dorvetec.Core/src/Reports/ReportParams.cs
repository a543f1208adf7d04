/*
 * Captures a report's setup (title, margins, page options, filters and per-column layout) from a
 * grid browser and stores it as a binary-serialized .lrep file in the writable data directory.
 * CreateFor builds a new set from the browser's current columns; Save writes it, choosing a unique
 * file name on first save; LoadFor reads back every stored set whose record type matches T.
 * ReportFile holds only the bare file name, and every method joins it with
 * DorvetecEnv.WritableDataDir.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace Dorvetec.Reports
{
  [Serializable]
  internal class ReportParams
  {
    const string EXT = ".lrep";

    public Type RecordType { get; set; }

    public string ReportFile { get; set; }
    public string Title { get; set; }
    public decimal Margin { get; set; }
    public int HeaderHeight { get; set; }
    public bool PageNumbers { get; set; }
    public bool RowNumbers { get; set; }
    public ReportLayout Layout { get; set; }

    public FilterParams[] Filters { get; set; }
    public ColumnInfo[] Columns { get; set; }



    /// <summary>
    /// Private, so new instances come only from CreateFor; deserialized instances keep their stored
    /// values rather than these defaults.
    /// </summary>
    private ReportParams()
    {
      Title = "Wydruk spisu";
      Margin = 2.5M;
      HeaderHeight = 20;
      PageNumbers = true;
      RowNumbers = false;
      Layout = ReportLayout.Portret;
      Filters = new FilterParams[0];
      Columns = null;
    }



    public static ReportParams CreateFor<T>(BrowserBase<T> browser) where T : IRecord
    {
      ReportParams result = new ReportParams();
      result.RecordType = typeof(T);
      System.Collections.Generic.List<ColumnInfo> columns = new System.Collections.Generic.List<ColumnInfo>();
      ColumnInfo info;
      foreach (System.Windows.Forms.DataGridViewColumn column in browser.Browser.Columns)
      {
        info = new ColumnInfo();
        info.Name = column.DataPropertyName;
        info.Header = column.HeaderText;
        // Converts pixels at 96 DPI to centimetres, e.g. 192 px gives 192 * 2.54 / 96 = 5.08.
        info.Width = (decimal)column.Width * 2.54M / 96;
        info.Font = column.DefaultCellStyle.Font ?? SystemFonts.DialogFont;
        info.Format = column.DefaultCellStyle.Format;
        info.Visible = column.Visible;
        // Matches on the enum name, so MiddleLeft maps to Lewa and TopCenter to Środek;
        // right-aligned values and NotSet fall through to Prawa.
        if (column.DefaultCellStyle.Alignment.ToString().Contains("Left"))
          info.Layout = ColumnLayout.Lewa;
        else if (column.DefaultCellStyle.Alignment.ToString().Contains("Center"))
          info.Layout = ColumnLayout.Środek;
        else
          info.Layout = ColumnLayout.Prawa;
        columns.Add(info);
      }
      result.Columns = columns.ToArray();
      result.Filters = browser.SaveFilterSettings();
      return result;
    }

    /// <summary>
    /// Returns null for a never-saved set, and this instance itself when the file cannot be read or
    /// holds no ReportParams.
    /// </summary>
    public ReportParams Reload()
    {
      if (ReportFile == null)
        return null;
      ReportParams loaded = LoadFrom(Path.Combine(DorvetecEnv.WritableDataDir, ReportFile));
      return loaded ?? this;
    }

    /// <summary>
    /// Returns null on serialization or I/O errors or when the stored object is not a ReportParams;
    /// other exceptions propagate to the caller.
    /// </summary>
    private static ReportParams LoadFrom(string file)
    {
      try
      {
        using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
        {
          BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
          formatter.Binder = new TrustedTypesBinder();
          object loaded = formatter.Deserialize(stream);
          return loaded as ReportParams;
        }
      }
      catch (System.Runtime.Serialization.SerializationException)
      {
        return null;
      }
      catch (IOException)
      {
        return null;
      }
    }

    public void Save()
    {
      // Title "Sales/Q1" drops the invalid '/' and becomes "SalesQ1.lrep", then "SalesQ1 (2).lrep"
      // if that exists; an empty title gives ".lrep".
      if (string.IsNullOrEmpty(ReportFile))
      {
        string fileName = Title;
        foreach (char invalid in System.IO.Path.GetInvalidFileNameChars())
          fileName = fileName.Replace(invalid.ToString(), "");
        string candidate = fileName + EXT;
        for (int n = 2; File.Exists(Path.Combine(DorvetecEnv.WritableDataDir, candidate)); n++)
          candidate = fileName + " (" + n + ")" + EXT;
        ReportFile = candidate;
      }
      // FileMode.Create overwrites the file already named by ReportFile.
      using (FileStream stream = new FileStream(System.IO.Path.Combine(DorvetecEnv.WritableDataDir, ReportFile), FileMode.Create, FileAccess.Write))
      {
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Binder = new WeakNameBinder();
        formatter.Serialize(stream, this);
      }
    }

    public void Delete()
    {
      if (string.IsNullOrEmpty(ReportFile))
        return;
      File.Delete(Path.Combine(DorvetecEnv.WritableDataDir, ReportFile));
      // Cleared so a later Save picks a fresh file name.
      ReportFile = null;
    }

    public static ReportParams[] LoadFor<T>() where T : IRecord
    {
      List<ReportParams> result = new List<ReportParams>();
      string[] files = Directory.GetFiles(DorvetecEnv.WritableDataDir, "*.lrep");
      string file;
      ReportParams loaded;
      for (int i = 0; i < files.Length; i++)
      {
        file = files[i];
        loaded = LoadFrom(file);
        if (loaded == null)
          continue;
        // Compared by full name, so a set stored for another record type is skipped.
        if (loaded.RecordType.FullName != typeof(T).FullName)
          continue;
        // Overwrites the stored value with the actual file name, so Save and Delete act on the
        // file this set was read from.
        loaded.ReportFile = System.IO.Path.GetFileName(file);
        result.Add(loaded);
      }
      return result.ToArray();
    }
  }

  [Serializable]
  internal class ColumnInfo
  {
    public string Name { get; set; }
    public string Header { get; set; }
    public decimal Width { get; set; }
    public bool Visible { get; set; }
    public ColumnLayout Layout { get; set; }
    public Font Font { get; set; }
    public string Format { get; set; }
    public Grouping Grouping { get; set; }

    /// <summary>
    /// Lets lists and combo boxes show the column by its header.
    /// </summary>
    public override string ToString()
    {
      return Header;
    }
  }
}
