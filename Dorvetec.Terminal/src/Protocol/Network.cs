/*
 * Chooses and keeps a protocol session to the server. ParseHint turns a connection string into
 * transport flags, a port, a URL and an address hint. The internal Session getter uses these to
 * create a session lazily, replacing one that has gone inactive. Context.State shows which
 * discovery or request phase is running.
 */
using System;
using System.Net;
using System.Threading;


namespace Dorvetec.Terminal.Protocol
{
	public class Network
	{
		private IPAddress hint;
		private bool offline;
		
		private Protocol.Session session;
		
		public bool SkipUDP { get; set; }
		public bool SkipTCP { get; set; }
		public bool SkipCOM { get; set; }
		public bool ForceIP { get; set; }
		public bool ForceConnect { get; set; }
		public int ServerPort { get; set; }
		
		private string url;
		
		public string URL {
			get { return url; }
		}
		
		public IPAddress Server { 
			get { 
				if (session == null) return IPAddress.None;
				return session.Server; 
			}
		}
		
		public bool Offline { 
			set { offline = value; }
			get { return offline; }
		}
	
		public IPAddress Hint {
			set { hint = value; }
			get { return hint; }
		}
	
		public Network() {
			ServerPort = Consts.SERVER_PORT;
			SkipCOM = true;
		}
		
		internal Protocol.Session Session {
			get {
				
				// Rebuilds when there is no session or it went inactive, disposing the old one
				// first. While Offline is set, no attempt is made and the getter returns null.
				if (session == null || session.IsActive == false) {
					bool next_is_udp = true;
					
					if (session != null) session.Dispose();						
					session = null;
					while (session == null && ! offline) {

						if (ForceConnect) {
							WebTransport.ForceConnect();
						}
						
						if (next_is_udp) {
							if (! SkipUDP) {
				                Context.State = State.Network_disc;
								session = Protocol.UdpSession.Create(hint, ServerPort, ! ForceIP);
							} 
						}
						
						else {
							if (! SkipTCP) {
				                Context.State = State.Network_disc_tcp;
								session = Protocol.TcpSession.Create(hint, ServerPort, ! ForceIP);
							}
						}
						
						if (URL != null) {
				            Context.State = State.Network_disc;
							session = Protocol.WebSession.Create(URL);
						} 
						
						if (! SkipCOM) {
				            Context.State = State.Network_disc;
							session = Protocol.SerialSession.Create("COM" + ServerPort);
						}
						
						// Each failed round waits 100 ms and switches between the UDP and TCP
						// attempts. With both skipped and no URL or serial port, it keeps retrying
						// until Offline is set.
						if (session == null) {
							Thread.Sleep(100);
							next_is_udp = ! next_is_udp;
						}
					}
                    Context.State = State.Busy;
				}
				
				return session;
			}
		}
		
		public void ParseHint(string hint) {
			
			if (hint == null) return;
			
			hint = hint.ToLower();

			SkipTCP = false;
			SkipUDP = false;
			SkipCOM = true;
			ForceIP = false;
			
			if (hint.StartsWith("http")) {
				url = hint;
				SkipTCP = true;
				SkipUDP = true;
				
				return;
			}
			
			if (hint.IndexOf("!") == 0) {
				this.ForceIP = true;
				hint = hint.Substring(1);
			}

			if (hint.IndexOf("@") == 0)
			{
				this.ForceConnect = true;
				hint = hint.Substring(1);
			}

			if (hint.IndexOf("udp:") == 0) {
				SkipTCP = true;
				hint = hint.Substring(4);
			} else if (hint.IndexOf("tcp:") == 0) {
				SkipUDP = true;
				hint = hint.Substring(4);
			} else if (hint.IndexOf("com") == 0 && hint.IndexOf(":") != -1) {
				SkipTCP = true;
				SkipUDP = true;
				SkipCOM = false;
                // For "com3:", the digits between "com" and the colon become ServerPort 3, which
                // the getter turns into "COM3".
                string portNo = hint.Substring(3, hint.IndexOf(":") - 3);
                ServerPort = int.Parse(portNo);
				return;
			}
			
			if (hint.IndexOf(":") < 0) {
				ServerPort = Consts.SERVER_PORT;
			} else {
				// If the port is not a number, ServerPort and the hint string, colon included,
				// stay as they were.
				try {
                    string portNo = hint.Substring(hint.IndexOf(":") + 1);
                    ServerPort = int.Parse(portNo);
					hint = hint.Substring(0, hint.IndexOf(":"));
				} catch {
					
				}
			}
			
			try {
				Hint = IPAddress.Parse(hint);
				return;
			} catch {
			}
			
			try {
				// Falls back to DNS and takes the first address; if both lookups fail, Hint keeps
				// its earlier value.
				IPHostEntry entry = Dns.GetHostEntry(hint);
				Hint = entry.AddressList[0];
				return;
				
			} catch {
			}
		}
	}
}
