/*
 * String key/value settings service, marked AutoWritable and Singleton, accessed through one
 * indexer.
 */
namespace Dorvetec.ServiceProvider {
	[Transaction(TransactionModel.AutoWritable)]
	[Instantiation(InstantiationModel.Singleton)]
	public interface ISettings : IService {
		string this[string key] { get; set; }
	}
}
