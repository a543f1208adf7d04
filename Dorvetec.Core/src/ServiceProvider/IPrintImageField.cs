/*
 * Image element design. It adds per-side border style, width and color, an AutoSize switch and a
 * GetImage event. Geometry and CreateInstance come from IPrintElement.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dorvetec.ServiceProvider {
	public interface IPrintImageField : IPrintElement {
		event GetImageEvent GetImage;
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
		bool AutoSize {get; set;}
	}
}
