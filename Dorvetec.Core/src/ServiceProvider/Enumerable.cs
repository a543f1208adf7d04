using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// LINQ to objects for .NET Framework 2.0, over the Func delegates of the expression polyfill.
	/// Where, Select, Cast and Concat are lazy; the sorting and grouping operators read the source
	/// when they are enumerated.
	/// </summary>
	public static class Enumerable
	{
		public static IEnumerable<T> Empty<T>()
		{
			return new T[0];
		}

		public static IEnumerable<T> Where<T>(this IEnumerable<T> source, Func<T, bool> predicate)
		{
			foreach (T item in source)
				if (predicate(item))
					yield return item;
		}

		public static IEnumerable<R> Select<T, R>(this IEnumerable<T> source, Func<T, R> selector)
		{
			foreach (T item in source)
				yield return selector(item);
		}

		public static IEnumerable<R> Cast<R>(this IEnumerable source)
		{
			foreach (object item in source)
				yield return (R)item;
		}

		public static IEnumerable<T> Concat<T>(this IEnumerable<T> first, IEnumerable<T> second)
		{
			foreach (T item in first)
				yield return item;
			foreach (T item in second)
				yield return item;
		}

		public static IEnumerable<T> Skip<T>(this IEnumerable<T> source, int count)
		{
			foreach (T item in source)
				if (count-- <= 0)
					yield return item;
		}

		public static IEnumerable<T> Take<T>(this IEnumerable<T> source, int count)
		{
			if (count <= 0)
				yield break;
			foreach (T item in source)
			{
				yield return item;
				if (--count == 0)
					yield break;
			}
		}

		/// <summary>
		/// Keeps the first occurrence of each element, in source order.
		/// </summary>
		public static IEnumerable<T> Distinct<T>(this IEnumerable<T> source)
		{
			var seen = new Dictionary<T, bool>();
			bool seenNull = false;
			foreach (T item in source)
			{
				if (item == null)
				{
					if (seenNull) continue;
					seenNull = true;
				}
				else if (seen.ContainsKey(item)) continue;
				else seen[item] = true;
				yield return item;
			}
		}

		/// <summary>
		/// Groups in the order in which the keys first appear; each group keeps source order.
		/// </summary>
		public static IEnumerable<IGrouping<K, T>> GroupBy<T, K>(this IEnumerable<T> source, Func<T, K> keySelector)
		{
			var groups = new List<Grouping<K, T>>();
			var index = new Dictionary<K, Grouping<K, T>>();
			Grouping<K, T> nullGroup = null;
			foreach (T item in source)
			{
				K key = keySelector(item);
				Grouping<K, T> g;
				if (key == null) g = nullGroup;
				else index.TryGetValue(key, out g);
				if (g == null)
				{
					g = new Grouping<K, T>(key);
					groups.Add(g);
					if (key == null) nullGroup = g; else index[key] = g;
				}
				g.Add(item);
			}
			foreach (var g in groups)
				yield return g;
		}

		public static IOrderedEnumerable<T> OrderBy<T, K>(this IEnumerable<T> source, Func<T, K> keySelector)
		{
			return new OrderedSequence<T>(source, null).CreateOrderedEnumerable(keySelector, null, false);
		}

		public static IOrderedEnumerable<T> OrderByDescending<T, K>(this IEnumerable<T> source, Func<T, K> keySelector)
		{
			return new OrderedSequence<T>(source, null).CreateOrderedEnumerable(keySelector, null, true);
		}

		public static IOrderedEnumerable<T> ThenBy<T, K>(this IOrderedEnumerable<T> source, Func<T, K> keySelector)
		{
			return source.CreateOrderedEnumerable(keySelector, null, false);
		}

		public static IOrderedEnumerable<T> ThenByDescending<T, K>(this IOrderedEnumerable<T> source, Func<T, K> keySelector)
		{
			return source.CreateOrderedEnumerable(keySelector, null, true);
		}

		public static int Count<T>(this IEnumerable<T> source)
		{
			var coll = source as ICollection<T>;
			if (coll != null)
				return coll.Count;
			int n = 0;
			using (var e = source.GetEnumerator())
				while (e.MoveNext())
					n++;
			return n;
		}

		public static bool Any<T>(this IEnumerable<T> source)
		{
			using (var e = source.GetEnumerator())
				return e.MoveNext();
		}

		public static bool Contains<T>(this IEnumerable<T> source, T value)
		{
			var coll = source as ICollection<T>;
			if (coll != null)
				return coll.Contains(value);
			var cmp = EqualityComparer<T>.Default;
			foreach (T item in source)
				if (cmp.Equals(item, value))
					return true;
			return false;
		}

		public static T First<T>(this IEnumerable<T> source)
		{
			using (var e = source.GetEnumerator())
			{
				if (!e.MoveNext())
					throw new InvalidOperationException("Sequence contains no elements");
				return e.Current;
			}
		}

		public static T FirstOrDefault<T>(this IEnumerable<T> source)
		{
			using (var e = source.GetEnumerator())
				return e.MoveNext() ? e.Current : default(T);
		}

		public static T Last<T>(this IEnumerable<T> source)
		{
			var list = source as IList<T>;
			if (list != null && list.Count > 0)
				return list[list.Count - 1];
			using (var e = source.GetEnumerator())
			{
				if (!e.MoveNext())
					throw new InvalidOperationException("Sequence contains no elements");
				T last = e.Current;
				while (e.MoveNext())
					last = e.Current;
				return last;
			}
		}

		public static int Sum(this IEnumerable<int> source)
		{
			int sum = 0;
			foreach (int v in source)
				sum = checked(sum + v);
			return sum;
		}

		public static decimal Sum(this IEnumerable<decimal> source)
		{
			decimal sum = 0;
			foreach (decimal v in source)
				sum += v;
			return sum;
		}

		public static T[] ToArray<T>(this IEnumerable<T> source)
		{
			return new List<T>(source).ToArray();
		}

		private class Grouping<K, T> : List<T>, IGrouping<K, T>
		{
			private readonly K key;
			public Grouping(K key) { this.key = key; }
			public K Key { get { return key; } }
		}

		/// <summary>
		/// A stable sort: elements with equal keys keep their source order.
		/// </summary>
		private class OrderedSequence<T> : IOrderedEnumerable<T>
		{
			private readonly IEnumerable<T> source;
			private readonly Comparison<T> compare;

			public OrderedSequence(IEnumerable<T> source, Comparison<T> compare)
			{
				this.source = source;
				this.compare = compare;
			}

			public IOrderedEnumerable<T> CreateOrderedEnumerable<K>(Func<T, K> keySelector, IComparer<K> comparer, bool descending)
			{
				if (comparer == null) comparer = Comparer<K>.Default;
				Comparison<T> parent = compare;
				Comparison<T> next = delegate(T a, T b)
				{
					int c = parent == null ? 0 : parent(a, b);
					if (c != 0) return c;
					c = comparer.Compare(keySelector(a), keySelector(b));
					return descending ? -c : c;
				};
				return new OrderedSequence<T>(source, next);
			}

			public IEnumerator<T> GetEnumerator()
			{
				var items = new List<T>(source);
				var order = new int[items.Count];
				for (int i = 0; i < order.Length; i++)
					order[i] = i;
				Array.Sort(order, delegate(int x, int y)
				{
					int c = compare(items[x], items[y]);
					return c != 0 ? c : x.CompareTo(y);
				});
				foreach (int i in order)
					yield return items[i];
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	}
}
