/*
 * Draws report output onto one Graphics surface: rectangles, text, lines and images, plus a
 * translation and a visibility test that page painting uses to walk and skip sections. Brushes and
 * pens are created lazily, one per color, kept in two dictionaries and reused by every later call.
 * Dispose releases all of the cached brushes and pens but not the Graphics, so it belongs after
 * the last drawing call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print {
	public class GraphicsExporter: IPrintExporter, IDisposable {

		private Graphics g;
		/// <summary>
		/// Keyed by Color, so a color used again returns the instance created the first time.
		/// </summary>
		private Dictionary<Color, SolidBrush> brushes;
		private Dictionary<Color, Pen> pens;

		public GraphicsExporter(Graphics g) {
			this.g = g;
			brushes = new Dictionary<Color, SolidBrush>();
			pens = new Dictionary<Color, Pen>();
		}

		public void Dispose() {
			foreach (SolidBrush b in brushes.Values) {
				b.Dispose();
			}
			foreach (Pen p in pens.Values) {
				p.Dispose();
			}
		}

		private SolidBrush GetBrush(Color color) {
			if (!brushes.ContainsKey(color)) {
				brushes[color] = new SolidBrush(color);
			}
			return brushes[color];
		}

		/// <summary>
		/// One Pen is shared by all lines of a color, which is why DrawLine resets dash, width and
		/// caps on every call instead of relying on earlier settings.
		/// </summary>
		private Pen GetPen(Color color) {
			if (!pens.ContainsKey(color)) {
				pens[color] = new Pen(color);
			}
			return pens[color];
		}

		public bool IsVisible(Rectangle box) {
			// Mono's printer graphics report an empty visible area: then everything is drawn.
			return g.VisibleClipBounds.IsEmpty || g.IsVisible(box);
		}

		/// <summary>
		/// TranslateTransform adds to the current transform, so calls accumulate;
		/// PageInstance.Paint moves down by each section's height and then undoes the total.
		/// </summary>
		public void Translate(double x, double y) {
			g.TranslateTransform((float)x, (float)y);
		}

		public void FillRect(double x, double y, double width, double height, Color fillColor) {
			SolidBrush brush = GetBrush(fillColor);

			g.FillRectangle(brush, (float)x, (float)y, (float)width, (float)height);
		}

		public SizeF MeasureString(String text, Font font) {
			return g.MeasureString(text, font);
		}

		public void DrawString(double x, double y, String text, Font font, Color color) {
			// NoWrap and NoClip keep the text on one line anchored at its top-left point with no
			// bounding rectangle; FitBlackBox lets glyphs overhang the layout box.
			StringFormat format = new StringFormat();
			format.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
			format.LineAlignment = StringAlignment.Near;
			format.Alignment = StringAlignment.Near;

			SolidBrush brush = GetBrush(color);

			g.DrawString(text, font, brush, new PointF((float)x, (float)y), format);
		}

		public void DrawLine(double x1, double y1, double x2, double y2, Color color, double width, System.Drawing.Drawing2D.DashStyle dash) {
			Pen pen = GetPen(color);
			pen.DashStyle = dash;
			pen.Width = (float)width;
			// Square caps extend each end by half the pen width: a width 2 line from x=0 to x=10
			// covers x=-1 to x=11.
			pen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
			pen.StartCap = System.Drawing.Drawing2D.LineCap.Square;

			g.DrawLine(pen, (float)x1, (float)y1, (float)x2, (float)y2);
		}

		public void DrawImage(double x, double y, double width, double height, Image image) {
			g.DrawImage(image, new RectangleF((float)x, (float)y, (float)width, (float)height));
		}

	}
}
