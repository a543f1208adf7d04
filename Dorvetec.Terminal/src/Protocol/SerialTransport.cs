using System;
using System.IO.Ports;
using System.Threading;

namespace Dorvetec.Terminal.Protocol
{
	internal class SerialTransport : Transport
	{
		private string portName;
		private SerialPort port;

		static readonly byte[] HEADER = new byte[]{ 0x84, 0x24, 0x15, 0xF0, 0x10, 0x8C, 0x33, 0x00 };

		public override bool IsActive
		{
			get { return port != null && port.IsOpen; }
		}

		public SerialTransport(string portName)
		{
			this.portName = portName;
		}

		public override void Dispose()
		{
			if (port != null)
				port.Dispose();
			port = null;
		}

		/// <summary>
		/// process an RPC request
		/// <remarks>
		/// The output response should never be null! If an error occurs,
		/// then the method will keep trying until it succeeds.
		/// </remarks>
		/// </summary>
		/// <param name="data">request data</param>
		/// <returns>response data</returns>
		public byte[] Request(byte[] data)
		{
			byte[] response;
			while (true) 
			{
				try {
					Context.State = State.Network_req;
					if (!IsActive) {
						port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One);
						port.Handshake = Handshake.None;
						port.Open();
						port.DiscardInBuffer();
						port.DiscardOutBuffer();
					}
					port.Write(HEADER, 0, HEADER.Length);
					port.Write(BitConverter.GetBytes(data.Length), 0, 4);
					port.Write(data, 0, data.Length);
					port.ReadTimeout = 1000;
					for (var i = 0; i < HEADER.Length; i++)
						if (port.ReadByte() != HEADER[i])
							throw new InvalidOperationException("Unexpected response header");
					Context.State = State.Network_resp;
					port.ReadTimeout = 30000;
					response = new byte[4];
					var k = 0;
					while (k < response.Length) {
						var l = port.Read(response, k, response.Length - k);
						if (l == 0) 
							break;
						k += l;
					}
					if (k != response.Length)
						continue;
					var len = BitConverter.ToInt32(response, 0);
					if (len < 0 || len > 1000000)
						continue;
					response = new byte[len];
					k = 0;
					while (k < response.Length) {
						var l = port.Read(response, k, response.Length - k);
						if (l == 0) 
							break;
						k += l;
					}
					if (k != response.Length)
						continue;
				} catch (Exception ex) {
					Context.Log(ex);
					Context.State = State.Network_req;
					Thread.Sleep(1000);
					Context.State = State.Network_disc_tcp;
					Dispose();
					continue;
				}
				break;
			}
			return response;
		}
	}
}
