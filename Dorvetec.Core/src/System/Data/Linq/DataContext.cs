/*
 * Both constructors keep no state, and GetTable returns null for any type T.
 */
using System.Data.Linq.Mapping;

namespace System.Data.Linq {
	public class DataContext {
		public DataContext(string connection, MappingSource mappingSource) {
		}

		public DataContext(IDbConnection connection, MappingSource mappingSource) {
		}

		public Table<T> GetTable<T>() {
			return null;
		}
	}
}
