/*
 * Wraps one UDP socket bound to a client port. It sends packets to a given address on a fixed
 * server port and polls for replies or beacons. If socket setup fails, the client is dropped and
 * IsActive stays false, so every later send and receive returns at once. Socket errors during send
 * and receive are swallowed, so a caller sees them only as a missing (null) reply.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Net;

namespace Dorvetec.Terminal.Protocol
{
	internal class UdpTransport : Transport
	{
		UdpClient udp;
		int serverPort;

		public override bool IsActive
		{
			get { return udp != null; }
		}

		public UdpTransport(bool broadcast, int clientPort, int serverPort)
		{
			try
			{
				this.serverPort = serverPort;
				udp = new UdpClient(clientPort);
				if (broadcast)
				{
					udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
				}
				udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 32768);
				udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, 32768);
			}
			catch (SocketException)
			{
				// A partly set-up client is closed and cleared, so IsActive reports false.
				if (udp != null) udp.Close();
				udp = null;
			}
		}

		public void Send(IPAddress server, UdpPacket packet)
		{
			Send(server, packet.ToBytes());
		}

		private void Send(IPAddress address, byte[] request) {
			if (!IsActive) return;
			try
			{
				udp.Send(request, request.Length, new IPEndPoint(address, serverPort));
			}
			catch(SocketException)
			{
				// eat exceptions
			}
		}

		public UdpPacket Receive()
		{
			if (!IsActive) return null;
			int time = Environment.TickCount;
			// Polls for about 100 ms, sleeping 10 ms between checks. Data that FromBytes turns
			// into null is dropped, and the wait goes on.
			while (Environment.TickCount - time < 100)
			{
				if (udp.Client.Available > 0)
				{
					IPEndPoint ep = new IPEndPoint(IPAddress.None, 0);
					try
					{
						byte[] rep = udp.Receive(ref ep);
						UdpPacket res = UdpPacket.FromBytes(rep);
						if (res != null) return res;
					}
					catch(SocketException)
					{
						// eat
					}
				}
				Thread.Sleep(10);
			}
			return null;
		}

		public IPAddress ReceiveBeacon()
		{
			if (!IsActive) return null;
			int time = Environment.TickCount;
			while (Environment.TickCount - time < 5000)
			{
				try
				{
					if (udp.Client.Available > 0)
					{
						IPEndPoint ep = new IPEndPoint(IPAddress.Any, Consts.CLIENT_PORT);
						byte[] rep = udp.Receive(ref ep);
						UdpPacket res = UdpPacket.FromBytes(rep);
						// Only a Beacon packet ends the wait, and the result is its sender's
						// address. Any other datagram is read and discarded until 5 seconds have
						// passed.
						if (res != null && res.Type == UdpPacketType.Beacon ) return ep.Address;
					}
				}
				catch (SocketException)
				{
					// eat
				}
				Thread.Sleep(10);
			}
			return null;
		}

		public override void Dispose()
		{
			if (udp != null) udp.Close();
		}
	}
}
