/*
 * Flat button whose background fades between the style's button colour and its hover colour. Focus
 * or the pointer entering sets mouseover and starts a 10 ms timer. Each tick moves stage 0.05
 * toward 1 or 0, recomputes BackColor by linear blend, and stops the timer at either end, so a
 * full fade takes 20 ticks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dorvetec.GUI
{
    public class HoverButton : Button
    {
        private Timer timerHover;
        private float stage;
        private bool mouseover;
        private Color colorOver;
        private Color colorOut;

        public HoverButton()
        {
            colorOut = Style.ButtonColor;
            colorOver = Style.ButtonHoverColor;
            BackColor = colorOut;

            TextImageRelation = TextImageRelation.ImageAboveText;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = colorOut;
            // While the pointer is over the button, flat style paints colorOver from
            // FlatAppearance; the BackColor fade shows when focus drives the change and after the
            // pointer leaves.
            FlatAppearance.MouseOverBackColor = colorOver;
            FlatAppearance.BorderSize = 0;

            timerHover = new Timer();
            timerHover.Interval = 10;
            timerHover.Tick += new EventHandler(timerHover_Tick);
        }

        protected void timerHover_Tick(object sender, EventArgs e)
        {
            UpdateStyle();

            if ((stage >= 1) || (stage <= 0))
                timerHover.Enabled = false;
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

            int r = colorOver.R - colorOut.R;
            int g = colorOver.G - colorOut.G;
            int b = colorOver.B - colorOut.B;

            // The blend truncates toward zero: a red difference of -25 at stage 0.5 gives -12, not
            // -13.
            r = (int)(r * stage);
            g = (int)(g * stage);
            b = (int)(b * stage);

            Color res = Color.FromArgb(colorOut.R + r, colorOut.G + g, colorOut.B + b);

            BackColor = res;
        }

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
    }
}
