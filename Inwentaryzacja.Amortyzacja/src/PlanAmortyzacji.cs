using System;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Amortyzacja
{
	/// <summary>
	/// Plan amortyzacji: one row per asset and year with the twelve monthly write-offs.
	/// </summary>
	[Serializable]
	[Table("PlanAmortyzacji", "PA")]
	public abstract class PlanAmortyzacji : RecordBase
	{
		/// <summary>
		/// Joined eagerly: the depreciation table filters and sorts the plans by fields of the asset.
		/// </summary>
		[Persistent]
		[Lookup(LookupMethod.Fetch)]
		public abstract SrodekTrwaly SrodekTrwaly { get; set; }

		[Persistent]
		public abstract int Rok { get; set; }

		/// <summary>
		/// Bilans otwarcia: value left to write off at the start of the year.
		/// </summary>
		[Persistent]
		public abstract decimal? BO { get; set; }

		/// <summary>
		/// Bilans zamknięcia: BO minus the year's write-offs plus ZmianyWartosci.
		/// </summary>
		[Persistent]
		public abstract decimal? BZ { get; set; }

		[Persistent]
		public abstract decimal? Styczen { get; set; }

		[Persistent]
		public abstract decimal? Luty { get; set; }

		[Persistent]
		public abstract decimal? Marzec { get; set; }

		[Persistent]
		public abstract decimal? Kwiecien { get; set; }

		[Persistent]
		public abstract decimal? Maj { get; set; }

		[Persistent]
		public abstract decimal? Czerwiec { get; set; }

		[Persistent]
		public abstract decimal? Lipiec { get; set; }

		[Persistent]
		public abstract decimal? Sierpien { get; set; }

		[Persistent]
		public abstract decimal? Wrzesien { get; set; }

		[Persistent]
		public abstract decimal? Pazdziernik { get; set; }

		[Persistent]
		public abstract decimal? Listopad { get; set; }

		[Persistent]
		public abstract decimal? Grudzien { get; set; }

		/// <summary>
		/// Sum of the value changes booked in this year.
		/// </summary>
		[Persistent]
		public abstract decimal? ZmianyWartosci { get; set; }

		/// <summary>
		/// Write-offs of the whole year; empty months count as zero.
		/// </summary>
		public decimal Suma
		{
			get
			{
				return (Styczen ?? 0) + (Luty ?? 0) + (Marzec ?? 0) + (Kwiecien ?? 0) + (Maj ?? 0) + (Czerwiec ?? 0) +
					(Lipiec ?? 0) + (Sierpien ?? 0) + (Wrzesien ?? 0) + (Pazdziernik ?? 0) + (Listopad ?? 0) + (Grudzien ?? 0);
			}
		}
	}
}
