/*
 * Typed parameter storage. IParametersProvider.Get<T>, optionally global, returns an
 * IParameters<T> whose Get property exposes the T instance. Load and Save are separate explicit
 * calls. Both interfaces require T to be a class with a parameterless constructor.
 */
using System;

namespace Dorvetec.ServiceProvider {
	[Instantiation(InstantiationModel.Singleton), Transaction(TransactionModel.AutoReadOnly)]
	public interface IParametersProvider:IService  {
		IParameters<T> Get<T>()  where T : class, new();
		IParameters<T> Get<T>(Boolean global) where T : class, new();
	}
	[Instantiation(InstantiationModel.Singleton), Transaction(TransactionModel.AutoReadOnly)]
	public interface IParameters<T> : IService where T : class, new() {
		void Load();
		void Save();
		T Get { get; }
	}
}
