/*
 * RPC service, marked Singleton, holding a script Assembly, a log context and handler types added
 * through AddHandler<T>.
 */
using System.Reflection;
using System.Net;
using System;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.Singleton)]
	public interface IRPC : IService {
		Assembly Script { get; set; }
		void AddHandler<T>() where T:IRPCHandler;
		ILogContext LogContext { get; set; }
	}

	/// <summary>
	/// Handlers are disposable and get Prepare with the client endpoint, then Cleanup.
	/// HandleException returns an Exception, the same one or another.
	/// </summary>
	public interface IRPCHandler : IDisposable {
		void Prepare(IPEndPoint client);
		void Cleanup();
		Exception HandleException(Exception exc);
	}

	/// <summary>
	/// Adds hooks before and after a method call. Both see the client, the method name and the
	/// arguments; PostInvoke also gets the result.
	/// </summary>
	public interface IRPCInvokeHandler : IRPCHandler {
		void PreInvoke(IPEndPoint client, String method, Object[] args);
		void PostInvoke(IPEndPoint client, String method, Object[] args, Object result);
	}
}
