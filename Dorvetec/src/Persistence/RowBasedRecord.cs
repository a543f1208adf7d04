using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	/// <summary>
	/// A record whose columns are those of the row it wraps, for showing the result of an ad-hoc
	/// query in a grid. Its ID is the row's "ID" column when there is one.
	/// </summary>
	[Serializable]
	public class RowBasedRecord : RecordBase
	{
		IRow row;
		long id;

		public RowBasedRecord()
		{
		}

		public RowBasedRecord(IRow row)
		{
			Load(null, row);
		}

		public override long ID
		{
			get { return id; }
			set { id = value; }
		}

		public override void Load(IPersistence p, IRow row)
		{
			this.row = row;
			int index = GetColumnIndex("ID");
			id = index >= 0 && row[index] != null ? Convert.ToInt64(row[index]) : 0;
		}

		public override int GetColumnIndex(string name)
		{
			for (int i = 0; i < GetSize(); i++)
				if (string.Equals(row.GetColumnName(i), name, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		public override string GetColumnName(int index)
		{
			return row.GetColumnName(index);
		}

		public override Type GetType(int index)
		{
			return row.GetType(index);
		}

		protected override object Get(int index)
		{
			return row[index];
		}

		protected override void Set(int index, object value)
		{
			row[index] = value;
		}

		protected override int GetSize()
		{
			return row == null ? 0 : row.Size;
		}
	}
}
