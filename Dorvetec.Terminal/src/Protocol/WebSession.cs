using System;

namespace Dorvetec.Terminal.Protocol
{
	public class WebSession : Session, IDisposable
	{
		private WebTransport transport;

		internal override Transport Transport
		{
			get { return transport; }
		}

		private WebSession(Uri url)
		{
			transport = new WebTransport(url);
		}

		public override void Dispose()
		{
			transport.Dispose();
		}

		public static WebSession Create(string hint)
		{
			var session = new WebSession(new Uri(hint));
			try {
				session.Test();
				return session;
			} catch {
				session.Dispose();
				return null;
			}
		}

		internal void Test()
		{
			transport.Test();
		}

		public override byte[] Request(byte[] data)
		{
			var startTicks = Environment.TickCount;
			requests++;
			Context.State = State.Network_req;
			var response = transport.Request(data);
			Context.State = State.Busy;
			var endTicks = Environment.TickCount;
			lastReqDelay = endTicks - startTicks;
			avgReqDelay = avgReqDelay * 4/5 + lastReqDelay/5;
			return response;
		}
	}
}
