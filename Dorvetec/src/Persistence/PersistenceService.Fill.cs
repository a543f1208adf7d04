using System;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	public abstract partial class PersistenceService
	{
		/// <summary>
		/// Gives an empty table one column per column of the pattern record (nullable types
		/// unwrapped, as DataTable wants); a table that has columns is left as it is.
		/// </summary>
		private static void FillStructure<T>(RecordDataTable<T> tab, T pattern) where T : IRecord
		{
			if (tab.Columns.Count > 0)
				return;
			for (int i = 0; i < pattern.Size; i++)
			{
				Type type = pattern.GetType(i);
				tab.Columns.Add(pattern.GetColumnName(i), Nullable.GetUnderlyingType(type) ?? type);
			}
		}

		/// <summary>
		/// Adds a row per record, reading each record's own columns.
		/// </summary>
		private static void FillOld<T>(RecordDataTable<T> tab, IEnumerable<T> rows) where T : IRecord
		{
			FillerBuilder<T>.AddRows(tab, rows);
		}
	}
}
