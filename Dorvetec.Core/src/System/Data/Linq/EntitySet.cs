using System.Linq.Expressions;
using Dorvetec.ServiceProvider;
using System.Collections.Generic;
using System.Linq;

namespace System.Data.Linq {
	[Serializable]
	public class EntitySetBase {
		/// <summary>
		/// Database column that the loaded records are filtered on; null means the set is not bound
		/// to a parent row.
		/// </summary>
		protected string narrowingField;				/**< Pole zwężonej metadanej */
		protected long narrowingValue;				/**< Wartość zwężonej metadanej */

		/// <summary>
		/// Excluded from serialization, so a deserialized set always starts with no transaction and
		/// opens its own persistence on load.
		/// </summary>
		[NonSerializedAttribute]					/**< Dla bezpieczeństwa przy serializacji */
		protected Transaction transaction = null;	/**< Transakcja, w której zostaje pobrana metadana */

		/// <summary>Pole zwężonej metadanej</summary>
		public string NarrowingField {
			get {
				return narrowingField;
			}
			set {
				narrowingField = value;
			}
		}
		
		/// <summary>Wartość zwężonej metadanej</summary>
		public long NarrowingValue {
			get {
				return narrowingValue;
			}
			set {
				narrowingValue = value;
			}
		}
		
		/// <summary>Transakcja, w której zostaje pobrana metadana</summary>
		public Transaction Transaction {
			get {
				return transaction;
			}
			set {
				transaction = value;
			}
		}
	}

	/// <summary>
	/// Kolekcja typu EntitySet
	/// </summary>
	[Serializable]
	public class EntitySet<T> : EntitySetBase, IList<T> where T : class, IRecord {
		/// <summary>
		/// Stays null until the first add or load; members that do not load first treat a null list
		/// as empty.
		/// </summary>
		private List<T> list; ///< Tabela zawierająca rekordy obiektu

		private bool loaded = false;
		
		/// <summary>Konstruktor EntitySet</summary>
		public EntitySet(Action<T> attach, Action<T> detach) {
		}
		
		/// <summary>
		/// Generuje wyrażenie filtrujące po zwężonej metadanej
		/// </summary>
		private Expression BuildNarrowingExpression() {
			// This parameter node is built but never placed in the returned expression.
			ParameterExpression param = new ParameterExpression("F");
			// Gives "narrowingField = narrowingValue" with an unqualified column, e.g. ParentID =
			// 42.
			Expression narrow = new BinaryExpression("=",
				new DBFieldExpression(null, null, narrowingField), new ConstantExpression(narrowingValue));
			return narrow;
		}
		
		/// <summary>Jeżeli lista nie została stworzona, to jest tworzona</summary>
		private void CreateIfNeeded() {
			if (list == null)
				list = new List<T>();
		}
		
		/// <summary>Jeżeli rekordy nie zostały załadowane, to są ładowane</summary>
		private void LoadIfNeeded() {
			if (loaded)
				return;

			// An unbound set gets an empty list but stays not loaded, so it is checked again on
			// each access.
			if (narrowingField == null) {
				CreateIfNeeded();
			} else {
				// When no live transaction exists a fresh persistence instance is taken and must
				// be disposed here; a live transaction's instance is left open for its owner.
				bool repeatTransaction = Transaction == null || Transaction.Finished;
				IPersistence ps = Services.Get<IPersistence>(repeatTransaction ? null : Transaction);
				try {
					Expression<Func<T, bool>> f = new Expression<Func<T, bool>>(BuildNarrowingExpression(), null);
					T[] l = ps.GetWhere(f);
					list = new List<T>(l);
				} finally {
					if (repeatTransaction)
						ps.Dispose();
				}
				// Set only after a successful fetch, so a failing query is retried on the next
				// access.
				loaded = true;
			}
		}

		/// <summary>Wykonuje filtr na obiekcie typu EntitySet</summary>
		public T[] Where(Expression<Func<T, bool>> where) {
			if (narrowingField == null)
				throw new InvalidOperationException("Nie można wywołać Where na liście podrzędnej przed zapisaniem obiektu nadrzędnego do bazy.");
			Expression n = BuildNarrowingExpression();
			Expression w = where.Body;
			// Joined with "AND" without spaces, unlike the factory's " AND ", so a consumer must
			// accept both spellings.
			Expression<Func<T, bool>> e = new Expression<Func<T, bool>>(new BinaryExpression("AND", n, w), null /** ParameterExpression */);
			bool repeatTransaction = Transaction == null || Transaction.Finished;
			IPersistence ts = Services.Get<IPersistence>(Transaction != null && !Transaction.Finished ? Transaction : null);
			try {
				T[] r = ts.GetWhere(e);
				return r;
			} finally {
				if (repeatTransaction)
					ts.Dispose();
			}
		}

		/// <param name="value">Obiekt typu EntitySet, z którym należy zrobić wywołanie</param>
		public void Assign(EntitySet<T> value) {
			// Shares the other set's list instead of copying it, so changes through one set show
			// in both; a shared list is treated as loaded.
			if (value == null)
				list = null;
			else {
				value.LoadIfNeeded();
				list = value.list;
				loaded = true;
			}
		}

