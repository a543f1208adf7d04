/*
 * Records where an LControl sits in a GridPanel grid: its row, its column and how many rows and
 * columns it spans.
 */
using System.Windows.Forms;
using Dorvetec.Terminal;

namespace Dorvetec.Terminal.UI {
    // Items that live in the GridPanel grid...
    public class GridPanelItem {
        public GridPanelItem(LControl control) {
            this.Control = control;
            // Spans start at one, and row and column stay zero unless they are given.
            this.RowSpan = 1;
            this.ColumnSpan = 1;
        }

        public GridPanelItem(int row, int column, LControl control)
            : this(control) {
            this.Row = row;
            this.Column = column;
        }

        public int Row { get; set; }
        public int Column { get; set; }
        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }
        public LControl Control { get; set; }
    }
}
