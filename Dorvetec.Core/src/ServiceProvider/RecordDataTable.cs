using System;
using System.Data;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// The grid data source of the browsers: a DataTable whose rows remember the record they show.
	/// </summary>
	public class RecordDataTable<T> : DataTable where T : IRecord {
		/// <summary>
		/// Adds a row for the record; each column gets the record's value of the same name,
		/// converted to the column's type when it is of another type (e.g. an enum in an int column).
		/// The row stands for a stored record, so it starts unchanged: an inline edit then marks it modified.
		/// </summary>
		public DataRow AddRecord(T record) {
			var row = (RecordRow)NewRow();
			row.Record = record;
			foreach (DataColumn col in Columns) {
				object v = record[col.ColumnName];
				row[col] = v == null ? DBNull.Value : col.DataType.IsInstanceOfType(v) ? v : ServicesHelper.Cast(col.DataType, v) ?? DBNull.Value;
			}
			Rows.Add(row);
			row.AcceptChanges();
			return row;
		}

		public T GetRecord(int rowIndex) {
			return GetRecord(Rows[rowIndex]);
		}

		public T GetRecord(DataRow row) {
			return ((RecordRow)row).Record;
		}

		protected override Type GetRowType() {
			return typeof(RecordRow);
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
			return new RecordRow(builder);
		}

		private class RecordRow : DataRow {
			internal T Record;

			internal RecordRow(DataRowBuilder builder) : base(builder) {
			}
		}
	}
}
