/*
 * DataGridView that keeps double buffering on, except while a mouse button pressed on a column
 * header is held. OnMouseUp switches buffering back on.
 */
using System;
using System.Windows.Forms;

namespace Dorvetec.GUI
{
    public class DoubleBufferedDataGridView : DataGridView
    {
        public DoubleBufferedDataGridView()
        {
            this.DoubleBuffered = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            HitTestInfo htInfo = this.HitTest(e.X, e.Y);
            if (htInfo.Type == DataGridViewHitTestType.ColumnHeader)
            {
                // Only presses that land on a column header turn buffering off.
                this.DoubleBuffered = false;
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!this.DoubleBuffered)
            {
                this.DoubleBuffered = true;
            }
        }
    }
}
