/*
 * Turns the rows of an SQL query into a DataTable: Importer declares Importuj, and ImporterSQL
 * runs its stored query on the given IDB, builds columns from the first row, copies every row in,
 * then disposes the IDB.
 */
using System;
using System.Data;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.UI.Importer
{
    internal abstract class Importer
    {
        public abstract DataTable Importuj();
    }
    internal class ImporterSQL : Importer
    {
        private IDB db;
        private String query;

        public ImporterSQL(IDB db, String query) 
        {
            this.db = db;
            this.query = query;
        }

        public override DataTable Importuj()
        {
            IRow[] res = db.ExecuteQuery(query);
            DataTable tab = new DataTable();
            bool isFirst = true;
            foreach (IRow x in res)
            {
                if (isFirst)
                {
                    // Column types come from the first row's values; an empty result gives a table
                    // with no columns or rows.
                    for (int i = 0; i < x.Size; i++) tab.Columns.Add(x.GetColumnName(i), x.Get<object>(i, new object()).GetType());
                    isFirst = false;
                }
                object[] row = new object[x.Size];
                for (int i = 0; i < x.Size; i++) row[i] = x.Get<object>(i);
                tab.Rows.Add(row);
            }
            db.Dispose();
            return tab;
        }
    }
}
