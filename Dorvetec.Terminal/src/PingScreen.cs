/*
 * Pings the server repeatedly over UDP on a background thread. It shows the last ten round-trip
 * times, their average, the running average of all replies and the loss count. OnShown starts a
 * new thread, and OnHidden clears the pinger field, which the loop checks each round, so the
 * thread ends after its current exchange. Before a new thread starts, the stopped one is joined so
 * the local UDP port is free again.
 */
using System;
using System.Text;
using Dorvetec.Terminal.UI;
using Dorvetec.Terminal.Protocol;
using System.Threading;

namespace Dorvetec.Terminal
{
    class PingScreen: Screen
    {
        private volatile Thread pinger;
        // the thread that OnHidden stopped; it ends before a new one binds the same UDP port
        private Thread stopped;
        private LLabel lblInfo;

        public PingScreen()
        {
            lblInfo = new LLabel();
            layout = new TopBottomPanel(new LLabel("Ping", true, true), lblInfo);
        }

        public override void OnShown()
        {
            if (stopped != null) stopped.Join();
            pinger = new Thread(Pinger);
            pinger.Start();
            base.OnShown();
        }

        public override void OnHidden()
        {
            stopped = pinger;
            pinger = null;
            base.OnHidden();
        }

        private void Pinger()
        {
            // This is a sliding window of the last ten results, shifted left each round. -1 marks
            // a timeout, and slots not yet filled still hold 0, which is shown and averaged as 0
            // ms.
            int[] pc = new int[10];
            using (UdpTransport ut = new UdpTransport(false, 9457, Consts.SERVER_PORT))
            {
                UdpPacket req = new UdpPacket(UdpPacketType.Beacon);
                int spd = 0, sok = 0, cnt = 0;
                // The loop runs only while this thread is still the current pinger, so OnHidden
                // ends it by clearing the field.
                while (pinger == Thread.CurrentThread)
                {
                    int tStart = Environment.TickCount;
                    ut.Send(Context.Network.Server, req);
                    UdpPacket result = ut.Receive();
                    int tEnd = Environment.TickCount;
                    for (int i = 0; i < pc.Length - 1; i++) pc[i] = pc[i + 1];
                    if (result == null)
                    {
                        pc[pc.Length - 1] = -1;
                        
                        cnt++;
                    }
                    else
                    {
                        pc[pc.Length - 1] = tEnd - tStart;
                        System.Threading.Thread.Sleep(100);
                        // spd and sok total every successful reply since this thread began, and
                        // they feed the tavg line.
                        spd += tEnd - tStart;
                        sok++;
                    }
                    StringBuilder sb = new StringBuilder();
                    int sum = 0, c = 0;
                    for (int i = 0; i < pc.Length; i++)
                        if (pc[i] == -1)
                        {
                            sb.Append("timeout\n");
                        }
                        else
                        {
                            sb.Append(Context.Network.Server);
                            sb.Append(": ");
                            sb.Append(pc[i]);
                            sb.Append(" ms\n");
                            sum += pc[i];
                            c++;
                        }
                    if (c > 0)
                    {
                        sb.Append("avg: ");
                        sb.Append(sum / c);
                        sb.Append(" ms\n");
                    }
                    if (spd > 0)
                    {
                        sb.Append("tavg: ");
                        sb.Append(spd / sok);
                        sb.Append(" ms\n");
                    }
                    sb.Append("loss: ");
                    sb.Append(cnt);
                    sb.Append("/");
                    sb.Append(cnt + sok);
                    sb.Append(" (");
                    // cnt + sok is at least 1 here because each round adds to one of them; for
                    // example, 1 timeout and 3 replies show 1/4 (25%).
                    sb.Append(cnt * 100 / (cnt + sok));
                    sb.Append("%)\n");
                    lblInfo.Text = sb.ToString();
                }
            }
        }
    }
}
