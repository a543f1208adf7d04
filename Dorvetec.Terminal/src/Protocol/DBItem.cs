using System;
using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal.Protocol
{
	public abstract class DBItem<TKey> : LListItem
	{
		public bool deleted;

		public abstract TKey Key
		{
			get;
		}

		public DBItem()
		{
		}

		public DBItem(long id, string text) : base(id, text)
		{
		}

		public override bool Equals(object obj)
		{
			if (obj is DBItem<TKey>) {
				var item = obj as DBItem<TKey>;
				return item.id == id;
			} else {
				return false;
			}
		}

		public override int GetHashCode()
		{
			return (typeof(TKey).GetHashCode()*2047) + id.GetHashCode();
		}

		public static bool operator == (DBItem<TKey> itemA, DBItem<TKey> itemB)
		{
			if (Object.ReferenceEquals(itemA, null))
				return Object.ReferenceEquals(itemB, null);
			return itemA.Equals(itemB);
		}

		public static bool operator != (DBItem<TKey> itemA, DBItem<TKey> itemB)
		{
			return !(itemA == itemB);
		}
	}
}
