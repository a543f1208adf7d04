/*
 * Logging service, marked Instanced, that creates ILogContext objects for a file, with a daily
 * flag, or for the console.
 */
using System;
using System.Diagnostics;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.Instanced), Transaction(TransactionModel.AutoReadOnly)]
	public interface ILog : IService {
		ILogContext FileLog(String file, bool daily);
		ILogContext ConsoleLog();
	}

	/// <summary>
	/// Every method returns an ILogContext, so level, timestamp and activation calls can chain. The
	/// context is disposable and exposes its TraceListener.
	/// </summary>
	public interface ILogContext : IDisposable {
		ILogContext ForLevel(TraceEventType level);
		ILogContext WithTimestamp();
		ILogContext Activate();
		ILogContext ActivateGlobal();
		TraceListener Listener { get; }
	}
}