		/// <summary>
		/// Zwraca indeks pierwszego wystąpienia elementu item
		/// </summary>
		/// <param name="item">Element item</param>
		public int IndexOf(T item) {
			LoadIfNeeded();
			return list.IndexOf(item);
		}

		/// <param name="index">Indeks tabeli, na którą należy dodać element</param>
		/// <param name="item">Element, który należy dodać na tabelę</param>
		public void Insert(int index, T item) {
			LoadIfNeeded();
			if (list != null)
				list.Insert(index, item);
		}

		/// <summary>
		/// Destructive array access! Rekordy zostają wprowadzone na miejsce usuniętego rekordu! Uważaj!
		/// </summary>
		/// <param name="index">Indeks tabeli, z którego należy usunąć element</param>
		public void RemoveAt(int index) {
			LoadIfNeeded();
			if (list != null)
				list.RemoveAt(index);
		}

		/// <summary>
		/// Otwiera pojedynczy rekord w tablicy
		/// </summary>
		/// <param name="index">Indeks tabeli, którą należy otworzyć</param>
		public T this[int index] {
			get {
				LoadIfNeeded();
				return list[index];
			}
			set {
				LoadIfNeeded();
				if (list != null)
					list[index] = value;
			}
		}

		/// <param name="item">Element, którego należy dodać do tabeli</param>
		public void Add(T item) {
			// Loads the stored rows first, so the added item is kept alongside them.
			LoadIfNeeded();
			if (list != null)
				list.Add(item);
		}

		/// <summary>Czyści tabelę</summary>
		public void Clear() {
			LoadIfNeeded();
			if (list != null)
				list.Clear();
		}

		/// <param name="item">Element item</param>
		/// <returns>True, jeżeli element istnieje w tablicy</returns>
		public bool Contains(T item) {
			LoadIfNeeded();
			return list.Contains(item);
		}

		/// <param name="where">Wyrażenie warunkowe, przy użyciu którego szukane mają zostać elementy</param>
		/// <returns>True, jeżeli elementy spełniające wyrażenie warunkowe istnieją w tablicy</returns>
		[Obsolete("Nie korzystaj z tej składni, chyba że masz 100% pewności co robisz", false)]
		public bool ContainsWhere(Expression<Func<T, bool>> where) {
			LoadIfNeeded();
			// Casting the expression body to a delegate yields null for these expression nodes, so
			// this count does not apply the filter.
			int count = Dorvetec.ServiceProvider.Enumerable.Count(Dorvetec.ServiceProvider.Enumerable.Where(list, (object)where.Body as Func<T, bool>));
			return count > 0;
		}

		/// <summary>
		/// Kopiuje tabelę EntitySet do tablicy
		/// </summary>
		/// <param name="array">Tablica, do której ma zostać skopiowana zawartość tabeli</param>
		/// <param name="arrayIndex">Indeks, gdzie mają być wstawione zawarte w tabeli obiekty</param>
		public void CopyTo(T[] array, int arrayIndex) {
			LoadIfNeeded();
			list.CopyTo(array, arrayIndex);
		}

		/// <summary>Liczba elementów w odpowiadającej obiektowi EntitySet tabeli</summary>
		public int Count {
			get {
				LoadIfNeeded();
				return list.Count;
			}
		}

		/// <summary>Czy tabela jest tylko do odczytu</summary>
		public bool IsReadOnly {
			get {
				LoadIfNeeded();
				return ((System.Collections.IList)list).IsReadOnly;
			}
		}

		/// <summary>
		/// Usuwa z tabeli element item
		/// </summary>
		/// <param name="item">Element, który należy usunąć z tabeli</param>
		/// <returns>True, jeżeli element został pomyślnie usunięty z tabeli</returns>
		public bool Remove(T item) {
			LoadIfNeeded();
			if (list != null)
				return list.Remove(item);
			else
				return false;
		}

		/// <summary>
		/// Wyliczenie
		/// </summary>
		public IEnumerator<T> GetEnumerator() {
			LoadIfNeeded();
			return list.GetEnumerator();
		}

		/** @name Metody będące implementacją IEnumerable
		 *  @{ */
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
			LoadIfNeeded();
			return list.GetEnumerator();
		}
		/** @} */

		/// <summary>Zwraca elementy tabeli jako tablicę</summary>
		public T[] ToArray() {
			LoadIfNeeded();
			return list.ToArray();
		}

		/// <summary>Generuje tabelę jako tabelę danych</summary>
		public RecordDataTable<T> ToTable() {
			LoadIfNeeded();
			// Always opens its own persistence, independent of the set's transaction, and disposes
			// it after filling.
			using (IPersistence ps = Services.Get<IPersistence>()) {
				RecordDataTable<T> tbl = new RecordDataTable<T>();
				ps.Fill(tbl, list.ToArray());
				return tbl;
			}
		}
		
		/// <summary>Przeładowuje elementy tabeli EntitySet z bazy danych</summary>
		public EntitySet<T> Reload() {
			// Only a set bound to a saved parent can be reloaded.
			if (narrowingField == null)
				throw new InvalidOperationException("Nie można wywołać Reload na liście podrzędnej przed zapisaniem obiektu nadrzędnego do bazy.");
			// Only marks the list stale; the actual query runs on the next access that loads.
			loaded = false;
			return this;
		}
	}
}
