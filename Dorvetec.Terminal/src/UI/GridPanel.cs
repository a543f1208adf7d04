/*
 * Lays out child controls on a grid of rows and columns, where each item can span several cells.
 * DoLayout first finds the grid size from the farthest row and column reached by any span. It then
 * splits rows into fixed ones, sized by their tallest control, and flexible ones, marked -1.
 * Columns likewise split into preferred widths and flexible ones, marked 0. Space left in the
 * panel is shared evenly among the flexible rows and columns. Row heights are then turned into
 * running offsets, each visible control is placed and sized from them, and the panel height is set
 * to the total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Dorvetec.Terminal.UI
{
    public class GridPanel : LPanel
    {
        #region members

        /// <summary>
        /// Entries whose Control is null still widen the grid but are never laid out.
        /// </summary>
        private List<GridPanelItem> items;

        #endregion

        #region constructors

        /// <summary>
        /// Only non-null controls are added as children; every item is kept for the layout.
        /// </summary>
        public GridPanel(params GridPanelItem[] items)
        {
            this.items = new List<GridPanelItem>();
            this.items.AddRange(items);
            foreach (GridPanelItem item in items)
                if (item.Control != null)
                    Add(item.Control);
        }

        #endregion

        #region Add

        public void Add(int row, int column, LControl control)
        {
            items.Add(new GridPanelItem(row, column, control));
            if (control != null)
                Add(control);
        }

        #endregion

        #region DoLayout

        protected override void DoLayout(Panel p)
        {
            int nColumns = 1;
            int nRows = 1;
            GridPanelItem item;

            // Example: an item at row 2 with RowSpan 1 reaches row 3, so nRows becomes 3.
            foreach (GridPanelItem it in items)
            {
                item = it;
                int columns = item.Column + item.ColumnSpan;
                int rows = item.Row + item.RowSpan;

                if (columns > nColumns)
                    nColumns = columns;

                if (rows > nRows)
                    nRows = rows;
            }

            // One extra slot means that after the running sum below, rowHeights[nRows] holds the
            // total height, so Row + RowSpan can index the bottom edge of the last row.
            int[] rowHeights = new int[nRows + 1];
            int[] columnWidths = new int[nColumns];

            foreach (GridPanelItem it in items)
            {
                item = it;
                LControl control = item.Control;
                if (control == null)
                    continue;

                // Each child lays itself out first, so its Height is current before it is
                // measured.
                control.DoLayout();

                Control cc = control.Control;
                if (!cc.Visible)
                    continue;

                int y = item.Row;
                int x = item.Column;
                // A control with MaxHeight -1 makes its row fixed at the tallest such control. Any
                // other MaxHeight marks the row flexible (-1), and once a row is marked it stays
                // flexible.
                if (control.MaxHeight == -1)
                {
                    if (rowHeights[y] != -1)
                        rowHeights[y] = Math.Max(rowHeights[y], cc.Height);
                }
                else
                {
                    rowHeights[y] = -1;
                }

                // A later item in the same column overwrites an earlier preferred width. A column
                // left at 0 is flexible.
                if (control.PreferredWidth != -1)
                {
                    columnWidths[x] = control.PreferredWidth;
                }
            }

            int taken = 0;
            int takenCols = 0;

            int emptyRows = 0;
            int emptyCols = 0;

            // Every slot, including the extra one, adds Spacing to the space already used.
            for (int i = 0; i < rowHeights.Length; i++)
            {
                if (rowHeights[i] == -1)
                {
                    emptyRows++;
                }
                else
                {
                    taken += rowHeights[i];
                }
                taken += Spacing;
            }

            for (int i = 0; i < columnWidths.Length; i++)
            {
                if (columnWidths[i] == 0)
                {
                    emptyCols++;
                }
                else
                {
                    takenCols += columnWidths[i];
                }
                takenCols += Spacing;
            }

            // Example: p.Height 300, taken 120 and 2 flexible rows give 90 each. Integer division
            // drops any remainder, and with no flexible rows the share is 0.
            int space = ((emptyRows == 0 ? 0 : (p.Height - taken) / emptyRows));
            int spaceCol = ((emptyCols == 0 ? 0 : (p.Width - takenCols) / emptyCols));

            foreach (GridPanelItem it in items)
            {
                item = it;
                LControl control = item.Control;
                if (control == null)
                    continue;

                Control cc = control.Control;
                if (!cc.Visible)
                    continue;

                // A flexible row takes the shared height, then the smallest MaxHeight among its
                // controls caps it.
                if (rowHeights[item.Row] == -1)
                    rowHeights[item.Row] = space;

                if (control.MaxHeight == -1)
                    continue;

                if (control.MaxHeight < rowHeights[item.Row])
                    rowHeights[item.Row] = control.MaxHeight;
            }

            // Turns heights into top offsets. Example: heights {30, 90, 0} become {0, 30, 120},
            // and sum becomes 120.
            int sum = 0;
            for (int i = 0; i < rowHeights.Length; i++)
            {
                int temp = rowHeights[i];
                rowHeights[i] = sum;
                sum += temp;
            }
            foreach (GridPanelItem it in items)
            {
                item = it;
                LControl control = item.Control;
                if (control == null)
                    continue;

                Control cc = control.Control;
                if (!cc.Visible)
                    continue;

                int x = 0;
                int y = Margin + rowHeights[item.Row];
                int width = 0;
                bool first = false;
                int secondWidth = 0;

                // Walks columns up to the end of the span. Columns before the item add to x, and
                // spanned columns add to the width; each column adds Spacing on one side or the
                // other. Example: widths {100, 0}, spaceCol 150, Spacing 5 and an item at column 1
                // give x 105 and width 155.
                for (int i = 0; i < item.Column + item.ColumnSpan; i++)
                {
                    int wid;
                    if (columnWidths[i] > 0) wid = columnWidths[i];
                    else wid = spaceCol;
                    if (i < item.Column)
                        x += wid;
                    else
                        secondWidth += wid;

                    // Set when any spanned column is flexible, so that the control also anchors
                    // right and stretches with the panel.
                    first |= (i >= item.Column && columnWidths[i] == 0);
                    if (i < item.Column)
                        x += Spacing;
                    else
                        secondWidth += Spacing; 
                }

                // The height is the distance between the offsets of the item's last and first
                // rows, capped by MaxHeight when one is set.
                int height = rowHeights[item.Row + item.RowSpan] - rowHeights[item.Row];
                if (control.MaxHeight > -1)
                    height = Math.Min(height, control.MaxHeight);
                Point newLocation = new Point(x,y);
                // Each property is assigned only when its value differs.
                if (cc.Location != newLocation) cc.Location = newLocation;
                if(cc.Height != height) cc.Height = height;
                if(cc.Width != secondWidth) cc.Width = secondWidth;
                cc.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (first)
                    cc.Anchor |= AnchorStyles.Right;
            }

            // The panel height is the sum of all row heights.
            Height = sum;
        }

        #endregion
    }
}
