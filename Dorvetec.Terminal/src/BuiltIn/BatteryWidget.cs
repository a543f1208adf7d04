using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal.BuiltIn {
    public class BatteryWidget : Widget {
        private float prevBatteryLevel;
        private float batteryLevel;

        protected internal override int Width {
            get {
                return (int)(10f * Scale);
            }
        }

        protected internal override int Height {
            get {
                return (int)(16f * Scale);
            }
        }

        protected internal override int Order {
            get {
                return 5;
            }
        }

        protected override System.TimeSpan AutoUpdate {
            get {
                return new System.TimeSpan(0, 0, 30);
            }
        }

        public BatteryWidget() {
            prevBatteryLevel = 1f;
            batteryLevel = 1f;
        }

        protected internal override void OnPaint(LGraphics lg) {
            int width = ActualWidth - 1;
            int height = ActualHeight - 1;
            int val1 = width / 3;
            int num1 = 2;
            // The battery terminal is a cap one third of the body width, centred on top and num1
            // pixels tall; the body fills the rest.
            lg.DrawRectangle(LColor.Black, (width - val1) / 2, 0, val1, num1);
            lg.DrawRectangle(LColor.Black, 0, num1, width, height - num1);
            // Fill height scales the inner body by the level, 0 to 1, leaving a 2-pixel margin;
            // e.g. at Scale 1 the height is 15, inner space 10, and 50% fills 5 pixels.
            int num2 = (int)((height - num1 - 3) * batteryLevel);
            lg.FillRectangle(LColor.Black, 2, height - 1 - num2, width - 3, num2);
        }

        protected override void OnTick() {
            batteryLevel = InfoScreen.GetBattery();
            // Repaint only when the level actually changed, to avoid redrawing every 30 seconds
            // for nothing.
            if ((double)prevBatteryLevel == (double)batteryLevel)
                return;
            prevBatteryLevel = batteryLevel;
            Invalidate();
        }
    }
}
