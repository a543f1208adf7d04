/*
 * Gives a table layout panel a design-time outline. When the panel has neither a border style nor
 * cell borders, the designer paints a dashed outer rectangle and a line between each pair of
 * adjacent columns and rows, placed by the table's current widths and heights.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Dorvetec.GUI
{
	[Designer(typeof(EditableTableLayoutPanelDesigner))]
	public class EditableTableLayoutPanel : TableLayoutPanel
	{
	}

	class EditableTableLayoutPanelDesigner : ScrollableControlDesigner
	{
		internal TableLayoutPanel Table
		{
			get
			{
				return Component as TableLayoutPanel;
			}
		}

		/// <summary>
		/// Returns a new dashed pen on every call, so callers dispose it. Backgrounds with
		/// brightness under 0.5 get a lighter pen and the rest get a darker one, which keeps the
		/// lines visible.
		/// </summary>
		protected Pen BorderPen
		{
			get
			{
				return new Pen(Control.BackColor.GetBrightness() < 0.5 ?
					 ControlPaint.Light(Control.BackColor) :
					 ControlPaint.Dark(Control.BackColor))
					 {
						 DashStyle = System.Drawing.Drawing2D.DashStyle.Dash
					 };
			}
		}

		protected override void OnPaintAdornments(PaintEventArgs pe)
		{
			var panel = (Panel)Component;

			if (panel.BorderStyle == BorderStyle.None)
			{
				DrawBorder(pe.Graphics);
			}

			base.OnPaintAdornments(pe);
		}

		protected void DrawBorder(Graphics graphics)
		{
			if (Table.CellBorderStyle != TableLayoutPanelCellBorderStyle.None)
				return;

			// When designing a usercontrol, the panel might not be visible.

			var panel = Component as Panel;

			if (panel != null && panel.Visible)
			{
				// Control border
				using (var borderPen = BorderPen)
				{
					// Shrunk by one because DrawRectangle also covers the right and bottom edge
					// pixels.
					Rectangle controlBorder = Control.ClientRectangle;
					controlBorder.Width -= 1;
					controlBorder.Height -= 1;
					graphics.DrawRectangle(borderPen, controlBorder);
				}

			}

			// Now draw the cell borders based on the column widths and the row heights

			Rectangle client = Control.DisplayRectangle;
			client.Width -= 1;
			client.Height -= 1;

			var columns = Table.GetColumnWidths();
			var rows = Table.GetRowHeights();

			using (var dividerPen = BorderPen)
			{
				// Columns

				if (columns.Length > 1)
				{
					// Draw borders based on the total client area width
					bool isRTL = (Table.RightToLeft == RightToLeft.Yes);

					// Dividers go at running sums of column widths and skip the last column's
					// edge: widths 100, 50 and 80 starting from 0 give lines at 100 and 150.
					// Right-to-left layout subtracts the widths from the right edge.
					int x = isRTL ? client.Right : client.Left;

					for (int i = 0; i < columns.Length - 1; i++)
					{
						if (isRTL)
						{
							x -= columns[i];
						}
						else
						{
							x += columns[i];
						}

						graphics.DrawLine(dividerPen, x, client.Top, x, client.Bottom);
					}
				}

				// Rows

				if (rows.Length > 1)
				{
					int y = client.Top;

					for (int i = 0; i < rows.Length - 1; i++)
					{
						y += rows[i];
						graphics.DrawLine(dividerPen, client.Left, y, client.Right, y);
					}
				}
			}
		}
	}
}
