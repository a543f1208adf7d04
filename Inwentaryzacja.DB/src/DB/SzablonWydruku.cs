/*
 * Stores a named print template whose content lives in a Zawartosc record referenced only by its
 * numeric id.
 */
using System;

using Dorvetec;
using System.Data.Common;


using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
	[Table(Prefix = "sw", Name = "SzablonWydruku")]
	[Serializable()]
	public abstract class SzablonWydruku : RecordBase
	{
		[Persistent]
		[Length(256)]
		public abstract string Nazwa
		{
			get; set;
		}

		[Persistent]
		public abstract long ZawartoscID
		{
			get; set;
		}

		public override void OnDeleted(IPersistence p)
		{
			// ZawartoscID is a plain number, not a reference, so the content is deleted by id
			// after the template row is gone.
			p.DeleteById<Zawartosc>(ZawartoscID);
			base.OnDeleted(p);
		}
	}
}
