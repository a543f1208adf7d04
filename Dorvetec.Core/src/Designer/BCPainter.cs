using System;
using System.Drawing;
using ZXing.OneD;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Rysuje kod kreskowy 1D. Moduły (kreski i odstępy) liczy ZXing.Net; tekst, którego nie da się
	/// zakodować danym rodzajem kodu, jest wypisywany na czerwono zamiast kodu.
	/// </summary>
	public static class BCPainter
	{
		/// <summary>
		/// xScale: szerokość modułu w calach (pulpit: 96 jednostek na cal); 0 = kod rozciągnięty na szerokość r.
		/// </summary>
		public static void Paint(Graphics g, string text, Rectangle r, RodzajKodu kind, float xScale)
		{
			if (String.IsNullOrEmpty(text)) return;
			bool[] modules;
			try
			{
				switch (kind)
				{
					case RodzajKodu.EAN:
						modules = new EAN13Writer().encode(text);
						break;
					case RodzajKodu.I2of5:
						// Interleaved 2 of 5 codes pairs of digits, so an odd count gets a leading zero.
						modules = new ITFWriter().encode(text.Length % 2 == 1 ? "0" + text : text);
						break;
					default:
						modules = new Code128Writer().encode(text);
						break;
				}
			}
			catch (ArgumentException)
			{
				g.DrawString(text, SystemFonts.DefaultFont, Brushes.Red, r);
				return;
			}
			// The writers add a quiet zone on both sides; the label field holds only the bars.
			int first = Array.IndexOf(modules, true), last = Array.LastIndexOf(modules, true);
			float module = xScale > 0 ? xScale * 96f : (float)r.Width / (last - first + 1);
			for (int i = first; i <= last; i++)
			{
				if (!modules[i]) continue;
				int run = i;
				while (run + 1 <= last && modules[run + 1]) run++;
				g.FillRectangle(Brushes.Black, r.X + (i - first) * module, r.Y, (run - i + 1) * module, r.Height);
				i = run;
			}
		}
	}
}
