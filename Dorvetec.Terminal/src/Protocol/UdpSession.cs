/*
 * Runs request/response over UDP with its own reliability layer. Create broadcasts beacons to find
 * a server, then binds a session to the chosen client port. Request numbers each call and resends
 * the request until it is acknowledged. It collects the response as numbered fragments,
 * acknowledging the fragments seen in each round until every fragment is present, then joins them
 * in order.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;

namespace Dorvetec.Terminal.Protocol
{
	public class UdpSession: Session, IDisposable
	{
		private UdpTransport transport;
		private long reqNr;
		private byte[][] fragments;
		private bool requestAcked;
		private int reqSentTicks;
		internal override Transport Transport {
			get { return transport; }
		}
		
		private UdpSession(IPAddress server, int clientPort, int serverPort)
		{
			this.server = server;
			transport = new UdpTransport(false, clientPort, serverPort);
		}		
		
		public override void Dispose() {
			transport.Dispose();
		}
        public static new UdpSession Create(IPAddress hint, int serverPort)
        {
			return Create(hint, serverPort, true);
        }

        public static new UdpSession Create(IPAddress hint, int serverPort, bool discover)
        {
			// Random.Next excludes its upper bound, so the client port falls between 9456 and
			// 9555.
			return Create(hint, new Random().Next(9456, 9556), serverPort, discover);
        }

        public static UdpSession Create(IPAddress hint, int clientPort, int serverPort, bool discover)
        { 			
			UdpPacket beacon = new UdpPacket(UdpPacketType.Beacon);
			UdpTransport tmpTransport = new UdpTransport(discover, clientPort, serverPort);

			if (discover) { // only on desktop, does not work on WinCE
				tmpTransport.Send(IPAddress.Loopback, beacon); //local workaround
				
				tmpTransport.Send(IPAddress.Broadcast, beacon); //IPAddress.Broadcast = 255.255.255.255
				
				tmpTransport.Send(IPAddress.Parse("192.168.55.100"), beacon);// on CALB terminal
			}
			
			if (hint != null) tmpTransport.Send(hint, beacon);

			if (discover) {
				try {
					String host = Dns.GetHostName();
					IPHostEntry hostEntry = Dns.GetHostEntry(host);
					if (hostEntry != null) {
						IPAddress[] hosts = hostEntry.AddressList;
					
						foreach (IPAddress host_addr in hosts) {
							byte[] bytes_calc = host_addr.GetAddressBytes();
					
							for (int i = 3; i > 0; i--) { //limitation to subnet
						
								bytes_calc[i] = 255;
								tmpTransport.Send(new IPAddress(bytes_calc), beacon);
								
							}
						}
					}
				} catch (Exception ) {
				}
			}
			
			IPAddress server = tmpTransport.ReceiveBeacon();
			
			// Disposed before the session opens its own transport on the same client port.
			tmpTransport.Dispose();  // release port			
			
			if (server == null) return null;
			UdpSession sess = new UdpSession(server, clientPort, serverPort);
			
			// Makes up to five rebuilds, one second apart; the last session is returned even if it
			// never became active.
			for (int i = 0; i < 5; i ++) {
				if (sess.IsActive) break;
				sess.Dispose();
				Thread.Sleep(1000);
				sess = new UdpSession(server, clientPort, serverPort);
			}
			return sess;
        }
		
		public override byte[] Request(byte[] data) {
			
			int reqStart = Environment.TickCount;
			
            Session.progress = 0;
            Context.State = State.Network_req;
			
			reqNr ++;
			requests ++;
			
			fragments = null;
			requestAcked = false;
			
			UdpPacket req = new UdpPacket(UdpPacketType.Request);
			// Request layout: an eight-byte request number followed by the caller's data.
			req.AppendPayload(BitConverter.GetBytes(reqNr));
			req.AppendPayload(data);
			transport.Send(server, req);
			
			reqSentTicks = Environment.TickCount;
			
			bool done = false;
			bool first = true;
			while (! done) {
				
				// Resends every 100 ms until a RequestAck or a matching Response arrives. The
				// first resend is not counted in resents; later ones are.
				if (! requestAcked && Environment.TickCount - reqSentTicks > 100) {
					transport.Send(server, req);
					reqSentTicks = Environment.TickCount;
					if (first) first = false; else resents ++; //not the first message
				}
				
				List<int> received = new List<int>();
				// Budget for one round: each fragment costs 1 and each empty or unrelated wait
				// costs 20. Three empty waits end the round (50, 30, 10, -10), and so do 50
				// fragments.
				int cnt = 50;
				while (true) {
					int f = WaitForPacket();
					
					if (f < 0) {
						cnt -= 20;
					} else {
						cnt --;
						received.Add(f);
					}
					
					if (fragments != null) {
						int l = 0;
						done = true;
						for (int i = 0; i < fragments.Length; i ++) if (fragments[i] == null) done = false; else l ++;
						// Percent of fragments held, rounded down: 3 of 8 gives 37.
						progress = 100 * l / fragments.Length;
					}
					
					if (cnt <= 0) break;
					if (done) break;
				}

				UdpPacket ack = new UdpPacket(UdpPacketType.ResponseAck);
				ack.AppendPayload(BitConverter.GetBytes(reqNr));
				
				ack.AppendPayload(BitConverter.GetBytes(received.Count));
				// Lists only the fragments received in this round, after the request number and
				// their count.
				foreach(int frag in received) { //intelligent ACK
					int i = frag;
					ack.AppendPayload(BitConverter.GetBytes(i));
				}
				
				transport.Send(server, ack);
			}
			
			int total_len = 0;
			foreach (byte[] frag in fragments) total_len += frag.Length;
			byte[] ret = new byte[total_len];
			
			int pos = 0;
			foreach (byte[] frag in fragments) {
				System.Array.Copy(frag, 0, ret, pos, frag.Length);
				pos += frag.Length;
			}
			
            Context.State = State.Busy;
			int reqEnd = Environment.TickCount;
			Session.lastReqDelay = (reqEnd - reqStart);
			Session.avgReqDelay = Session.avgReqDelay * 4 / 5 + Session.lastReqDelay / 5; 
			
			return ret;
		}
		
		private int WaitForPacket() {
			UdpPacket frag_pkt = transport.Receive();
			if (frag_pkt == null) return -1;
			
			if (frag_pkt.Type == UdpPacketType.RequestAck) {
                Context.State = State.Network_resp;
				byte[] data = frag_pkt.GetPayload();
				Int64 n = BitConverter.ToInt64(data, 0);
				if (n == reqNr) requestAcked = true;
				
			} else if (frag_pkt.Type == UdpPacketType.Response) {
				byte[] data = frag_pkt.GetPayload();
				Int64 n = BitConverter.ToInt64(data, 0);
				// Response layout: request number at 0, fragment count at 8, fragment number at
				// 12, fragment length at 16, and fragment bytes from 20.
				int fragCount = BitConverter.ToInt32(data, 8);
				int fragNr = BitConverter.ToInt32(data, 12);
				int fragLen = BitConverter.ToInt32(data, 16);

				if (n == reqNr) {
					
					requestAcked = true;
					// The fragment table is sized by the count in the first matching response for
					// this request.
					if (fragments == null) fragments = new byte[fragCount][];
					
					if (fragNr < fragments.Length) {
						fragments[fragNr] = new byte[fragLen];
						Array.Copy(data, 20, fragments[fragNr], 0, fragLen);
					}
					return fragNr;
				}
			}
			
			// Returning -1 for unrelated packets charges them to the round budget like a timeout.
			return -1;
		}			
	}
}
