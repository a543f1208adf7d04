using System;
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider
{
    partial class FillerBuilder<T> where T : IRecord
    {
        /// <summary>
        /// Records of one generated type all have the pattern's columns, in the table's order, so
        /// the filler copies them by position.
        /// </summary>
        private static void Build(T pattern)
        {
            cache = AddRows;
        }

        /// <summary>
        /// Adds a table row for each record (kept with its row), its values taken by position.
        /// </summary>
        internal static void AddRows(RecordDataTable<T> tab, IEnumerable<T> rows)
        {
            tab.BeginLoadData();
            try
            {
                foreach (T record in rows)
                {
                    object[] values = new object[tab.Columns.Count];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = (i < record.Size ? record[i] : null) ?? DBNull.Value;
                    tab.AddRecord(record, values);
                }
            }
            finally
            {
                tab.EndLoadData();
            }
        }
    }
}
