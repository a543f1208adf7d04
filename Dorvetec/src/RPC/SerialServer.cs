/*
 * Runs a background thread that reads framed requests from a serial port. Each frame is a fixed
 * header, a 4-byte length and the payload. The thread echoes the header back and queues the
 * request, and SerialRequest writes the length and response later. Any exception disposes the
 * port, waits a second and reopens it. Dispose sets the aborting flag, disposes the port and joins
 * the thread.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Dorvetec.ServiceProvider;
using System.Net;

namespace Dorvetec.RPC {
	internal class SerialServer : IDisposable {
		/// <summary>
		/// Written back ahead of every response.
		/// </summary>
		static readonly byte[] HEADER = new byte[] { 0x84, 0x24, 0x15, 0xF0, 0x10, 0x8C, 0x33, 0x00 };

		Thread serialThread;
		SerialPort port;

		bool aborting;
		IRequestQueue queue;

		string portName;

		public SerialServer(IRequestQueue queue, string portName) {
			DorvetecTrace.RPC.TraceInformation("COM\tStarting");
			this.queue = queue;
			this.portName = portName;

			this.serialThread = new Thread(new ThreadStart(this.SerialLoop));
			this.serialThread.IsBackground = true;
			this.serialThread.Start();

			DorvetecTrace.RPC.TraceInformation("COM\tStarted");
		}

		public void Dispose() {
			DorvetecTrace.RPC.TraceInformation("COM\tStopping");
			this.aborting = true;
			this.port.Dispose();
			serialThread.Join();
			DorvetecTrace.RPC.TraceInformation("COM\tStopped");
		}

		void SerialLoop() {
			while (!this.aborting) {
				try {
					// Bind to port
					this.port = new SerialPort(this.portName, 9600, Parity.None, 8, StopBits.One);
					this.port.Handshake = Handshake.None;
					port.Open();
					this.port.DiscardInBuffer();
					this.port.DiscardOutBuffer();

					// Read
					while (!this.aborting) {
						// waits a second at a time, so that Dispose ends the loop also where closing the port does not wake a blocked read (Mono)
						this.port.ReadTimeout = 1000;
						int c = 0;
						// A mismatching byte or a one-second timeout restarts the header search,
						// and the mismatching byte itself is consumed.
						while (c < HEADER.Length) {
							int rd;
							try { rd = this.port.ReadByte(); } catch (TimeoutException) { break; }
							if (HEADER[c] != rd)
								break;
							c++;
							this.port.ReadTimeout = 1000;
						}

						if (c != HEADER.Length)
							continue;

						byte[] msglen = new byte[4];
						c = 0;
						while (c < msglen.Length) {
							// A read timeout here throws to the outer catch, which reopens the
							// port.
							int r = this.port.Read(msglen, c, msglen.Length - c);
							if (r == 0)
								break;
							c += r;
						}

						if (c != msglen.Length)
							continue;

						int len = BitConverter.ToInt32(msglen, 0);
						// Lengths outside 0..1000000 drop the frame without a reply.
						if (len < 0 || len > 1000000)
							continue;

						this.port.ReadTimeout = 10000;

						byte[] data = new byte[len];
						c = 0;
						while (c < data.Length) {
							int r = this.port.Read(data, c, data.Length - c);
							if (r == 0)
								break;
							c += r;
						}

						if (c != data.Length)
							continue;

						this.port.Write(HEADER, 0, HEADER.Length);
						// A zero-length payload is answered directly with the header and four zero
						// bytes, and nothing is queued.
						if (len == 0) {
							this.port.Write(new byte[4], 0, 4);
							continue;
						}

						SerialRequest request = new SerialRequest(port);
						request.RequestData = data;
						// A serial peer has no network address, so loopback port 0 stands in as
						// the client in trace lines.
						request.Client = new IPEndPoint(IPAddress.Loopback, 0);

						this.queue.Enqueue(request);
					}
				} catch {
					try {
						if(this.port != null)
							this.port.Dispose();
					} catch {}
					Thread.Sleep(1000);
				}
			}
		}
	}
}
