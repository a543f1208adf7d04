using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Cache
{
	/// <summary>
	/// Records kept in memory by ID, one dictionary per record type, for one transaction.
	/// </summary>
	public class MemoryCache : ServiceBase, ICache
	{
		readonly Dictionary<Type, object> caches = new Dictionary<Type, object>();

		public ICache<T> For<T>() where T : IRecord
		{
			object cache;
			lock (caches)
			{
				if (!caches.TryGetValue(typeof(T), out cache))
					caches[typeof(T)] = cache = new TypeCache<T>(this);
			}
			return (ICache<T>)cache;
		}

		class TypeCache<T> : ICache<T> where T : IRecord
		{
			readonly MemoryCache owner;
			readonly Dictionary<long, T> items = new Dictionary<long, T>();
			/// <summary>
			/// Set once every row has been loaded, so that a repeated Fill() does not query again.
			/// </summary>
			bool complete;

			public TypeCache(MemoryCache owner)
			{
				this.owner = owner;
			}

			IPersistence Persistence
			{
				get { return owner.Transaction.Get<IPersistence>(); }
			}

			public void Fill()
			{
				if (complete)
					return;
				// Set first: loading the rows may ask for this cache again (a record type
				// referring to itself).
				complete = true;
				try
				{
					Fill(Persistence.GetAll<T>());
				}
				catch
				{
					complete = false;
					throw;
				}
			}

			public void Fill(Expression<Func<T, bool>> expression)
			{
				Fill(Persistence.GetWhere<T>(expression));
			}

			public void Fill(IEnumerable<T> records)
			{
				lock (items)
					foreach (T record in records)
						items[record.ID] = record;
			}

			public void Invalidate()
			{
				lock (items)
				{
					items.Clear();
					complete = false;
				}
			}

			public ICache<T> Flush()
			{
				return this;
			}

			public T GetById(long id)
			{
				T record;
				lock (items)
					return items.TryGetValue(id, out record) ? record : default(T);
			}

			public IEnumerable<T> GetAll()
			{
				lock (items)
					return new List<T>(items.Values);
			}

			public IEnumerable<T> GetWhere(Predicate<T> expression)
			{
				List<T> found = new List<T>();
				lock (items)
					foreach (T record in items.Values)
						if (expression(record))
							found.Add(record);
				return found;
			}

			public void Insert(T record)
			{
				lock (items)
					items[record.ID] = record;
			}

			public void Update(T record)
			{
				Insert(record);
			}

			public void Delete(T record)
			{
				lock (items)
					items.Remove(record.ID);
			}

			public ICache<T> WithAll()
			{
				Fill();
				return this;
			}

			public ICache<T> With(IEnumerable<T> records)
			{
				Fill(records);
				return this;
			}

			public ICache<T> Where(Expression<Func<T, bool>> expression)
			{
				Fill(expression);
				return this;
			}

			public void Dispose()
			{
				Invalidate();
			}
		}
	}
}
