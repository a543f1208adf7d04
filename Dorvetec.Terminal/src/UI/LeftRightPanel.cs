/*
 * Lays out an LPanel's child controls side by side from the left margin and derives the panel's
 * own MaxHeight from them. The first pass decides whether every child is height-limited and
 * stretches those that are to the panel height. The second pass places each child next to the
 * previous one and caps its width at an equal share of the form width.
 */
namespace Dorvetec.Terminal.UI
{
    using System;
    using System.Windows.Forms;

    public class LeftRightPanel : LPanel
    {
        /// <summary>
        /// Set by DoLayout: -1 when any child is not height-limited, otherwise the smallest child
        /// MaxHeight.
        /// </summary>
        private int maxh;

        public override int MaxHeight
        {
            get { return this.maxh; }
        }

        public LeftRightPanel()
        {
        }

        public LeftRightPanel(params LControl[] controls)
            : base(controls)
        {
        }

        protected override void DoLayout(Panel p)
        {
            var maxHeight = 0;

            var count = 0;
            var totalWidth = 0;

            var height = -1;

            var autoheight = true;

            foreach (var item in p.Controls)
            {
                var c = (Control)item;
                var lc = c.Tag as LControl;

                // A child with no LControl tag, or with MaxHeight -1, turns off auto height. The
                // panel then takes the height of its tallest such child.
                if ((lc == null) || (lc.MaxHeight == -1))
                {
                    autoheight = false;
                    maxHeight = Math.Max(c.Height, maxHeight);
                }
                else
                {
                    // Keeps the smallest limit. For example, children with limits 40 and 25 leave
                    // height at 25.
                    if ((height == -1) || (height > lc.MaxHeight))
                        height = lc.MaxHeight;

                    c.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
                    c.Height = p.Height;
                }

                totalWidth += c.Width;

                count++;
            }

            if (autoheight)
            {
                this.maxh = height;
                maxHeight = this.Height;
            }
            else
            {
                this.maxh = -1;
            }

            if ((maxHeight != p.Height) && (!autoheight))
                p.Height = maxHeight;

            var position = Margin;
            // Each child gets at most an equal share of the form's client width. A 240-wide form
            // with 3 children caps each child at 80.
            var maxWidth = Context.Form.ClientSize.Width / count;

            foreach (var item in p.Controls)
            {
                var c = (Control)item;
                if (c.Location.X != position) c.Location = new System.Drawing.Point(position, Margin);
                // Position advances by the possibly capped width, so children never overlap.
                if (c.Width > maxWidth) c.Width = maxWidth;
                position += c.Width;
            }
        }
    }
}
