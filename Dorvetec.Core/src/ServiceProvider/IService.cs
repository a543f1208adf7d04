/*
 * Base service contract and the enums used in service attributes. Singleton and Required have
 * value 0, so they are each enum's default. A service exposes its Transaction and receives it with
 * configuration in InitializeService. PreLoad takes configuration only. A service can be released
 * and disposed, with an OnDispose event.
 */
using System;

namespace Dorvetec.ServiceProvider {
	public enum InstantiationModel {
		Singleton = 0, Instanced = 1, TransactionalSingleton = 2
	}
	public enum TransactionModel {
		Required = 0, AutoReadOnly = 1, AutoWritable = 2
	}
	public delegate void TransactionEventHandler(Transaction transaction);
	public interface IService : IDisposable {
		Transaction Transaction { get; }
		void InitializeService(Transaction transaction, IConfiguration configuration);
		void Release();
		void PreLoad(IConfiguration configuration);
		event DisposeEvent OnDispose;
	}
}
