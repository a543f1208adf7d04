/*
 * Turns drawing calls into an HTML table layout. DrawString and DrawLine snap each coordinate to
 * shared lists of x and y steps through Allocate, and record texts, font sizes, text extents and
 * line segments keyed by snapped pixel points. FillRect only remembers the last rectangle, which
 * the next DrawString takes as the text's box, and Translate shifts later coordinates by an
 * accumulated offset. Flush sorts the steps so each one becomes a column or row boundary, maps the
 * recorded lines onto grid cells, and emits one table cell per step pair with borders, font size
 * and escaped text.
 */
using System;
using Dorvetec.ServiceProvider;
using Dorvetec.Print;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace Dorvetec.Print
{
	internal class HTMLExporter : IPrintExporter, IDisposable
	{
		/// <summary>
		/// Coordinates within this many pixels of an existing step reuse it, so edges drawn a pixel
		/// or two apart share one table column or row.
		/// </summary>
		const int SNAP_TOLERANCE = 3;
	
		Graphics g;
		Bitmap bmp;
		int ox, oy;
		/// <summary>
		/// Snapped x and y coordinates; after sorting in Flush each index names a grid column or
		/// row. They stay distinct because Allocate adds a value only when none lies within
		/// tolerance.
		/// </summary>
		List<int> xsteps, ysteps;
		/// <summary>
		/// Keyed by snapped text origin; the value is the width and height from that origin to the
		/// far corner of the last filled rectangle.
		/// </summary>
		Dictionary<Point, Point> rectangles;
		/// <summary>
		/// Until Flush, keyed by snapped start point with signed length in pixels; Flush rewrites
		/// them in place to grid-cell keys with value 1.
		/// </summary>
		Dictionary<Point, int> linesH, linesV;
		Dictionary<Point, string> texts;
		Dictionary<Point, int> fonts;
	
		Point lastRect;
		Point lastRectStart;
	
		public HTMLExporter()
		{
			xsteps = new List<int>();
			ysteps = new List<int>();
			fonts = new Dictionary<Point, int>();
			rectangles = new Dictionary<Point, Point>();
			linesH = new Dictionary<Point, int>();
			linesV = new Dictionary<Point, int>();
			texts = new Dictionary<Point, string>();
			bmp = new Bitmap(1, 1);
			bmp.SetResolution(96 * 1, 96 * 1);
			g = Graphics.FromImage(bmp);
		}
	
		/// <summary>
		/// Index of the first step not less than v in a sorted list: BinarySearch returns the
		/// complement of that index when v is absent, e.g. steps [10, 50, 120] and v 60 give 2.
		/// </summary>
		int LowerBound(List<int> a, int v)
		{
			int b = a.BinarySearch(v);
			if (b < 0) b = ~b;
			return b;
		}
	
		public string Flush()
		{
			StringBuilder sb = new StringBuilder();
			// Steps must be sorted before any LowerBound call below, otherwise the binary searches return
			// wrong indices.
			xsteps.Sort();
			ysteps.Sort();
			
			List<Point> nlH = new List<Point>();
			// Each horizontal segment becomes the cells from its start column up to, but not
			// including, the column of its end; with steps [0, 50, 100] a line from 0 of length
			// 100 marks columns 0 and 1 in its row.
			foreach (Point d in linesH.Keys)
			{
				int v = linesH[d];
				int y = LowerBound(ysteps, d.Y);
				int x = LowerBound(xsteps, d.X);
				int v2 = LowerBound(xsteps, d.X + v);
				
				for (int dy = x; dy < v2; dy++) nlH.Add(new Point(dy, y));
			}
			// Rebuilt from a separate list because a dictionary can't be changed while its keys
			// are being enumerated.
			linesH.Clear();
			foreach (Point d in nlH) linesH[d] = 1;
			
			List<Point> nlV = new List<Point>();
			foreach (Point d in linesV.Keys)
			{
				int v = linesV[d];
				int x = LowerBound(xsteps, d.X);
				int y = LowerBound(ysteps, d.Y);
				int v2 = LowerBound(ysteps, d.Y + v);
				
				for (int dy = y; dy < v2; dy++) nlV.Add(new Point(x, dy));
			}
			linesV.Clear();
			foreach (Point d in nlV) linesV[d] = 1;
			
			sb.AppendLine("<table cellpadding=0 cellspacing=0>");
			// Sizing row: one cell per gap between consecutive steps, each as wide as the gap,
			// with the first gap measured from 0; steps [10, 50, 120] give cells of 50 and 70 px.
			sb.Append("<tr>");
			int last = 0;
			for (int x = 1; x < xsteps.Count; x++)
			{
				int w = xsteps[x] - last;
				sb.Append("<td style=\"width: {0}px\">&nbsp;</td>".F(w));
				last = xsteps[x];
			}
			sb.Append("</tr>");
			for (int y = 0; y < ysteps.Count; y++)
			{
				sb.Append("<tr");
				sb.Append(">");
				
				for (int x = 0; x < xsteps.Count; x++)
				{
					var e = new Point(x, y);
					var d = new Point(xsteps[x], ysteps[y]);
					
					bool l = linesV.ContainsKey(new Point(x, y));
					bool l2 = linesV.ContainsKey(new Point(x + 1, y));
					bool t = linesH.ContainsKey(new Point(x, y));
					bool t2 = linesH.ContainsKey(new Point(x, y + 1));
					
					// A cell gets text styling only when a text was drawn at exactly this step
					// pair; otherwise it carries just its top and left borders.
					if (!rectangles.ContainsKey(d))
					{
						sb.Append("<td style=\"");
						if (t) sb.Append("border-top: solid 1px #000000;");
						if (l) sb.Append("border-left: solid 1px #000000;");
						sb.Append("\">");
						sb.Append("</td>");
						continue;
					}
					
						sb.Append("<td style=\"white-space: nowrap;");
						if (fonts.ContainsKey(d))
						{
							// Recorded size times 3/2 in integer math, so 10 gives 15px and 9
							// gives 13px.
							sb.Append("font-size: {0}px;".F((fonts[d] * 3 / 2)));
						}
						if (t) sb.Append("border-top: solid 1px #000000;");
						if (l) sb.Append("border-left: solid 1px #000000;");
						var v = rectangles[d];
						int x2 = LowerBound(xsteps, v.X + d.X);
						int y2 = LowerBound(ysteps, v.Y + d.Y);
						
						int w2 = x2 - x;
						int h2 = y2 - y;
						
						sb.Append("\"");
						
						sb.Append(">");
						
						if (texts.ContainsKey(d))
							sb.Append(texts[d].Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "&nbsp;");
						
						sb.Append("</td>");
				}
				sb.AppendLine("</tr>");
			}
			sb.AppendLine("</table>");
			
			return sb.ToString();
		}

		public void Dispose()
		{
			bmp.Dispose();
			g.Dispose();
		}

		public bool IsVisible(Rectangle box)
		{
			return true;
		}

		public void Translate(double x, double y)
		{
			ox += (int)x;
			oy += (int)y;
		}
		
		/// <summary>
		/// Returns the existing step within SNAP_TOLERANCE of each coordinate, or registers the truncated
		/// coordinate as a new step. If several steps fall within range, the last one in list order
		/// wins.
		/// </summary>
		Point Allocate(double x, double y)
		{
			int ox = -1, oy = -1;
			foreach (int v in xsteps) if (Math.Abs(v - x) <= SNAP_TOLERANCE) ox = v;
			foreach (int v in ysteps) if (Math.Abs(v - y) <= SNAP_TOLERANCE) oy = v;
			
			if (ox == -1)
			{
				ox = (int)x;
				xsteps.Add(ox);
			}
			if (oy == -1)
			{
				oy = (int)y;
				ysteps.Add(oy);
			}
			
			return new Point(ox, oy);
		}
		
		public void FillRect(double x, double y, double width, double height, Color fillColor)
		{
			lastRectStart = new Point((int)(x + ox), (int)(y + oy));
			lastRect = new Point((int)width, (int)height);
		}
	
		public SizeF MeasureString(string text, Font font)
		{
			return g.MeasureString(text, font);
		}
		
		public void DrawString(double x, double y, string text, Font font, Color color)
		{
			x += ox;
			y += oy;
			Point p = Allocate(x, y);
			texts[p] = text;
			fonts[p] = (int)font.Size;
			// Registers the far corner of the last filled rectangle as a step too, so the grid has
			// a boundary where the text's box ends; e.g. a rectangle at (0,0) of 100x20 and text
			// at (5,4) register 100 and 20.
			Allocate((int)(x + lastRect.X + lastRectStart.X - p.X), (int)(y + lastRect.Y + lastRectStart.Y - p.Y));
			rectangles[p] = new Point(lastRect.X + lastRectStart.X - p.X, lastRect.Y + lastRectStart.Y - p.Y);
		}

		public void DrawLine(double x1, double y1, double x2, double y2, Color color, double width, DashStyle dash)
		{
			// A line counts as vertical only when x1 equals x2 exactly; any other line is stored
			// as horizontal with length x2 - x1. Both ends become steps.
			Point op = Allocate(ox + x1, oy + y1);
			if (x1 == x2)
			{
				linesV[op] = (int)(y2 - y1);
				Allocate(ox + x1, oy + y1 + (y2 - y1));
			}
			else
			{
				linesH[op] = (int)(x2 - x1);
				Allocate(ox + x1 + (x2 - x1), oy + y1);
			}
		}

		public void DrawImage(double x, double y, double width, double height, Image image)
		{
		}
	}
}
