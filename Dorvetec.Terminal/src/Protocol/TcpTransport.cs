using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Dorvetec.Terminal.Protocol
{
	internal class TcpTransport : Transport
	{
		private TcpClient tcp;
		private IPEndPoint ip;

		public override bool IsActive
		{
			get { return tcp != null && tcp.Client.Connected; }
		}

		public TcpTransport(TcpClient tcp)
		{
			this.tcp = tcp;
			ip = (IPEndPoint)tcp.Client.RemoteEndPoint;
		}

		public override void Dispose()
		{
			if (tcp != null)
				tcp.Close();
		}

		public void Send(byte[] request)
		{
			var notSent = true;
			while (notSent)
			{
				try {
					if (!IsActive) {
						tcp = new TcpClient();
						tcp.Connect(ip);
						var powitanie = Receive();
						if (powitanie == null || powitanie.Length != 0) {
							tcp.Close();
							tcp = null;
							continue;
						}
						Context.State = State.Network_req;
					}
					var lenbytes = BitConverter.GetBytes(request.Length);
					tcp.GetStream().Write(lenbytes, 0, 4);
					tcp.GetStream().Write(request, 0, request.Length);
					tcp.GetStream().Flush();
					notSent = false;
				} catch (SocketException ex) {
					Context.Log(ex);
					Context.State = State.Network_req;
					Thread.Sleep(1000);
					Context.State = State.Network_disc_tcp;
					tcp.Close();
					tcp = null;
					if (Context.Network.ForceConnect)
						WebTransport.ForceConnect();
				} catch (IOException ex) {
					Context.Log(ex);
					Context.State = State.Network_req;
					Thread.Sleep(1000);
					Context.State = State.Network_disc_tcp;
					tcp.Close();
					tcp = null;
					if (Context.Network.ForceConnect)
						WebTransport.ForceConnect();
				}
			} // end while
		}

		private byte[] ReadExact(NetworkStream stream, int len)
		{
			var bytes = new byte[len];
			var siz = 0;
			while (siz < len) {
				try {
					var n = stream.Read(bytes, siz, len - siz);
					if (n == 0)
					{
						Dispose();
						return null;
					}
					siz += n;
				} catch (IOException) {
					Dispose();
					return null;
				} catch (SocketException) {
					Dispose();
					return null;
				}
			}
			return bytes;
		}

		public byte[] Receive()
		{
			var lenbytes = ReadExact(tcp.GetStream(), 4);
			if (lenbytes == null)
				return null;
			var len = BitConverter.ToInt32(lenbytes, 0);
			if (len < 0 || len > 1000000)
			{
				Dispose();
				return null;
			}
			var respbytes = ReadExact(tcp.GetStream(), len);
			return respbytes;
		}
	}
}
