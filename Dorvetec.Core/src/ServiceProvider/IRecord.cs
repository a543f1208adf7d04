/*
 * Persistent row with a long ID, its Transaction, cloning, formatting and a named indexer.
 * Lifecycle hooks come in pairs: Boolean OnCreate, OnLoad, OnSave and OnDelete, and void
 * OnCreated, OnLoaded, OnSaved and OnDeleted. Each hook takes the persistence service; OnModifying
 * takes nothing.
 */
namespace Dorvetec.ServiceProvider {
	public interface IRecord : IRow, System.ICloneable, System.IFormattable {
		long ID { get; set; }
		Transaction Transaction { get;  set; }

		object this[string name] { get; set; }
		void Load(IPersistence p, IRow row);
		bool OnCreate(IPersistence p);
		void OnCreated(IPersistence p);
		bool OnLoad(IPersistence p, IRow row);
		void OnLoaded(IPersistence p, IRow row);
		bool OnSave(IPersistence p);
		void OnSaved(IPersistence p);
		bool OnDelete(IPersistence p);
		void OnDeleted(IPersistence p);
		void OnModifying();
	}
}
