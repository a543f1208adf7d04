/*
 * Shows a device and connection summary: time, server, working directory, traffic counters,
 * round-trip times, retransmissions, power source and free memory. Its buttons either ping the
 * server or open other diagnostic screens. OnShown refills every label, and the Ping button calls
 * it again after pinging so the figures include that exchange. Because the class implements
 * IDeferredLayout, Screen.DoLayout only marks its layout as pending. GetBattery runs the same
 * power query and returns the result as a fraction for other callers.
 */
using System;

using Dorvetec.Terminal.UI;
using Dorvetec.Terminal.Protocol;

using Dorvetec.Terminal;

namespace Dorvetec.Terminal
{
    class InfoScreen : Screen, IDeferredLayout
    {
        private LLabel lblCzas;
        private LLabel lblSerwer;
        private LLabel lblKatalog;
        private LLabel lblOdebrano;
        private LLabel lblWysłano;
        private LLabel lblOstatniPing;
        private LLabel lblSredniPing;
        private LLabel lblRetransmisje;
        private LLabel lblBateria;
        private LLabel lblPamiec;

        public InfoScreen()
        {
            lblCzas = new LLabel();
            lblSerwer = new LLabel();
            lblKatalog = new LLabel();
            lblOdebrano = new LLabel();
            lblWysłano = new LLabel();
            lblOstatniPing = new LLabel();
            lblSredniPing = new LLabel();
            lblRetransmisje = new LLabel();
            lblBateria = new LLabel();
            lblPamiec = new LLabel();

            layout = new TopBottomPanel(new LLabel("Dorvetec Kolektor", true, true), lblCzas, lblSerwer, lblKatalog, lblOdebrano,
                lblWysłano, lblOstatniPing, lblSredniPing, lblRetransmisje, lblBateria, lblPamiec,
                new LButton("Ping", new Handler(btnPing_Click)),
                new LButton("WLAN", new Handler(this.GoTo<WLANScreen>)),
                new LButton("NetDiag", new Handler(this.GoTo<PingScreen>)),
                new LButton("KeyTest", new Handler(this.GoTo<KeyScreen>)));

        }

        private void btnPing_Click()
        {
            // Pings through the bootstrap service, then reruns OnShown so the delay and
            // retransmission labels show the new values.
            Context.Invoke<IBootstrap>().Ping();
            OnShown();
        }

        public override void OnShown()
        {
            base.OnShown();
            lblCzas.Text = InternalLocale.Current.Info_Time + DateTime.Now;
            lblSerwer.Text = InternalLocale.Current.Info_Server + Context.Network.Server;
            lblKatalog.Text = InternalLocale.Current.Info_Dir + Context.Dir;
            // Byte counters are shown in whole kilobytes by integer division, so 3000 bytes appear
            // as 2 kb.
            lblOdebrano.Text = InternalLocale.Current.Info_Received + Decoder.Bytes / 1024 + " kb";
            lblWysłano.Text =  InternalLocale.Current.Info_Sent + Encoder.Bytes / 1024 + " kb";
            lblOstatniPing.Text = InternalLocale.Current.Info_LRTT + Session.LastReqDelay + " ms";
            lblSredniPing.Text = InternalLocale.Current.Info_ARTT + Session.AvgReqDelay + " ms";
            lblRetransmisje.Text = InternalLocale.Current.Info_Retransmission + Session.Resents;
            //Get power status
            PInvoke.SYSTEM_POWER_STATUS_EX power = new PInvoke.SYSTEM_POWER_STATUS_EX();
            PInvoke.GetSystemPowerStatusEx(power, true);
            // An ACLineStatus of 1 is treated as mains power; any other value shows the battery
            // percentage instead.
            if (power.ACLineStatus == 1)
            {
                lblBateria.Text = InternalLocale.Current.Info_Mains;
            }
            else
            {
                lblBateria.Text = InternalLocale.Current.Info_Battery + power.BatteryLifePercent + "%";
            }
            //Get memory status
            PInvoke.MEMORYSTATUS ms = new PInvoke.MEMORYSTATUS();
            // Kernel32 exists on Windows only: elsewhere the memory line stays empty.
            try {
                PInvoke.GlobalMemoryStatus(ms);
                // Free memory is shown as 100 minus the load percentage, so a load of 35 displays
                // 65%, followed by available and total physical kilobytes.
                lblPamiec.Text = InternalLocale.Current.Info_Memory + (100 - ms.dwMemoryLoad) + "% (" +
                    ms.dwAvailPhys / 1024 + "kb / " + ms.dwTotalPhys / 1024 + " kb)";
            } catch (DllNotFoundException) {
            } catch (EntryPointNotFoundException) {
            }
        }

        /// <summary>
        /// Returns 1 on mains power; otherwise it returns the battery percentage as a fraction, so
        /// 40 gives 0.4.
        /// </summary>
        public static float GetBattery()
        {
            PInvoke.SYSTEM_POWER_STATUS_EX power = new PInvoke.SYSTEM_POWER_STATUS_EX();
            PInvoke.GetSystemPowerStatusEx(power, true);
            if (power.ACLineStatus == 1)
                return 1;
            else
                return power.BatteryLifePercent / 100f;
        }
    }
}
