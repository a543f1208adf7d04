/*
 * Text element design with per-side border style, width and color. It also holds content with a
 * format string, wrapping, horizontal and vertical stretching, and alignment.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dorvetec.ServiceProvider {
	public interface IPrintTextField {
		event GetValueEvent GetValue;
		/// <summary>
		/// PrintDoneEvent receives both this pattern and the IPrintTextFieldInstance printed from
		/// it.
		/// </summary>
		event PrintDoneEvent PrintDone;
		DashStyle BorderLeftStyle { get; set; }
		DashStyle BorderRightStyle { get; set; }
		DashStyle BorderTopStyle { get; set; }
		DashStyle BorderBottomStyle { get; set; }
		int BorderLeftWidth { get; set; }
		int BorderRightWidth { get; set; }
		int BorderTopWidth { get; set; }
		int BorderBottomWidth { get; set; }
		Color BorderLeftColor { get; set; }
		Color BorderRightColor { get; set; }
		Color BorderTopColor { get; set; }
		Color BorderBottomColor { get; set; }
		string Content { get; set; }
		string Format { get; set; }
		bool AllowWrap { get; set; }
		bool StretchHoriz { get; set; }
		bool StretchVert { get; set; }
		ContentAlignment Alignment { get; set; }
	}
}
