namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// A service that Services.Instantiate creates as a private instance with its own transaction,
	/// beside (or instead of) the registered one.
	/// </summary>
	public interface IInstantiableService : IService {
	}
}
