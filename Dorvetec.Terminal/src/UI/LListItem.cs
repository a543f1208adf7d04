namespace Dorvetec.Terminal.UI
{
	public class LListItem
	{
		public long id;
		public string text;

		public LListItem()
		{
		}

		public LListItem(long id, string text)
		{
			this.id = id;
			this.text = text;
		}

		public override string ToString()
		{
			return text;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() == GetType()) {
				if (((LListItem)obj).id == id)
					return true;
			}
			return false;
		}

		public override int GetHashCode()
		{
			return (GetType().GetHashCode()*1023) + (int)id;
		}
	}
}
