/*
 * Runs a request/response exchange over UDP. A receive thread parses incoming packets, answers
 * beacons, acknowledges and enqueues requests, and records fragment acknowledgements. A resend
 * thread retransmits unacknowledged response fragments. Each client endpoint has at most one
 * tracked request in a dictionary that both threads lock. Responses are split into packets of at
 * most 1000 data bytes, which are resent until every fragment is acknowledged or 10 seconds pass
 * without ack or response activity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Dorvetec.Terminal.Protocol;
using Dorvetec.ServiceProvider;


namespace Dorvetec.RPC {
	/// <summary>
	/// シンプルなUDPによるSSCPの通信手続きを実装します
	/// </summary>
	class UdpServer : IDisposable {
		
		
		Thread resendThread;
		Thread networkThread;

		UdpClient udp;

		/// <summary>
		/// One tracked request per client endpoint, locked on the dictionary itself; only a request
		/// with a larger id replaces an entry.
		/// </summary>
		Dictionary<IPEndPoint, UdpRequest> lastRequest;

		bool aborting = false;

		/// <summary>
		/// Milliseconds allowed since the later of the response time and the last ack before
		/// ResendLoop drops a request.
		/// </summary>
		const int RESP_RESEND_MAX = 10000;
		/// <summary>
		/// Monitor object that lets HandleOneAck wake ResendLoop before its 100 ms wait ends.
		/// </summary>
		object resendSyncRoot = new object();

		IRequestQueue queue;

		public UdpServer(IRequestQueue queue, int port) {
			DorvetecTrace.RPC.TraceInformation("UDP\tStarting");
			this.queue = queue;
			udp = new UdpClient(port);
			lastRequest = new Dictionary<IPEndPoint, UdpRequest>();
			// Both threads are background threads, so they do not keep the process alive; all
			// fields are assigned before they start.
			resendThread = new Thread(ResendLoop);
			networkThread = new Thread(NetworkLoop);
			resendThread.IsBackground = true;
			networkThread.IsBackground = true;
			resendThread.Start();
			networkThread.Start();
			DorvetecTrace.RPC.TraceInformation("UDP\tStarted");
		}
		
		public void Dispose() {
			DorvetecTrace.RPC.TraceInformation("UDP\tStopping");
			aborting = true;
			// Closing the socket ends the blocking Receive in HandleOne, so the network thread can
			// see the flag and exit before Join.
			udp.Close();
			networkThread.Join();
			resendThread.Join();
			DorvetecTrace.RPC.TraceInformation("UDP\tStopped");
		}

		private void NetworkLoop() {
			while (!aborting){
				HandleOne();
			}
		}
		
		private void HandleOne() {
			IPEndPoint ipEndPoint = new IPEndPoint(0L, 0); ;
			byte[] bytes;
			try {
				bytes = udp.Receive(ref ipEndPoint);
			} catch (SocketException e) {
				// A reset from an earlier send to an unreachable client, or an interrupted receive
				// during shutdown, is skipped rather than ending the loop.
				if (e.SocketErrorCode == SocketError.ConnectionReset) return;
                if (e.SocketErrorCode == SocketError.Interrupted) return;
				throw e;
			}
			DorvetecTrace.RPC.TraceVerbose("UDP\tReceived\t" + ipEndPoint + "\t" + bytes.Length);

			UdpPacket packet = UdpPacket.FromBytes(bytes);
			if (packet == null) return;
			if (packet.Type == UdpPacketType.Beacon) HandleOneBeacon(ipEndPoint);
			if (packet.Type == UdpPacketType.Request) HandleOneRequest(ipEndPoint, packet.GetPayload());
            if (packet.Type == UdpPacketType.ResponseAck) HandleOneAck(ipEndPoint, packet.GetPayload());
		}

		internal void Send(IPEndPoint ip, UdpPacket p) {
			byte[] sendBytes = p.ToBytes();
			udp.Send(sendBytes, sendBytes.Length, ip);
			DorvetecTrace.RPC.TraceVerbose("UDP\tSent\t" + ip + "\t" + p.Type + "\t" + sendBytes.Length);
		}

		private void HandleOneBeacon(IPEndPoint ip) {
			UdpPacket p = new UdpPacket(UdpPacketType.Beacon);
			Send(ip, p);
		}

		private void HandleOneRequest(IPEndPoint ip, byte[] payload) {
			// The payload starts with an 8-byte request id; the remaining bytes are the request
			// data.
			if (payload == null || payload.Length < 8) return;
			long id = BitConverter.ToInt64(payload, 0);

			DorvetecTrace.RPC.TraceVerbose("UDP\tRequest\t" + ip + "\t" + id);

			UdpRequest lastReq = null;
			lock (lastRequest) {
				if (!lastRequest.TryGetValue(ip, out lastReq)) lastReq = null;
			}

			// A larger id than the tracked one starts a new request and replaces the old entry,
			// which stops resending of the old response. An equal id is only re-acknowledged, so a
			// lost ack does not enqueue the request twice. A smaller id is ignored.
			if (lastReq == null || lastReq.Id < id) {
				// A new request
				UdpRequest req = new UdpRequest(this);
				req.Client = ip;
				req.Id = id;
				req.RequestData = new byte[payload.Length - 8];
				req.RequestTime = DateTime.Now;
				Array.Copy(payload, 8, req.RequestData, 0, req.RequestData.Length);

				lock (lastRequest) {
					lastRequest[ip] = req;
				}
				queue.Enqueue(req);
				
				UdpPacket p = new UdpPacket(UdpPacketType.RequestAck);
				p.AppendPayload(BitConverter.GetBytes(id));
				Send(ip, p);
			} else if (lastReq != null && lastReq.Id == id) {
				// Restate it
				DorvetecTrace.RPC.TraceVerbose("UDP\tDupReq\t" + ip + "\t" + id);
				UdpPacket p = new UdpPacket(UdpPacketType.RequestAck);
				p.AppendPayload(BitConverter.GetBytes(id));
				Send(ip, p);
			}
		}

		private void HandleOneAck(IPEndPoint ip, byte[] payload) {
			// Ack layout is id (8 bytes), count (4), then count fragment indexes of 4 bytes each.
			// For a 20-byte payload, (20-12)/4 = 2, so a count above 2 is rejected.
			if (payload == null || payload.Length < 12) return;
			long id = BitConverter.ToInt64(payload, 0);
			int fragnum = BitConverter.ToInt32(payload, 8);
			if (fragnum < 0 || fragnum > (payload.Length - 12) / 4) return;
			
			DorvetecTrace.RPC.TraceVerbose("UDP\tAck\t" + ip + "\t" + id + "\t" + fragnum);

			lock (lastRequest) {
				if (lastRequest.ContainsKey(ip) && lastRequest[ip].Id == id) {
					UdpRequest req = lastRequest[ip];
					for (int i = 0; i < fragnum; i++) {
						int fnr = BitConverter.ToInt32(payload, 12 + i * 4);
						req.AckResponseFragment(fnr);
					}
					// Wakes ResendLoop early so newly acked requests are resent or removed without
					// waiting out the full 100 ms.
					lock (resendSyncRoot) {
						Monitor.Pulse(resendSyncRoot);
					}
				}
			}
		}

		private void ResendLoop() {
			while (!aborting) {
				lock (resendSyncRoot) {
					Monitor.Wait(resendSyncRoot, 100);
				}
				
				// Find what fragments need to be resent.
				lock (lastRequest){
					List<IPEndPoint> removeIp = new List<IPEndPoint>();

					foreach (IPEndPoint ip in lastRequest.Keys) {
						IPEndPoint ipClient = ip;
						UdpRequest req = lastRequest[ipClient];

						// FirstResponseSent means SendResponse has already been called once, so
						// only responses already in flight are retransmitted here.
						if (req.ResponseReady && req.FirstResponseSent) {
							// if the response has been sent, call SendResponse again to resend it
							DorvetecTrace.RPC.TraceVerbose("UDP\tResend\t" + ipClient + "\t" + req.Id);
							req.SendResponse();

							// The timeout counts from the later of the response time and the last
							// ack, so a client that keeps acking keeps the request alive.
							DateTime lastPacketTime = req.AckTime;
							if (lastPacketTime < req.ResponseTime) lastPacketTime = req.ResponseTime;
							if ((DateTime.Now - lastPacketTime).TotalMilliseconds > RESP_RESEND_MAX) {
								// remove the request...
								DorvetecTrace.RPC.TraceWarning("UDP\tTimeout\t" + ipClient + "\t" + req.Id);
								removeIp.Add(ipClient);
							}
						}

						// if the response has been acked, remove the request.
						if (req.ResponseAcked) removeIp.Add(ipClient);
					}

					// Removal is deferred because the dictionary cannot change while its Keys are
					// enumerated. An endpoint listed twice is harmless, since Remove on a missing
					// key returns false.
					foreach(IPEndPoint ip in removeIp) {
						IPEndPoint ipClient = ip;
						lastRequest.Remove(ipClient);
					}
				}
			}
		}

	}


	class UdpRequest : Request {

		DateTime requestTime;
		DateTime responseTime;
		DateTime ackTime;

		UdpServer server;

		UdpResponseFragment[] fragments;

		bool responseReady = false;
		bool responseAcked = false;
		bool firstResponseSent = false;

		public DateTime RequestTime {
			get { return requestTime; }
			set { requestTime = value; }
		}

		public DateTime ResponseTime {
			get { return responseTime; }
			set { responseTime = value; }
		}

		public DateTime AckTime {
			get { return ackTime; }
			set { ackTime = value; }
		}

		public bool ResponseReady {
			get { return responseReady; }
		}

		public bool ResponseAcked {
			get { return responseAcked; }
		}

		public bool FirstResponseSent {
			get { return firstResponseSent; }
		}

		public UdpRequest(UdpServer server) {
			this.server = server;
		}

		private void PrepareResponseFragments() {
			// Ceiling of length/1000. For 2500 bytes: 2499/1000+1 = 3 fragments, the last one
			// 2499%1000+1 = 500 bytes long. For 0 bytes: one fragment of length 0.
			int fragnum = (ResponseData.Length - 1) / 1000 + 1;
			DorvetecTrace.RPC.TraceVerbose("UDP\tPrepareResponse\t" + Id + "\t" + fragnum);
			UdpResponseFragment[] f = new UdpResponseFragment[fragnum];
			for (int i = 0; i < fragnum; i++) {
				
				int fraglen = (i==fragnum-1) ? ((ResponseData.Length - 1) % 1000 + 1) : 1000;
				byte[] fragdata = new byte[fraglen];
				Array.Copy(ResponseData, i * 1000, fragdata, 0, fraglen);
				
				// Fragment layout is id (8), fragment count (4), index (4), data length (4), then
				// the data.
				UdpPacket p = new UdpPacket(UdpPacketType.Response);
				p.AppendPayload(BitConverter.GetBytes(Id));
				p.AppendPayload(BitConverter.GetBytes(fragnum));
				p.AppendPayload(BitConverter.GetBytes(i));
				p.AppendPayload(BitConverter.GetBytes(fragdata.Length));
				p.AppendPayload(fragdata);
				
				UdpResponseFragment frag = new UdpResponseFragment(p);
				f[i] = frag;
			}
			fragments = f;
			
			responseTime = DateTime.Now;
			
			responseReady = true;
		}

		public void AckResponseFragment(int fnr) {
			// Shares the lock that guards fragment creation in SendResponse. Acks that arrive
			// before fragments exist, or with an out-of-range index, are dropped.
			lock (this) {
				if (fragments != null && fnr >= 0 && fnr < fragments.Length) fragments[fnr].Acked = true;
			}
			ackTime = DateTime.Now;
		}

		internal override void SendResponse() {
			lock (this) {
				if (fragments == null) PrepareResponseFragments();
			}

			if (responseReady) {
				bool allacked = true;
                int sentResp = 0;
				// Sends only unacked fragments. When none remain, nothing is sent and
				// ResponseAcked becomes true.
				foreach (UdpResponseFragment f in fragments) {
					if (!f.Acked) {
						allacked = false;
                        sentResp++;
						server.Send(Client, f.Packet);
					}
				}
                DorvetecTrace.RPC.TraceVerbose("UDP\tSendResponse\t" + sentResp + "\t" + fragments.Length);
				responseAcked = allacked;
			}
			firstResponseSent = true;

		}
		

	}

	class UdpResponseFragment {
		UdpPacket packet;
		bool acked;
		
		public UdpPacket Packet {
			get { return packet; }
		}

		public bool Acked {
			get { return acked; }
			set { acked = value; }
		}

		public UdpResponseFragment(UdpPacket packet) {
			this.packet = packet;
			acked = false;
		}
	}
}
