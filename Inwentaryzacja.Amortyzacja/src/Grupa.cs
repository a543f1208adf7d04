/*
 * Abstract persistent group record with a name and an account, whose name serves as both its
 * display text and its default sort key.
 */
namespace Inwentaryzacja.Amortyzacja
{
	using System;
	using Dorvetec.ServiceProvider;

	[Serializable]
	[Table("Grupa", "grp")]
	public abstract class Grupa : RecordBase, IDefaultOrder
	{
		[Length(250)]
		[Persistent]
		public abstract string Nazwa
		{
			get;
			set;
		}

		[Persistent]
		[Length(128)]
		public abstract string Konto
		{
			get;
			set;
		}

		public override string ToString()
		{
			return Nazwa;
		}

		public IComparable OrderField
		{
			get { return Nazwa; }
		}
	}
}
