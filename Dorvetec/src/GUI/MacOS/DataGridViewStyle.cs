/*
 * Repaints a DataGridView's column headers with gradients and tracks which header the pointer is
 * over. The constructor hooks CellMouseEnter and CellPainting, sets the selection back colour and
 * removes cell borders. CellMouseEnter stores the hovered header column in fcolumn and invalidates
 * only the old and new header cells. CellPainting then picks a gradient for the header: a sorted
 * column comes first, then hover, then the default. It draws the dividers and lets the grid paint
 * the text and sort glyph on top.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dorvetec.GUI.MacOS
{
	class DataGridViewStyle
	{
		#region Fixed colors

		private static readonly Color F_TOP = Color.FromArgb(255, 255, 255);
		private static readonly Color F_BOTTOM = Color.FromArgb(232, 231, 236);
		private static readonly Color H_TOP = Color.FromArgb(254, 254, 254);
		private static readonly Color H_BOTTOM = Color.FromArgb(216, 215, 220);
		private static readonly Color O_TOP = Color.FromArgb(94, 188, 246);
		private static readonly Color O_BOTTOM = Color.FromArgb(53, 124, 209);
		private static readonly Color S_TOP = Color.FromArgb(254, 254, 254);
		private static readonly Color S_BOTTOM = Color.FromArgb(171, 170, 175);
		private static readonly Color B_TOP = Color.FromArgb(81, 81, 81);
		private static readonly Color B_BOTTOM = Color.FromArgb(200, 199, 204);
		private static readonly Color S_BACK = Color.FromArgb(54, 139, 218);

		#endregion

		/// <summary>
		/// −1 means the pointer is not on a column header. Only CellMouseEnter changes this value.
		/// </summary>
		private int fcolumn; // на якій колонці знаходиться мишка

		public static DataGridViewStyle Install(DataGridView dataGridView)
		{
			return new DataGridViewStyle(dataGridView);
		}

		private DataGridViewStyle(DataGridView dataGridView)
		{
			dataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView_CellPainting);
			dataGridView.CellMouseEnter += new DataGridViewCellEventHandler(dataGridView_CellMouseEnter);
			dataGridView.DefaultCellStyle.SelectionBackColor = S_BACK;
			dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
		}

		void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			int prevcolumn = fcolumn;

			// Row index −1 is the header row. Entering any body cell, or the top-left corner where
			// the column is also −1, clears the hover.
			if (e.RowIndex == -1)
				fcolumn = e.ColumnIndex;
			else
				fcolumn = -1;

			// Returns early when the hovered header has not changed, so nothing is repainted.
			if (prevcolumn == fcolumn) return;

			DataGridView dg = (DataGridView)sender;

			if (prevcolumn != -1)
			{
				// Only the header rectangles are invalidated, not the whole grid, so each hover
				// change repaints at most two cells.
				Rectangle r = dg.GetCellDisplayRectangle(prevcolumn, -1, false);
				dg.Invalidate(r);
			}

			if (fcolumn != -1)
			{
				Rectangle r = dg.GetCellDisplayRectangle(fcolumn, -1, false);
				dg.Invalidate(r);
			}
		}

		void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Handles column headers only. Row headers, the top-left corner and body cells keep
			// the grid's default painting.
			if (e.RowIndex == -1 && e.ColumnIndex != -1)
			{
				DataGridView dg = (DataGridView)sender;
				bool isFocused = fcolumn == e.ColumnIndex;
				bool hasSortMark = dg.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection != SortOrder.None;

				Color colTop;
				Color colBottom;

				// A sorted column keeps the sort gradient even while hovered, because that check
				// comes before isFocused.
				if (hasSortMark)
				{
					colTop = O_TOP;
					colBottom = O_BOTTOM;
				}
				else if (isFocused)
				{
					colTop = F_TOP;
					colBottom = F_BOTTOM;
				}
				else
				{
					colTop = H_TOP;
					colBottom = H_BOTTOM;
				}

				Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, e.CellBounds.Height), colTop, colBottom);
				try
				{
					e.Graphics.FillRectangle(brush, e.CellBounds);
				}
				finally { if (brush != null) ((IDisposable)brush).Dispose(); }

				brush = new LinearGradientBrush(new Point(0, 0), new Point(0, e.CellBounds.Height), S_TOP, S_BOTTOM);
				try
				{
					// A one-pixel vertical strip on the right edge of the header separates it from
					// the next column.
					e.Graphics.FillRectangle(brush, e.CellBounds.X + e.CellBounds.Width - 1, e.CellBounds.Y, 1, e.CellBounds.Height);
				}
				finally { if (brush != null) ((IDisposable)brush).Dispose(); }

				// The bottom line is drawn only under unsorted headers, so the sorted header's
				// gradient meets the rows with no line.
				if (!hasSortMark)
				{
					Pen pen = new Pen(B_BOTTOM, 1);
					try
					{
						e.Graphics.DrawLine(pen, e.CellBounds.X, e.CellBounds.Y + e.CellBounds.Height - 1,
							e.CellBounds.X + e.CellBounds.Width, e.CellBounds.Y + e.CellBounds.Height - 1);
					}
					finally { if (pen != null) ((IDisposable)pen).Dispose(); }
				}

				// PaintContent draws the header text and sort glyph over the custom background.
				// Handled=true keeps the grid from then painting its default header over it.
				e.PaintContent(e.ClipBounds);
				e.Handled = true;
			}
		}
	}
}
