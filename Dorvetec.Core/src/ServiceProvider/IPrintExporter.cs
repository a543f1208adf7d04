/*
 * Drawing target for Paint on pages, sections and elements. It offers a box visibility test,
 * origin translation, and fill, text, line and image calls in double coordinates. MeasureString
 * lets layout size text with the font used to draw it. The target is disposable.
 */
using System.Drawing;

namespace Dorvetec.ServiceProvider {
	public interface IPrintExporter : System.IDisposable {
		bool IsVisible(Rectangle box);
		void Translate(double x, double y);
		void FillRect(double x, double y, double width, double height, Color fillColor);
		SizeF MeasureString(string text, Font font);
		void DrawString(double x, double y, string text, Font font, Color color);
		void DrawLine(double x1, double y1, double x2, double y2, Color color, double width, System.Drawing.Drawing2D.DashStyle dash);
		void DrawImage(double x, double y, double width, double height, Image image);
	}
}
