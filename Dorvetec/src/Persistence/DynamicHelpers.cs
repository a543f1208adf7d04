using System;
using System.Data.Linq;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence
{
	public static class DynamicHelpers
	{
		/// <summary>
		/// Oblicza lazy property pola odwrócone.
		/// Wewnątrz persistence.
		/// Przykładowe wywołanie: EntitySetHelper(this, this.testClassList, "test_link_id")
		/// </summary>
		public static void EntitySetHelper<T>(IRecord parent, EntitySet<T> childs, string field) where T:class,IRecord
		{
			// Metadata for the child type; its fields are scanned for the one whose associatedKey
			// matches the given column name.
			Meta m = PersistenceService.metaBuilder.Build(typeof(T));

			// Bardzo nieprzyjemne. 'DbName' i 'PropertyName' to mogą być różne rzeczy!

			Field f = null;

			// The match is on associatedKey (the database-side key), not the property name, since
			// the two can differ; the first match wins.
			foreach(Field ff in m.fields)
				if(ff.associatedKey == field)
				{
					f = ff;
					break;
				}

			// No field links T back to the parent through this key, so the collection cannot be
			// narrowed.
			if(f == null)
				throw new InvalidOperationException("Błąd wewnętrzny przy uzupełnianiu kolekcji " +
					typeof(T).FullName + " <- " + field);

			// The collection is narrowed by property name and parent ID, and bound to the parent's
			// transaction for lazy loading.
			childs.NarrowingField = f.prop.Name;
			childs.NarrowingValue = parent.ID;
			childs.Transaction = parent.Transaction;
		}


		/// <summary>
		/// Oblicza lazy property pola odwrócone. Wewnątrz rekordu.
		/// Jeżeli obiekt w 'field' ma ujemny ID, to spróbujemy pobrać go z persistence
		/// bieżącej transakcji rekordu. Jeżeli to się nie uda, w 'field' zostanie umieszczona
		/// referencja utworzona z samego ID.
		/// </summary>
		/// <typeparam name="T">Typ obiektu powiązanego typu one-to-many</typeparam>
		/// <param name="field">Referencja przechowywana w rekordzie</param>
		public static T LazyGetterHelper<T>(RecordBase rec, ref T field) where T:class,IRecord
		{
			if(field == null)
				return null;

			// A negative ID marks a reference that holds only an ID; the real ID is its negation,
			// e.g. -42 means record 42.
			if(field.ID < 0)
			{
				// Nowy ID. Spróbuj po prostu pobrać z transakcji persistence.

				if(rec.Transaction != null && !rec.Transaction.Finished)
				{
					// Only an open transaction is asked; a finished or missing one falls back to
					// an ID-only reference.
					IPersistence per = rec.Transaction.Get<IPersistence>();
					T ret = per.GetById<T>(-field.ID);

					// Either way the field is overwritten with a positive-ID object, so later
					// calls return it directly without another lookup.
					if(ret != null)
						field = ret;
					else
						field = ServicesHelper.MakeID<T>(-field.ID);
				}
				else
					field = ServicesHelper.MakeID<T>(-field.ID);
			}

			return field;
		}


		/// <summary>
		/// Uzyskaj referencję znajdującą się w polu opisywanym przez 'field' w sposób
		/// łagodny dla transakcji - korzysta z cache-a bieżącej transakcji rekordu.
		/// </summary>
		/// <typeparam name="T">Typ oczekiwanej referencji</typeparam>
		/// <param name="field">Zmienna przechowująca wskazywany obiekt</param>
		/// <returns>Referencja do wskazywanego obiektu lub null, jeżeli takowego nie ma</returns>
		public static T CachedGetterHelper<T>(RecordBase rec, ref T field) where T:class,IRecord
		{
			if(field == null)
				return null;

			if(field.ID < 0)
			{
				// Same rule as LazyGetterHelper, but the lookup goes through the transaction cache
				// for T instead of persistence.
				if(rec.Transaction != null && !rec.Transaction.Finished)
				{
					ICache cache = rec.Transaction.Get<ICache>();
					ICache<T> sub = cache.For<T>();
					T ret = sub.GetById(-field.ID);

					if(ret != null)
						field = ret;
					else
						field = ServicesHelper.MakeID<T>(-field.ID);
				}
				else
					field = ServicesHelper.MakeID<T>(-field.ID);
			}

			return field;
		}


		/// <summary>
		/// Zapewnia obecność wskazanego cache-a
		/// </summary>
		public static void PreCache<T>(RecordBase rec) where T:class,IRecord
		{
			// Requires an open transaction on the record; a null Transaction throws here.
			rec.Transaction.Get<ICache>().For<T>().Fill();
		}
	}
}
