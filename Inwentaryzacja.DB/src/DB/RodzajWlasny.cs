/*
 * Stores a user-defined asset kind with a unique, required name and a prefix.
 */
using System;

using Dorvetec;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
	[Table("RodzajWlasny", "rw")]
	[Serializable()]
	public abstract class RodzajWlasny : RecordBase
	{
		[Length(50)]
		[Unique]
		[Persistent]
		[Required]
		public abstract string Nazwa
		{
			get; set;
		}

		[Length(50)]
		[Persistent]
		public abstract string Prefiks
		{
			get; set;
		}

		public override string ToString()
		{
			return (Nazwa ?? "");
		}

		public override bool OnDelete(IPersistence p)
		{
			// Before deletion, every asset using this kind has its link cleared, and all of them
			// are written back in one Update call.
			SrodekTrwaly[] srodki = p.GetBy<SrodekTrwaly>("RodzajWlasny", this);
			foreach (SrodekTrwaly srodek in srodki)
				srodek.RodzajWlasny = null;
			p.Update<SrodekTrwaly>(srodki);

			return base.OnDelete(p);
		}
	}
}
