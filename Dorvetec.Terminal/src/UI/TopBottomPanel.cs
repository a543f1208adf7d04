/*
 * Stacks an LPanel's visible children top to bottom inside Margin, separated by Spacing, each at
 * the panel's inner width. Children with a MaxHeight above -1 share the height left after
 * fixed-height children and spacing are counted. The panel's own Height becomes the stacked total.
 */
namespace Dorvetec.Terminal.UI
{
    using System;
    using System.Windows.Forms;

    public class TopBottomPanel : LPanel
    {
        public TopBottomPanel()
        {
        }

        public TopBottomPanel(params LControl[] controls)
            : base(controls)
        {
        }

        protected override void DoLayout(Panel p)
        {
            var height = Margin;

            var totalHeight = 0;
            var fillCount = 0;

            foreach (var item in p.Controls)
            {
                var c = (Control)item;
                var lc = c.Tag as LControl;

                // Each child's own layout runs first, so fixed heights are current before they are
                // summed. This includes hidden children.
                if (lc != null) lc.DoLayout();

                if (!c.Visible) continue;

                if ((lc == null) || (lc.MaxHeight == -1))
                {
                    totalHeight += c.Height;
                }
                else
                {
                    fillCount++;
                }

                totalHeight += this.Spacing;
            }

            // For example, a 300-tall panel with 120 used by fixed heights plus spacing and two
            // fill children gives each child (300 - 120) / 2 = 90. Math.Min with the child's own
            // MaxHeight then applies.
            var maxHeight = (fillCount == 0) ? 0 : ((p.Height - totalHeight) / fillCount);

            foreach (var item in p.Controls)
            {
                var c = (Control)item;
                if (!c.Visible) continue;

                if (c.Location.Y != height) c.Location = new System.Drawing.Point(Margin, height);

                var lc = c.Tag as LControl;
                if ((lc != null) && (lc.MaxHeight > -1)) c.Height = Math.Min(maxHeight, lc.MaxHeight);

                var width = p.Width - (2 * Margin);
                if (c.Width != width) c.Width = width;

                c.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

                height += c.Height;
                height += this.Spacing;
            }

            // Height ends as Margin plus each visible child's height and Spacing, so a parent
            // panel sees the stack's real size.
            this.Height = height;
        }
    }
}
