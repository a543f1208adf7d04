/*
 * Diagnostic screen for wireless networking: it lists network adapters and shows the chosen
 * adapter's IP, current SSID and signal strength. While visible it runs a background thread that
 * every 100 ms lists visible access points and times a UDP beacon round trip to the configured
 * server. The Scan button asks the driver for a fresh scan. The selected adapter, the run flag and
 * the labels are shared between the UI thread and that poller.
 */
namespace Dorvetec.Terminal {
  internal class WLANScreen : Dorvetec.Terminal.UI.Screen {
    private Dorvetec.Terminal.UI.LComboBox<Dorvetec.Terminal.UI.LListItem> lstAdapter;
    private Dorvetec.Terminal.UI.LLabel lblIP;
    private Dorvetec.Terminal.UI.LLabel lblAP;
    private Dorvetec.Terminal.UI.LLabel lblRSSI;
    private Dorvetec.Terminal.UI.LLabel lblPing;
    private Dorvetec.Terminal.UI.LLabel lblAPs;
    public WLANScreen() {
      lstAdapter = new Dorvetec.Terminal.UI.LComboBox<Dorvetec.Terminal.UI.LListItem>();
      // Looks the selected name up again in a fresh adapter list; when nothing matches, the labels
      // show "?" and the previously chosen adapter is kept.
      lstAdapter.SelectedItemChanged += delegate {
        string adapter = lstAdapter.Text;
        WLANInfo[] devs = WZC.GetAdapters();
        if (devs == null) devs = new WLANInfo[0];
        foreach(WLANInfo iface in devs) {
          if (iface.adapter == adapter) {
            lblIP.Text = "IP: "+iface.ip;
            this.adapter = iface;
            PokazAP();
            return;
          }
        }
        lblIP.Text = "IP: ?";
        lblAP.Text = "AP: ?";
        lblRSSI.Text = "RSSI: ?";
        lblPing.Text = "Ping: ?";
      };
      lblIP = new Dorvetec.Terminal.UI.LLabel();
      lblAP = new Dorvetec.Terminal.UI.LLabel();
      lblRSSI = new Dorvetec.Terminal.UI.LLabel();
      lblPing = new Dorvetec.Terminal.UI.LLabel();
      lblAPs = new Dorvetec.Terminal.UI.LLabel();
      this.layout = new Dorvetec.Terminal.UI.TopBottomPanel(new Dorvetec.Terminal.UI.LControl[]{
        lstAdapter, lblIP, lblAP, lblRSSI, lblPing, lblAPs,
        new Dorvetec.Terminal.UI.LButton("Scan", delegate {
          if (adapter!=null) WZC.ScanAPs(adapter);
        })
      });
    }

    private void PokazAP() {
      if (adapter==null) return;
      APInfo ap = WZC.GetAP(adapter);
      if (ap == null) {
        lblAP.Text = "AP: ?";
        lblRSSI.Text = "RSSI: ?";
      }else {
        lblAP.Text = "AP: "+ap.bssid;
        lblRSSI.Text = "RSSI: "+ap.rssi+"dBm";
      }
    }

    public override void OnShown() {
      base.OnShown();
      WLANInfo[] devs = WZC.GetAdapters();
      if (devs == null) devs = new WLANInfo[0];
      Dorvetec.Terminal.UI.LListItem[] items = new Dorvetec.Terminal.UI.LListItem[devs.Length];
      // GetAdapters returns an entry for every adapter, with a null name for types other than 6,
      // so such rows appear here without text.
      for (int i = 0; i < devs.Length; i++) items[i] = new Dorvetec.Terminal.UI.LListItem(i, devs[i].adapter);
      lstAdapter.Items = items;
      // Clearing run and joining stops any earlier poller before a new one starts, so only one
      // thread polls; the join waits for its current iteration to end.
      run = false;
      if (thr != null) thr.Join();
      run = true;
      thr = new System.Threading.Thread(new System.Threading.ThreadStart(PobierzAPs));
      thr.IsBackground = true;
      thr.Start();
    }

    public override void OnHidden() {
      // The poller sees the cleared flag after its current iteration and exits; OnShown joins it
      // on the next showing.
      run = false;
      base.OnHidden();
    }

    private System.Threading.Thread thr;
    private volatile bool run;
    private WLANInfo adapter;
    private void PobierzAPs() {
      while (run) {
        System.Threading.Thread.Sleep(100);
        if (adapter==null) continue;
        APInfo[] aps = WZC.GetAPs(adapter);
        long ping;
        using (Dorvetec.Terminal.Protocol.UdpTransport udp = new Dorvetec.Terminal.Protocol.UdpTransport(false, 9457, Protocol.Consts.SERVER_PORT)) {
          Dorvetec.Terminal.Protocol.UdpPacket packet = new Dorvetec.Terminal.Protocol.UdpPacket(Dorvetec.Terminal.Protocol.UdpPacketType.Beacon);
          int t0 = System.Environment.TickCount;
          udp.Send(Context.Network.Server, packet);
          Dorvetec.Terminal.Protocol.UdpPacket rx = udp.Receive();
          int t1 = System.Environment.TickCount;
          // TickCount counts milliseconds, so a reply 20 ms after sending shows "Ping: 20"; no
          // reply gives -1, shown as timeout.
          ping = (rx==null) ? -1 : (t1-t0);
        }
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        if (aps!=null) {
          // Each access point becomes one line, for example rssi -60 gives "-60dBm  " followed by
          // its SSID and the hyphenated MAC in parentheses.
          foreach (APInfo ap in aps) {
            text.Append(ap.rssi);
            text.Append("dBm  ");
            text.Append(ap.bssid);
            text.Append(" (");
            text.Append(ap.mac);
            text.Append(")\n");
	  }
        }
        lblAPs.Text = text.ToString();
        lblPing.Text = "Ping: "+((ping==-1)?"timeout":ping.ToString());
        PokazAP();
      }
    }
  }
}
