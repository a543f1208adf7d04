using System;
using System.Collections.Generic;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Finds items whose text contains every word of the query (case-insensitive, any order).
	/// </summary>
	public class SearchEngine<T>
	{
		private readonly string[] words;

		public SearchEngine(string text)
		{
			words = (text ?? "").Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public IEnumerable<T> Filter(IEnumerable<T> items)
		{
			foreach (T item in items)
				if (Matches(item))
					yield return item;
		}

		private bool Matches(T item)
		{
			string s = item == null ? "" : item.ToString() ?? "";
			foreach (string w in words)
				if (s.IndexOf(w, StringComparison.CurrentCultureIgnoreCase) < 0)
					return false;
			return true;
		}
	}
}
