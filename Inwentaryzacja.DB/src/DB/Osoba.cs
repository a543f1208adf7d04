/*
 * Describes a person with a code, names, department, remarks, a loan-availability flag and an
 * optional photo kept as a separate Zawartosc record. Nazwa, Symbol and ToString build display
 * text from these stored fields.
 */
using System;
using System.Text;
using System.Data.Common;

using Dorvetec;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
	[Table(Prefix="os", Name="Osoba")]
	[Serializable()]
	public abstract class Osoba : RecordBase
	{
		[Persistent]
		[Length(20)]
		public abstract string Kod
		{
			get; set;
		}

		[Length(30)]
		[Persistent]
		public abstract string Imie
		{
			get; set;
		}

		[Persistent]
		[Length(30)]
		public abstract string Nazwisko
		{
			get; set;
		}

		[Persistent]
		[Length(100)]
		public abstract string Dzial
		{
			get; set;
		}

		[Persistent]
		public abstract string Uwagi
		{
			get; set;
		}

		[Persistent]
		public abstract bool CzyDostepneWypozyczenia
		{
			get; set;
		}

		[Persistent]
		[FK.Cascade]
		[Lookup.IDOnly]
		public abstract Zawartosc Zdjecie
		{
			get; set;
		}

		public string Nazwa
		{
			// Joins the parts with one space even when a part is null, so a missing first name
			// gives a leading space.
			get { return Imie + " " + Nazwisko; }
		}

		public string Symbol
		{
			get { return Kod; }
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Imie);
			sb.Append(" ");
			sb.Append(Nazwisko);
			// The department is added in parentheses only when non-empty: Imie "A", Nazwisko "B"
			// and Dzial "IT" give "A B (IT)".
			if (!string.IsNullOrEmpty(Dzial))
			{
				sb.Append(" (");
				sb.Append(Dzial);
				sb.Append(")");
			}
			return sb.ToString();
		}
	}
}
