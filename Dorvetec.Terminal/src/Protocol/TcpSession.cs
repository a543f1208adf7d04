/*
 * Opens a TCP session by first trying a fixed address when discovery is on and then the hint. A
 * connection is accepted only when the server's first message is empty. Each request resends and
 * waits until a response arrives, then updates the shared delay statistics in Session.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Dorvetec.Terminal.Protocol
{
	public class TcpSession: Session, IDisposable
	{
		private TcpTransport transport;
		
		internal override Transport Transport {
			get { return transport; }
		}
		
		private TcpSession(IPAddress server, TcpClient tcp)
		{
			this.server = server;
			this.transport = new TcpTransport(tcp);
		}
		
		public override void Dispose() {
			transport.Dispose();
		}
		
		public static new TcpSession Create(IPAddress hint, int port, bool discover)
		{
			TcpSession session;

			if (discover) { //use 192.168.55.100 on calibration terminal
				IPAddress calb = IPAddress.Parse("192.168.55.100");
				session = TryConnect(calb, port);
				if (session != null) return session;
			}

			if (hint != null) {
				session = TryConnect(hint, port);
				if (session != null) return session;
			}
			
			return null;
		}
		
		private static TcpSession TryConnect(IPAddress address, int port) {
			TcpClient tcp = new TcpClient();
			tcp.NoDelay = true;
									
			// After 2000 ms the timer closes the client if it is still not connected, which makes
			// a hanging Connect throw. Once the client is connected, the callback leaves it alone.
			using (Timer connect_timeout = new Timer(new TimerCallback(ConnectTimeout), tcp, 2000, Timeout.Infinite)) {
				try {
					tcp.Connect(address, port);
					TcpTransport transport = new TcpTransport(tcp);
					
					//if challenge ok, we're set
					byte[] resp = transport.Receive();
					if (resp == null || resp.Length > 0) {
						tcp.Close();
						return null;
					}
						
					return new TcpSession(address, tcp);
				}
				catch (SocketException ) {
					tcp.Close();
					return null;
				}
			}
		}
		
		private static void ConnectTimeout(object state) {
			TcpClient tcp = state as TcpClient;
			if (tcp.Client != null) if (tcp.Client.Connected) return;
			tcp.LingerState = new LingerOption(false, 0); //do not linger till all data is acked
			tcp.Close();
		}
		
		public override byte[] Request(byte[] data) {
			int reqStart = Environment.TickCount;
			requests++;
			
			byte[] ret = null;
			// Repeats send and receive until Receive returns a non-null reply, with no limit on
			// attempts.
			while (ret == null) {
				Context.State = State.Network_req;
				transport.Send(data);
				Context.State = State.Network_resp;
				ret = transport.Receive();
				Context.State = State.Busy;
			}
			
			int reqEnd = Environment.TickCount;
			Session.lastReqDelay = (reqEnd - reqStart);
			// A moving average that weights the last delay by one fifth, in integer math: an
			// average of 100 and a last delay of 200 give 80 + 40 = 120.
			Session.avgReqDelay = Session.avgReqDelay * 4 / 5 + Session.lastReqDelay / 5;

			return ret;
		}
	}
}
