using System.Collections.Generic;

namespace Dorvetec.ServiceProvider
{
    partial class FillerBuilder<T> where T : IRecord
    {
        /// <summary>
        /// Records of one generated type all have the pattern's columns, so one filler serves
        /// every call.
        /// </summary>
        private static void Build(T pattern)
        {
            cache = AddRows;
        }

        /// <summary>
        /// Adds a table row for each record (kept with its row).
        /// </summary>
        internal static void AddRows(RecordDataTable<T> tab, IEnumerable<T> rows)
        {
            tab.BeginLoadData();
            try
            {
                foreach (T record in rows)
                    tab.AddRecord(record);
            }
            finally
            {
                tab.EndLoadData();
            }
        }
    }
}
