/*
 * Declares a generic table type whose only constructor keeps no state.
 */
using System.Linq.Expressions;
using Dorvetec.ServiceProvider;

namespace System.Data.Linq {
	public class Table<T> {
		public Table() {
		}
	}
}
