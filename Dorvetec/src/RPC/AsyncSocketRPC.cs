namespace Dorvetec.RPC
	{
	/// <summary>
	/// SocketRPC implementation that uses the thread pool for executing requests.
	/// </summary>
	public class AsyncSocketRPC: SocketRPC
		{
		/// <summary>
		/// Each request runs on a thread-pool thread, so handlers may run concurrently.
		/// </summary>
		internal override IRequestQueue CreateRequestQueue ()
			{
			return new AsyncRequestQueue(HandlerWithTrace);			
			}
		}
	}
