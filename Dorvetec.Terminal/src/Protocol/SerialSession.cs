using System;
using System.IO.Ports;

namespace Dorvetec.Terminal.Protocol
{
	public class SerialSession : Session, IDisposable
	{
		private SerialTransport transport;

		internal override Transport Transport
		{
			get { return transport; }
		}

		private SerialSession(string portName)
		{
			server = System.Net.IPAddress.Loopback;
			transport = new SerialTransport(portName);
		}

		public override void Dispose()
		{
			transport.Dispose();
		}

		public static SerialSession Create(string portName)
		{
			var session = new SerialSession(portName);
			session.Request(new byte[0]);
			return session;
		}

		public override byte[] Request(byte[] data)
		{
			var startTicks = Environment.TickCount;
			requests++;
			var response = transport.Request(data);
			Context.State = State.Busy;
			var endTicks = Environment.TickCount;
			lastReqDelay = endTicks - startTicks;
			avgReqDelay = avgReqDelay * 4/5 + lastReqDelay/5;
			return response;
		}
	}
}
