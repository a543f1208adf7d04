/*
 * Stores one repair entry for a fixed asset, with a date, a kind limited to 30 characters and a
 * description. It overrides no persistence hooks.
 */
using System;

using Dorvetec;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
	[Table(Prefix = "nap", Name = "Naprawa")]
	[Serializable()]
	public abstract class Naprawa : RecordBase
	{
		[Persistent]
		[Lookup(LookupMethod.Fetch)]
		public abstract SrodekTrwaly SrodekTrwaly
		{
			get; set;
		}

		[Persistent]
		public abstract DateTime Data
		{
			get; set;
		}

		[Length(30)]
		[Persistent]
		public abstract string Rodzaj
		{
			get; set;
		}

		[Persistent]
		public abstract string Opis
		{
			get; set;
		}
	}
}
