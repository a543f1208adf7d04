/*
 * Fills a RecordDataTable from a sequence of records through a delegate held per T, calling Build
 * with a pattern record when none is cached yet.
 */
using System.Collections;
using System.Reflection.Emit;
using System.Collections.Generic;

namespace Dorvetec.ServiceProvider
{
    partial class FillerBuilder<T> where T : IRecord
    {
        private delegate void FillerDelegate(RecordDataTable<T> tab, IEnumerable<T> rows);

        /// <summary>
        /// As a static field of a generic class it holds a separate delegate for each record type
        /// T.
        /// </summary>
        private static FillerDelegate cache;

        public static void Run(RecordDataTable<T> tab, IEnumerable<T> rows, T pattern)
        {
            if (cache == null)
                Build(pattern);
            cache(tab, rows);
        }
    }
}
