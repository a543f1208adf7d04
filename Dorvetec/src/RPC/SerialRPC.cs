/*
 * Serves RPC over a serial port. After base initialization, it creates a request queue that
 * dispatches to HandlerWithTrace, then starts a SerialServer on the configured port.
 */
using System.IO.Ports;
using Dorvetec.ServiceProvider;

namespace Dorvetec.RPC {
	/// <summary>
	/// Moduł RPC obsługi portu szeregowego.
	/// </summary>
	public class SerialRPC : AbstractRPC, IRPC {
		IRequestQueue queue;
		SerialServer server;

		internal virtual IRequestQueue CreateRequestQueue() {
			return new RequestQueue(new RequestDelegate(HandlerWithTrace));
		}

		public override void InitializeService(Transaction tr, IConfiguration configuration) {
			base.InitializeService(tr, configuration);

			// Utwórz kolejkę zleceń 
			this.queue = CreateRequestQueue();

			// Uruchom obsługę portu
			string rpcPort = configuration.GetString("rpc-port", "");
			// Short values are taken as a port number: "3" becomes "COM3", and an empty setting
			// becomes "COM".
			if (rpcPort.Length < 4)
				rpcPort = "COM" + rpcPort;
			this.server = new SerialServer(this.queue, rpcPort);
		}

		/// <summary>
		/// The server thread is stopped before the queue it feeds is disposed.
		/// </summary>
		public override void Release() {
			if (this.server != null)
				this.server.Dispose();
			this.queue.Dispose();

			base.Release();
		}
	}
}
