using Dorvetec.ServiceProvider;

namespace Dorvetec.RPC
	{
	/// <summary>
	/// Implements a custom RPC service. Client Dorvetec.Terminal application connects to this service using
	/// a custom communication protocol (via TCP or UDP).
	/// Standard usage for a server-end application is to create handler methods for all client methods that are required.
	/// </summary>
	public class SocketRPC: AbstractRPC
		{		
		IRequestQueue queue;
		UdpServer udp;
		TcpServer tcp;

		/// <summary>
		/// Overridden to choose the execution model; the default runs requests one by one on a
		/// single worker thread.
		/// </summary>
		internal virtual IRequestQueue CreateRequestQueue()
			{
			return new RequestQueue(HandlerWithTrace);
			}

		public override void InitializeService (Transaction tr, IConfiguration configuration)
			{
			base.InitializeService(tr, configuration);

			queue = CreateRequestQueue();

			// UDP and TCP listen on the same port number, 9455 by default; each is enabled unless
			// turned off.
			int port = configuration.GetInt("rpc-port", 9455);
			if(configuration.GetBool("rpc-udp", true))
				udp = new UdpServer(queue, port);
			if(configuration.GetBool("rpc-tcp", true))
				tcp = new TcpServer(queue, port);
			}		

		public override void Release ()
			{
			if(udp != null)
				udp.Dispose();
			if(tcp != null)
				tcp.Dispose();
			// The servers stop before the queue is disposed, so no request is enqueued into a
			// disposed queue.
			queue.Dispose();
			
			base.Release ();
			}
		}
	}
