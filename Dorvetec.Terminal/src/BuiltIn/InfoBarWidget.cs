using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal.BuiltIn {
    public class InfoBarWidget : Widget {
        private int infoStage;
        private float prevBatteryLevel;
        private float batteryLevel;
        private float prevSignalLevel;
        private float signalLevel;
        private APInfo ap;
        private WLANInfo wi;
        private LFont font;

        /// <summary>
        /// The width here is only a starting size; the text is centred on ActualWidth, whatever
        /// size the control is given.
        /// </summary>
        protected internal override int Width {
            get {
                return 1;
            }
        }

        protected internal override int Height {
            get {
                return (int)(16f * Scale);
            }
        }

        protected internal override int Order {
            get {
                return 0;
            }
        }

        protected internal override int SubOrder {
            get {
                return -10;
            }
        }

        protected override System.TimeSpan AutoUpdate {
            get {
                return new System.TimeSpan(0, 0, 1);
            }
        }

        protected override bool UseEQ {
            get {
                return false;
            }
        }

        public InfoBarWidget() {
            infoStage = 0;
            prevBatteryLevel = 1f;
            batteryLevel = 1f;
            prevSignalLevel = 1f;
            signalLevel = 1f;
        }

        protected override void OnInit() {
            base.OnInit();
            font = new LFont((int)(8f * Scale), false);
        }

        protected internal override void OnClick() {
            ++infoStage;
            // Clicking cycles through seven views, 0 to 6, wrapping back to the clock.
            if (infoStage > 6)
                infoStage = 0;
            Invalidate();
        }

        protected internal override void OnPaint(LGraphics lg) {
            string text = "";
            if (infoStage == 0)
                text = System.DateTime.Now.ToString("H:mm:ss");
            if (infoStage == 1)
                text = System.DateTime.Now.ToString("yyyy-MM-dd");
            if (infoStage == 2)
                text = "SRV: " + (Context.State == State.Idle ? Context.Network.Server.ToString() : "offline");
            if (infoStage == 3)
                text = "IP: " + (wi != null ? wi.ip : "offline");
            if (infoStage == 4)
                text = "AP: " + (ap != null ? ap.bssid + ", " + ap.rssi + " dBm" : "offline");
            if (infoStage == 5)
                text = "BT: " + (int)(batteryLevel * 100f) + "%";
            if (infoStage == 6)
                text = "RTT: " + ((object)Dorvetec.Terminal.Protocol.Session.LastReqDelay).ToString() + " ms";
            int textWidth, textHeight;
            lg.MeasureString(text, font, out textWidth, out textHeight);
            lg.DrawString(text, font, LColor.Black, (ActualWidth - textWidth) / 2, (ActualHeight - textHeight) / 2);
        }

        protected override void OnTick() {
            bool flag = false;
            batteryLevel = InfoScreen.GetBattery();
            if ((double)prevBatteryLevel != (double)batteryLevel) {
                prevBatteryLevel = batteryLevel;
                flag = true;
            }
            // iphlpapi exists on Windows only: elsewhere the clock still ticks, without adapter info.
            WLANInfo[] adapters = null;
            try { adapters = WZC.GetAdapters(); } catch (System.DllNotFoundException) { } catch (System.EntryPointNotFoundException) { }
            // With no adapter the last adapter and AP info are kept, so the IP and AP views can
            // show stale values.
            if (adapters != null && adapters.Length > 0) {
                wi = adapters[0];
                ap = WZC.GetAP(wi);
            }
            if ((double)prevSignalLevel != (double)signalLevel) {
                prevSignalLevel = signalLevel;
                flag = true;
            }
            // The clock view changes every second, so it is repainted on every tick even when
            // nothing else moved.
            if (infoStage == 0)
                flag = true;
            if (!flag)
                return;
            Invalidate();
        }
    }
}
