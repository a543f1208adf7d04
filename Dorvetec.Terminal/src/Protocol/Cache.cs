using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Dorvetec.Terminal.Protocol
{
	internal class Cache
	{
		private Dictionary<string, GCHandle> dataCache;
		private static Cache instance;

		public static Cache Instance
		{
			get
			{
				if (instance == null)
					instance = new Cache();
				return instance;
			}
		}

		private int hit;
		private int miss;
		private int gcd;
		private int put;

		public string Stats
		{
			get
			{
				return "H:"+hit+", M:"+miss+", G: "+gcd+", P:"+put+", S:"+dataCache.Count;
			}
		}

		private Cache()
		{
			dataCache = new Dictionary<string, GCHandle>();
		}

		private string MakeKey<T>(int offset)
		{
			return typeof(T).Name+":"+offset;
		}

		public void Flush()
		{
			foreach (var handle in dataCache.Values)
				handle.Free();
			dataCache.Clear();
		}

		public void Put<T>(int offset, T item)
		{
			var key = MakeKey<T>(offset);
			dataCache[key] = GCHandle.Alloc(item, GCHandleType.Weak);
			put++;
		}

		public T Get<T>(int offset)
		{
			var key = MakeKey<T>(offset);
			if (dataCache.ContainsKey(key))
			{
				var item = dataCache[key];
				var obj = item.Target;
				if (obj is T)
				{
					hit++;
					return (T)obj;
				} else {
					item.Free();
					dataCache.Remove(key);
					gcd++;
				}
			} else {
				miss++;
			}
			return default(T);
		}
	}
}
