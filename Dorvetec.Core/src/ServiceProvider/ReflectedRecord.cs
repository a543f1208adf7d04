using System;
using System.Collections.Generic;
using System.Reflection;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// A record that is not persisted (e.g. a print row): its columns are ID and the public
	/// properties its subclasses declare, read and written through reflection.
	/// </summary>
	[Serializable]
	public abstract class ReflectedRecord : RecordBase {
		private static readonly Dictionary<Type, PropertyInfo[]> columns = new Dictionary<Type, PropertyInfo[]>();
		private long id;

		public override long ID {
			get { return id; }
			set { id = value; }
		}

		private PropertyInfo[] Columns {
			get {
				Type t = GetType();
				lock (columns) {
					PropertyInfo[] props;
					if (!columns.TryGetValue(t, out props)) {
						var list = new List<PropertyInfo>();
						list.Add(typeof(ReflectedRecord).GetProperty("ID"));
						foreach (PropertyInfo pi in t.GetProperties(BindingFlags.Instance | BindingFlags.Public))
							if (pi.CanRead && pi.GetIndexParameters().Length == 0 && typeof(ReflectedRecord).IsAssignableFrom(pi.DeclaringType) && pi.Name != "ID")
								list.Add(pi);
						columns[t] = props = list.ToArray();
					}
					return props;
				}
			}
		}

		/// <summary>
		/// Copies the row's columns whose names match a property.
		/// </summary>
		public override void Load(IPersistence p, IRow row) {
			for (int i = 0; i < row.Size; i++) {
				int col = GetColumnIndex(row.GetColumnName(i));
				if (col >= 0 && Columns[col].CanWrite)
					this[col] = row[i];
			}
		}

		public override int GetColumnIndex(string name) {
			PropertyInfo[] props = Columns;
			for (int i = 0; i < props.Length; i++)
				if (props[i].Name == name)
					return i;
			return -1;
		}

		public override string GetColumnName(int index) {
			return Columns[index].Name;
		}

		public override Type GetType(int index) {
			return Columns[index].PropertyType;
		}

		protected override object Get(int index) {
			return Columns[index].GetValue(this, null);
		}

		protected override void Set(int index, object value) {
			Columns[index].SetValue(this, value, null);
		}

		protected override int GetSize() {
			return Columns.Length;
		}
	}
}
