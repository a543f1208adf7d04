/*
 * Terminal service, marked Singleton, started on a port and stopped. Handler types are registered
 * with Register<T>; the new() constraint lets the service construct them.
 */
using System;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.Singleton), Transaction(TransactionModel.AutoReadOnly)]
	public interface ITerminal : IService {
		void Start(int port);
		void Stop();
		void Register<T>() where T : ITerminalHandler, new();
	}

	/// <summary>
	/// Handlers carry a Transaction and get Initialize, then PreRequest and PostRequest hooks.
	/// </summary>
	public interface ITerminalHandler : IDisposable {
		Transaction Transaction { get; set; }
		void Initialize();
		void PreRequest();
		void PostRequest();
	}
}
