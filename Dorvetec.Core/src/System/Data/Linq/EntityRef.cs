/*
 * Holds a reference to a record of type T that may stay unresolved until it is read. Assigning a
 * stub record keeps only its ID and parent record. The first read of Entity then resolves the
 * record through the parent's transaction, and every assignment raises ValueChanged.
 */
using System.Linq.Expressions;
using Dorvetec.ServiceProvider;

namespace System.Data.Linq {
	/// <summary>Implementacja stuba dla obiektów typu EntityRef</summary>
	[Serializable]
	public struct EntityRef<T> where T : IRecord {
		private T entity;    						/**< Obiekt typu T	*/
		private bool loaded;  						/**< Typu bool.		*/
		private long id;     						/**< Identyfikator obiektu	*/
		private IRecord parent;						/**< Rekord nadrzędny	*/
		private bool hasValueOrLoaded;				/**< Typu bool.		*/

		/// <summary>Zdarzenie wywoływane po zmianie wartości</summary>
		public event Dorvetec.ServiceProvider.EmptyDelegate ValueChanged;


		/// <summary>Obiekt typu T</summary>
		public T Entity {
			get {
				// Resolution happens once. loaded is set even when id is not positive and nothing
				// is fetched, so that read returns the previous entity and later reads do not
				// retry.
				if (!loaded && parent != null) {
					Transaction trans = parent.Transaction;
					if (trans == null || trans.Finished) {
						if (id > 0)
							entity = ServicesHelper.MakeID<T>(id);
					} else {
						// With a live transaction, the record is fetched by id through that
						// transaction's persistence service.
						IPersistence ps = trans.Get<IPersistence>();
						entity = ps.GetById<T>(id);
					}
					loaded = true;
				}
				return entity;
			}

			set {
				// The cast requires value to be null or a RecordBase; any other T throws
				// InvalidCastException.
				RecordBase v = (RecordBase)(object)value;
				if (v != null && v.IsStub) {
					this.id = v.ID;
					this.parent = v.ParentRecord;
					loaded = false;
				} else {
					this.entity = value;
					loaded = true;
				}
				this.ValueChanged?.Invoke();
				return;
			}
		}

		public bool HasLoadedOrAssignedValue { get { return this.hasValueOrLoaded; } set { this.hasValueOrLoaded = value; } }
	}
}
