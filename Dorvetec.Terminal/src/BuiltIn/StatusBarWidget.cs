/*
 * Draws one shared status text, centred in a widget whose height scales with Scale. The text is
 * held in a static field, so any code can set StatusBarWidget.Text. The setter repaints the most
 * recently initialised widget, and OnPaint measures and centres whatever the static field holds at
 * paint time.
 */
using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal.BuiltIn
{
    public class StatusBarWidget: Widget
    {
        private static string text;
        private static StatusBarWidget instance;

        private LFont font;

        protected internal override int Width
        {
            get { return 1; }
        }

        protected internal override int Height
        {
            // The height grows with the display scale; for example, a Scale of 1.5 gives 24
            // pixels.
            get { return (int)(16f * Scale); }
        }

        protected internal override int Order
        {
            get { return 0; }
        }

        protected internal override int SubOrder
        {
            get { return 10; }
        }

        public static string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (instance != null)
                    instance.Invalidate();
            }
        }

        protected override void OnInit()
        {
            base.OnInit();
            // The static setter repaints only the instance recorded here, which is the last one
            // initialised.
            instance = this;
            font = new LFont((int)(8f * Scale), false);
        }

        protected internal override void OnPaint(LGraphics lg)
        {
            int w, h;
            lg.MeasureString(text, font, out w, out h);
            // The text is centred in both directions: an ActualWidth of 100 and a text width of 40
            // give x = 30.
            lg.DrawString(text, font, LColor.Black, (ActualWidth - w) / 2, (ActualHeight - h) / 2);
        }
    }
}
