using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal.BuiltIn {
    public class SignalWidget : Widget {
        private float prevSignalLevel;
        private float signalLevel;

        protected internal override int Width {
            get {
                return (int)(16f * Scale);
            }
        }

        protected internal override int Height {
            get {
                return (int)(16f * Scale);
            }
        }

        protected internal override int Order {
            get {
                return -5;
            }
        }

        protected override System.TimeSpan AutoUpdate {
            get {
                return new System.TimeSpan(0, 0, 10);
            }
        }

        public SignalWidget() {
            prevSignalLevel = 1f;
            signalLevel = 1f;
        }

        protected internal override void OnPaint(LGraphics lg) {
            int num1 = 4;
            int num2 = ActualWidth / num1;
            // Each bar is 90% of its slot width, leaving a gap between bars.
            int num3 = (int)(num2 * 0.9);
            int num4 = ActualHeight - 1;
            for (int index = 0; index < num1; ++index) {
                // Bar i is drawn dark once the level reaches (i+1)/4, so a full level darkens all
                // four bars.
                bool flag = (double)signalLevel >= 1.0 * (double)(index + 1) / (double)num1;
                int num6 = num4 * (index + 1) / num1;
                lg.FillRectangle(flag ? LColor.Black : LColor.Gray, num2 * index, num4 - num6, num3, num6);
            }
        }

        protected override void OnTick() {
            WLANInfo[] adapters = WZC.GetAdapters();
            // With no adapter or no AP, the last level is kept rather than reset.
            if (adapters.Length > 0) {
                APInfo ap = WZC.GetAP(adapters[0]);
                if (ap != null) {
                    // Maps RSSI linearly to 0..1 over -100 to -40 dBm: -70 dBm gives 30/60 = 0.5,
                    // two of four bars. Values beyond that range are clamped.
                    signalLevel = (float)(100 + ap.rssi) / 60f;
                    if ((double)signalLevel < 0.0)
                        signalLevel = 0f;
                    if ((double)signalLevel > 1.0)
                        signalLevel = 1f;
                }
            }
            if ((double)prevSignalLevel == (double)signalLevel)
                return;
            prevSignalLevel = signalLevel;
            Invalidate();
        }
    }
}
