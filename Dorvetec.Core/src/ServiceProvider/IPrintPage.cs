using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// A whole layout built from named sections: print, page and table headers and footers, and a
	/// repeated data row.
	/// </summary>
	public interface IPrintPage : IPrintElement {
		IPrintSection PrintHeader { get; }
		IPrintSection PrintFooter { get; }
		IPrintSection PageHeader { get; }
		IPrintSection PageFooter { get; }
		IPrintSection TableHeader { get; }
		IPrintSection TableFooter { get; }
		IPrintSection DataRow { get; }
		/// <summary>
		/// Set-only: the graphics used to measure text during layout.
		/// </summary>
		Graphics LayoutGraphics { set; }
		Boolean Landscape { get; }
		/// <summary>
		/// Reading the page break also clears it, so a second call returns false until a new break
		/// is set.
		/// </summary>
		Boolean GetAndClearPageBreak();
		/// <summary>
		/// Rows to print for the given parent.
		/// </summary>
		ICollection<IRow> GetDataSource(IPersistence p, IRow parent);
		BindingType BindingType { get; }
	}
}

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// What a layout is bound to: each data row (Row, the default) or the parent/header row (Header).
	/// </summary>
	public enum BindingType {
		Row,
		Header
	}
}
