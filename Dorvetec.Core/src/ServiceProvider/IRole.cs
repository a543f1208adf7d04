/*
 * Role with a long ID, a settable name and its backing IRecord.
 */
namespace Dorvetec.ServiceProvider {
	public interface IRole {
		long ID { get; set; }
		IRecord Record { get; }
		string Name { get; set; }
	}
}
