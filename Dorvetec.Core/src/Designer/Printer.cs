using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Drukuje etykietę: jedna strona na każdy dodany wiersz danych. Etykieta jest skalowana do papieru
	/// (chyba że NieSkaluj) i obracana o 90°, gdy papier ma inną orientację (chyba że NieObracaj).
	/// </summary>
	public class Printer : PrintDocument
	{
		private readonly DesignerRoot root;
		private readonly List<DesignerItem> items;
		private readonly Queue<IRow> rows = new Queue<IRow>();

		public Printer(DesignerRoot root, List<DesignerItem> items, bool quiet)
		{
			this.root = root;
			this.items = items;
			// A quiet print shows no progress window.
			if (quiet)
				PrintController = new StandardPrintController();
		}

		public void AddRow(IRow row)
		{
			rows.Enqueue(row);
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			if (rows.Count == 0)
			{
				e.HasMorePages = false;
				return;
			}
			IRow row = rows.Dequeue();
			Graphics g = e.Graphics;
			GraphicsState state = g.Save();
			// Print coordinates are in 1/100 inch; one designer pixel is 1/96 inch.
			g.ScaleTransform(100f / 96f, 100f / 96f);
			float pageW = e.PageBounds.Width * 0.96f, pageH = e.PageBounds.Height * 0.96f;
			float labelW = root.Width, labelH = root.Height;
			if (!root.NieObracaj && (labelW > labelH) != (pageW > pageH))
			{
				g.TranslateTransform(pageW, 0);
				g.RotateTransform(90);
				float t = pageW; pageW = pageH; pageH = t;
			}
			if (!root.NieSkaluj && labelW > 0 && labelH > 0)
			{
				float scale = Math.Min(pageW / labelW, pageH / labelH);
				g.ScaleTransform(scale, scale);
			}
			g.SmoothingMode = SmoothingMode.None;
			foreach (DesignerItem item in items)
				item.Print(g, row);
			g.Restore(state);
			e.HasMorePages = rows.Count > 0;
		}
	}
}
