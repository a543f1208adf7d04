/*
 * Reads one worksheet of an Excel workbook into a DataTable through OLE DB, using the ACE provider
 * for .xlsx and Jet for .xls. PrepareConnection is also called on its own to open a workbook and
 * list its sheets.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Inwentaryzacja.Localization;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Importer
{
  class ImporterXLS : Importer
  {
    private string plik;
    private int naglowek;
    private string arkusz;
    private bool xlsx;

    public ImporterXLS(string plik, int naglowek, string arkusz, bool xlsx)
    {
      this.xlsx = xlsx;
      this.plik = plik;
      this.arkusz = arkusz;
      this.naglowek = naglowek;
    }

    public static OleDbConnection PrepareConnection(string plik, int naglowek, bool xlsx)
    {
      string connectionString = "";
      // HDR=YES makes the provider take the first row as column names, and IMEX=1 has it read
      // mixed-type columns as text.
      if(xlsx)
        connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=\"Excel 12.0;IMEX=1;HDR=" + (naglowek > 0 ? "YES" : "NO") + ";\";Data Source=" + plik;
      else
        connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=\"Excel 8.0;IMEX=1;HDR=" + ( naglowek > 0 ? "YES" : "NO" ) + ";\";Data Source=" + plik;
      return new OleDbConnection(connectionString);
    }

    override public DataTable Importuj()
    {
      if(naglowek < 0)
        throw new ImporterException(Locale.Current.Import_CSV_InvalidHeader);
      if(!System.IO.File.Exists(plik))
        throw new ImporterException(Locale.Current.Import_MissingSource);

      using(OleDbConnection conn = PrepareConnection(plik, naglowek, xlsx))
      {
        conn.Open();

        // Turns the sheet name into a bracketed table reference; for example, Arkusz1 becomes
        // [Arkusz1$].
        if(!arkusz.Contains("$"))
          arkusz += "$";
        arkusz = arkusz.TrimStart('\'').TrimEnd('\'');
        arkusz = "[" + arkusz.Replace("[", "").Replace("]", "") + "]";

        OleDbCommand cmd = new OleDbCommand("SELECT * FROM " + arkusz, conn);
        OleDbDataAdapter oda = new OleDbDataAdapter(cmd);
        DataTable dt = new DataTable();
        // Only errors from Fill are wrapped as ImporterException, so a failing Open propagates
        // unchanged.
        try
        {
          oda.Fill(dt);
        }
        catch(OleDbException ex)
        {
          throw new ImporterException(Locale.Current.Import_XLS_Error.F(ex.Message));
        }
        
        conn.Close();
        // The provider already used the first header line as column names, so naglowek−1 more rows
        // are dropped; for example, naglowek 3 removes two rows.
        for(int i = 1; i < naglowek; i++)
          dt.Rows.RemoveAt(0);

        return dt;
      }
    }
  }
}
