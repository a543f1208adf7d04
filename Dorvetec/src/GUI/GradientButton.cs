/*
 * Owner-drawn flat button with a vertical gradient fill, top and bottom border lines, an optional
 * icon on the left and two-tone text. Focus or the pointer entering starts a 10 ms timer, and
 * leaving starts it too. Each tick moves stage 0.05 toward 1 while hovered or toward 0 otherwise,
 * repaints, and stops the timer at either end, so a full fade takes 20 ticks. The paint handler
 * blends every normal colour with its hover counterpart by stage through MixColor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dorvetec.GUI
{
    public class GradientButton : Button
    {
        private static readonly Color F_TOP_HOVER = Color.FromArgb(178, 193, 214);
        private static readonly Color F_BOTTOM_HOVER = Color.FromArgb(126, 138, 167);

        private static readonly Color B_TOP_HOVER = Color.FromArgb(233, 238, 242);
        private static readonly Color B_BOTTOM_HOVER = Color.FromArgb(95, 106, 131);

        private static readonly Color F_TOP_NORMAL = Color.FromArgb(230, 231, 233);
        private static readonly Color F_BOTTOM_NORMAL = Color.FromArgb(194, 197, 202);

        private static readonly Color B_TOP_NORMAL = Color.FromArgb(249, 249, 249);
        private static readonly Color B_BOTTOM_NORMAL = Color.FromArgb(149, 158, 153);

        private static readonly Color B_LEFT = Color.FromArgb(66, 38, 83);
        private static readonly Color B_RIGHT = Color.FromArgb(81, 81, 81);

        private static readonly Color T_LIGHT = Color.FromArgb(255, 255, 255);
        private static readonly Color T_DARK = Color.FromArgb(79, 88, 104);

        private Timer timerHover;
        /// <summary>
        /// Blend position from 0 (normal colours) to 1 (hover colours); UpdateStyle clamps it to
        /// that range.
        /// </summary>
        private float stage;
        private bool mouseover;
        private bool mousedown;

        public GradientButton()
        {
            timerHover = new Timer();
            timerHover.Interval = 10;
            timerHover.Tick += new EventHandler(timerHover_Tick);
            
            Paint += new PaintEventHandler(GradientButton_Paint);
            
            // The handler paints over the base button's own drawing; a flat, borderless base
            // leaves nothing standing out in the one-pixel edges that the custom fill skips.
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
        }

        void GradientButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
           
            Color fill_top = MixColor(F_TOP_NORMAL, F_TOP_HOVER);
            Color fill_bottom = MixColor(F_BOTTOM_NORMAL, F_BOTTOM_HOVER);

            Color border_top = MixColor(B_TOP_NORMAL, B_TOP_HOVER);
            Color border_bottom = MixColor(B_BOTTOM_NORMAL, B_BOTTOM_HOVER);

            int x = 0;
            int y = 0;
            // w and h are the last pixel column and row; the borders run from 1 to w-1, so the
            // corner pixels stay unpainted.
            int w = Width - 1;
            int h = Height - 1;

            using (Pen pen = new Pen(border_top))
                g.DrawLine(pen, x + 1, y, w-1, y);

            using (Pen pen = new Pen(border_bottom))
                g.DrawLine(pen, x+1, h, w-1, h);

            // The gradient spans the full height while the fill covers rows 1 to Height-2, which
            // keeps both border lines visible.
            using (Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), fill_top, fill_bottom))
                g.FillRectangle(brush, x + 1, y + 1, Width - 2, Height - 2);

            // With an Image, the icon is centred vertically with the same left margin, e.g.
            // height 30 and a 16px icon give pad 7.
            int pad = Image != null ? (Height - Image.Height) / 2 : 0;
            if (Image != null)
                g.DrawImage(Image, pad, pad);

            // The text area starts after the icon plus the same margin again. For example, pad 7
            // and a 16px icon give 30; without an image it starts at 0 and pad is 0.
            int pad2 = Image != null ? x + pad + Image.Width + pad : x;

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // Both copies are drawn one pixel apart vertically, and the one drawn second ends up
            // on top. When exactly one of hovered and pressed holds, light text lies over a dark
            // copy one pixel higher; otherwise dark text sits over a light copy one pixel lower.
            if (mouseover != mousedown)
            {
                using (Brush brush = new SolidBrush(T_DARK))
                    g.DrawString(Text, Font, brush, new RectangleF(pad2, pad, Width - pad - pad2, Height - pad - pad), sf);

                using (Brush brush = new SolidBrush(T_LIGHT))
                    g.DrawString(Text, Font, brush, new RectangleF(pad2, pad+1, Width - pad - pad2, Height - pad - pad), sf);
            }
            else
            {
                using (Brush brush = new SolidBrush(T_LIGHT))
                    g.DrawString(Text, Font, brush, new RectangleF(pad2, pad + 1, Width - pad - pad2, Height - pad - pad), sf);

                using (Brush brush = new SolidBrush(T_DARK))
                    g.DrawString(Text, Font, brush, new RectangleF(pad2, pad, Width - pad - pad2, Height - pad - pad), sf);
            }
        }

        protected void timerHover_Tick(object sender, EventArgs e)
        {
            UpdateStyle();

            // The timer stops once stage reaches either end; the next enter or leave restarts it.
            if ((stage >= 1) || (stage <= 0))
                timerHover.Enabled = false;
        }

        /// <summary>
        /// Linear blend truncated toward zero. For example, F_TOP_NORMAL to F_TOP_HOVER at stage
        /// 0.5 gives red 230 + (int)(-52 * 0.5) = 204 and blue 233 + (int)(-9.5) = 224.
        /// </summary>
        private Color MixColor(Color c1, Color c2)
        {
            int r = c2.R - c1.R;
            int g = c2.G - c1.G;
            int b = c2.B - c1.B;

            r = (int)(r * stage);
            g = (int)(g * stage);
            b = (int)(b * stage);

            Color res = Color.FromArgb(c1.R + r, c1.G + g, c1.B + b);
            return res;
        }

        protected void UpdateStyle()
        {
            if (mouseover)
                stage += 0.05f;
            else
                stage -= 0.05f;

            if (stage < 0)
                stage = 0;

            if (stage > 1)
                stage = 1;

            // Invalidate triggers the paint handler, which reads the new stage.
            Invalidate();
        }

        /// <summary>
        /// Keyboard focus counts as hover, the same as the pointer entering.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            mouseover = true;
            timerHover.Enabled = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            mouseover = false;
            timerHover.Enabled = true;
            base.OnLeave(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            mouseover = true;
            timerHover.Enabled = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseover = false;
            timerHover.Enabled = true;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // mousedown only decides which text layer is on top; it does not change stage.
            mousedown = true;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            mousedown = false;
            base.OnMouseUp(mevent);
        }
    }
}
