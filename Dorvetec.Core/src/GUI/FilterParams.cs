using System;
using System.Windows.Forms;

namespace Dorvetec.GUI {
	/// <summary>
	/// Encapsulates all serializable filtering information.
	/// </summary>
	[Serializable]
	public class FilterParams {

		/// <summary>
		/// The field to filter on.
		/// </summary>
		string fld;
		public string Field {
			get { return fld; }
			set { fld = value; }
		}

		/// <summary>
		/// The operator to use.
		/// </summary>
		int opr;
		public int Operator {
			get { return opr; }
			set { opr = value; }
		}

		/// <summary>
		/// The value to match.
		/// </summary>
		string val;
		public string Value {
			get { return val; }
			set { val = value; }
		}

		/// <summary>
		/// Snapshots the panel's current field, operator and value into a new instance; a null
		/// panel throws NullReferenceException.
		/// </summary>
		public static FilterParams FromFilter(FilterPanel filter) {
			return new FilterParams() {
				Field = filter.Field,
				Operator = filter.Operator,
				Value = filter.Value
			};
		}
		/// <summary>
		/// Writes the stored values back onto the panel as they are, with no range check on
		/// Operator.
		/// </summary>
		public void SetOnFilter(FilterPanel filter) {
			filter.Field = Field;
			filter.Operator = Operator;
			filter.Value = Value;
		}

		/// <summary>
		/// Operator numbers, in the order of FilterPanel's operator list.
		/// </summary>
		public static class OpName {
			public const int Equal = 0, NotEqual = 1, Greater = 2, Less = 3, Contains = 4, Empty = 5, StartsWith = 6, EndsWith = 7;
		}

	}

}
