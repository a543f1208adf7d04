/*
 * Attaches a file to a fixed asset and stores its name, description, type, creation time and size.
 * The bytes live in a separate Zawartosc record that is loaded by id only. Creating or deleting a
 * file writes an entry into the asset's change history through ZapiszZmiane, with the file name as
 * the new or old value. After the row is gone, its content record is deleted too.
 */
using System;
using System.Data.Common;

using Dorvetec;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
	[Table(Prefix = "plk", Name = "Plik")]
	[Serializable()]
	public abstract class Plik : RecordBase
	{
		[Persistent]
		[Lookup(LookupMethod.Fetch)]
		public abstract SrodekTrwaly SrodekTrwaly
		{
			get; set;
		}

		[Persistent]
		[Length(256)]
		public abstract string Nazwa
		{
			get; set;
		}

		[Persistent]
		[Length(1000)]
		public abstract string Opis
		{
			get; set;
		}

		[Persistent]
		[Length(16)]
		public abstract string Typ
		{
			get; set;
		}

		[Persistent]
		public abstract DateTime DataUtworzenia
		{
			get; set;
		}

		[Persistent]
		public abstract int Rozmiar
		{
			get; set;
		}

		[Persistent]
		[Lookup(LookupMethod.ZoomID)]
		[SkipFill]
		public abstract Zawartosc Zawartosc
		{
			get; set;
		}

		public override bool OnCreate(IPersistence p)
		{
			if (this.SrodekTrwaly != null)
				this.SrodekTrwaly.ZapiszZmiane(p, "Dodano plik", null, this.Nazwa);

			return base.OnCreate(p);
		}

		public override bool OnDelete(IPersistence p)
		{
			if (this.SrodekTrwaly != null)
			{
				SrodekTrwaly.ZapiszZmiane(p, "Usunięto plik", this.Nazwa, null);
				p.Reload(this);
			}

			return base.OnDelete(p);
		}

		public override void OnDeleted(IPersistence p)
		{
			if (this.Zawartosc != null)
				p.Delete(this.Zawartosc);

			base.OnDeleted(p);
		}

		public static Plik Znajdz(IPersistence p, long id)
		{
			return p.GetById<Plik>(id);
		}

		public override string ToString()
		{
			// A null or empty description falls back to the file name.
			if (string.IsNullOrEmpty(Opis))
				return Nazwa;
			else
				return Opis;
		}
	}
}
