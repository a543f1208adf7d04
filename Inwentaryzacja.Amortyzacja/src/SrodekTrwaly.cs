/*
 * Extends the database fixed-asset record with depreciation data: cost-centre links and shares,
 * depreciation settings, acceptance and liquidation dates, document numbers, write-off amounts and
 * a queried sum of value changes. Computed properties derive the total value of all pieces and
 * whether it is fully written off. OnSave loads the stored copy of the asset by ID, logs each
 * watched field that differs through ZapiszZmiane, then hands over to the base save. The
 * UstalOdpis overloads read one month's amount from a yearly depreciation plan, UstalWartosc adds
 * dated value changes, and the UstalSumeOdpisow methods total plan amounts inside a transaction
 * begun or wrapped around the asset's own.
 */
using System;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using System.Windows.Forms;
using Inwentaryzacja.UI;

namespace Inwentaryzacja.Amortyzacja
{
	[Serializable]
	public abstract class SrodekTrwaly: DB.SrodekTrwaly
	{
	
		[Persistent, Lookup(LookupMethod.AsReference)]
		public abstract KST KST { get; set; }

		[Persistent(), Lookup(LookupMethod.AsReference)]
		public abstract MPK MPK1 { get; set; }

		[Persistent, Lookup(LookupMethod.AsReference)]
		public abstract MPK MPK2 { get; set; }

		[Persistent(), Lookup(LookupMethod.AsReference)]
		public abstract MPK MPK3 { get; set; }

		[Persistent(), Lookup(LookupMethod.AsReference)]
		public abstract MPK MPK4 { get; set; }

		[Persistent(), Lookup(LookupMethod.AsReference)]
		public abstract MPK MPK5 { get; set; }
		
		[Persistent]
		public abstract double MPKUdzial1 { get; set; }

		[Persistent]
		public abstract double MPKUdzial2 { get; set; }

		[Persistent]
		public abstract double MPKUdzial3 { get; set; }

		[Persistent]
		public abstract double MPKUdzial4 { get; set; }

		[Persistent]
		public abstract double MPKUdzial5 { get; set; }

		[Persistent]
		public abstract bool CzyAmortyzowany { get; set; }

		[Persistent]
		public abstract RodzajAmortyzacji RodzajAmortyzacji { get; set; }

		[Persistent]
		public abstract Nullable<decimal> Stopa { get; set; }

		[Persistent]
		public abstract Nullable<decimal> Mnoznik { get; set; }

		[Persistent]
		public abstract Nullable<DateTime> DataPrzyjecia { get; set; }

		[Persistent]
		public abstract Nullable<DateTime> DataLikwidacji { get; set; }

		[Persistent, Length(50)]
		public abstract string NumerOT { get; set; }

		[Persistent, Length(50)]
		public abstract string NumerLT { get; set; }

		[Persistent, Length(250)]
		public abstract string Dostawca { get; set; }

		[Persistent, Length(50)]
		public abstract string DokumentZakupu { get; set; }

		[Persistent, Lookup(LookupMethod.AsReference)]
		public abstract Grupa Grupa { get; set; }

		[Persistent]
		public abstract decimal UmorzeniePoczatkowe { get; set; }

		[Persistent]
		public abstract Nullable<decimal> UmorzenieBiezace { get; set; }

		[Persistent]
		public abstract Nullable<decimal> OstatniOdpis { get; set; }
		
		/// <summary>
		/// Not a stored column: the value comes from a subquery summing zw_Zmiana over every
		/// ZmianaWartosci row whose zw_SrodekTrwaly matches this asset's st_ID.
		/// </summary>
		[Subquery("1.0 * (SELECT SUM(zw_Zmiana) FROM ZmianaWartosci WHERE zw_SrodekTrwaly = {0}.st_ID)")]
		public abstract decimal SumaZmian { get; set; }

		public string RodzajAmortyzacjiFmt
		{
			get
			{
				// An asset not subject to depreciation shows "Nie podlega" whatever
				// RodzajAmortyzacji holds.
				if (!CzyAmortyzowany)
					return "Nie podlega";
				return RodzajAmortyzacji.ToString();
			}
		}
		
		/// <summary>
		/// The value of all pieces: a per-unit value times the quantity, unless values are
		/// collective (WartoscJakoWartoscZbiorcza).
		/// </summary>
		internal decimal? WartoscWszystkichSztuk
		{
			get
			{
				// Example: Wartosc 200 and Ilosc 3 with per-unit values gives 600; Ilosc 1, or
				// collective values, gives 200. A null Wartosc yields null either way.
				if (Ilosc > 1 && !Modules.Current.WartoscJakoWartoscZbiorcza)
					return Wartosc * Ilosc;
				return Wartosc;
			}
		}

		public bool CzyUmorzony
		{
			get
			{
				// Lifted comparisons are false when either side is null, so a missing write-off or
				// value means not written off; with a value of 600, a current write-off of 600
				// counts as written off.
				return (UmorzenieBiezace > 0 && UmorzenieBiezace >= WartoscWszystkichSztuk);
			}
		}

		public override Decimal? WartoscDoWydrukow
		{
			get
			{
				// A null base value stays null; otherwise the summed value changes are added, e.g.
				// 1000 + (-150) = 850.
				Decimal? podst = base.WartoscDoWydrukow;
				Decimal s = SumaZmian;
				if (podst == null)
					return null;
				return podst.Value + s;
			}
		}


		public override bool OnSave(IPersistence p)
		{
			// The stored copy is the baseline for every comparison below; MPK links and shares,
			// Grupa, DokumentZakupu and UmorzenieBiezace are not compared.
			SrodekTrwaly prev = p.GetById<SrodekTrwaly>(ID);

			// A missing KST is logged as an empty string on either side.
			if (prev.KST != KST)
				ZapiszZmiane(p, "KŚT", prev.KST == null ? "" : prev.KST.ToString(), KST == null ? "" : KST.ToString());

			if (prev.CzyAmortyzowany != CzyAmortyzowany)
				ZapiszZmiane(p, "Czy amortyzowany", prev.CzyAmortyzowany ? "Tak" : "Nie", CzyAmortyzowany ? "Tak" : "Nie");

			if (prev.RodzajAmortyzacji != RodzajAmortyzacji)
				ZapiszZmiane(p, "Rodzaj amortyzacji", prev.RodzajAmortyzacji.ToString(), RodzajAmortyzacji.ToString());

			// An empty nullable's ToString gives an empty string, so clearing a value logs "" as
			// the new value.
			if (prev.Stopa != Stopa)
				ZapiszZmiane(p, "Stopa amortyzacji", prev.Stopa.ToString(), Stopa.ToString());

			if (prev.Mnoznik != Mnoznik)
				ZapiszZmiane(p, "Mnożnik amortyzacji", prev.Mnoznik.ToString(), Mnoznik.ToString());

			if (prev.DataPrzyjecia != DataPrzyjecia)
				ZapiszZmiane(p, "Data przyjęcia", prev.DataPrzyjecia.ToString(), DataPrzyjecia.ToString());

			if (prev.DataLikwidacji != DataLikwidacji)
				ZapiszZmiane(p, "Data LT/PT", prev.DataLikwidacji.ToString(), DataLikwidacji.ToString());

			if (prev.NumerOT != NumerOT)
				ZapiszZmiane(p, "Numer OT", prev.NumerOT, NumerOT);

			if (prev.NumerLT != NumerLT)
				ZapiszZmiane(p, "Numer LT", prev.NumerLT, NumerLT);

			if (prev.Dostawca != Dostawca)
				ZapiszZmiane(p, "Dostawca", prev.Dostawca, Dostawca);

			if (prev.UmorzeniePoczatkowe != UmorzeniePoczatkowe)
				ZapiszZmiane(p, "Umorzenie początkowe", prev.UmorzeniePoczatkowe.ToString(), UmorzeniePoczatkowe.ToString());

			// The changes are logged before the base save runs, and its result is returned
			// unchanged.
			return base.OnSave (p);
		}



		public decimal UstalOdpis(PlanAmortyzacji plan, DateTime data)
		{
			decimal odp = 0;
			// No plan, or an empty month in it, gives a write-off of 0; a date in March reads
			// Marzec.
			if (plan != null)
			{
				int miesiac = data.Month;
				if (miesiac == 1)
					odp = plan.Styczen ?? 0;
				if (miesiac == 2)
					odp = plan.Luty ?? 0;
				if (miesiac == 3)
					odp = plan.Marzec ?? 0;
				if (miesiac == 4)
					odp = plan.Kwiecien ?? 0;
				if (miesiac == 5)
					odp = plan.Maj ?? 0;
				if (miesiac == 6)
					odp = plan.Czerwiec ?? 0;
				if (miesiac == 7)
					odp = plan.Lipiec ?? 0;
				if (miesiac == 8)
					odp = plan.Sierpien ?? 0;
				if (miesiac == 9)
					odp = plan.Wrzesien ?? 0;
				if (miesiac == 10)
					odp = plan.Pazdziernik ?? 0;
				if (miesiac == 11)
					odp = plan.Listopad ?? 0;
				if (miesiac == 12)
					odp = plan.Grudzien ?? 0;
			}
			return odp;
		}

		public decimal UstalOdpis(IPersistence p, DateTime data)
		{
			// Takes at most one plan for the asset and the year of the date; with no plan the
			// write-off is 0.
			PlanAmortyzacji[] plany = p.GetBy<PlanAmortyzacji>(1, "SrodekTrwaly", this, "Rok", data.Year);
			if (plany.Length == 0)
				return 0;
			return UstalOdpis(plany[0], data);
		}

		public decimal UstalWartosc(IPersistence p, DateTime data)
		{
			// All value changes for the asset are fetched and filtered here: changes dated on or
			// before the date count. Example: Wartosc 1000, +200 on 1 May 2020 and -50 on 10
			// January 2021 give 1200 for 31 December 2020; a null Wartosc starts from 0.
			ZmianaWartosci[] zmiany = p.GetBy<ZmianaWartosci>(-1, "SrodekTrwaly", this);
			Decimal wart = Wartosc ?? 0;
			foreach (ZmianaWartosci zmiana in zmiany)
			{
				if (zmiana.DataZmiany <= data)
					wart += zmiana.Zmiana;
			}
			return wart;
		}

		public decimal UstalSumeOdpisow()
		{
			// The work runs in the asset's transaction or one wrapped around it, and the
			// transaction is disposed on return.
			using (Transaction trans = Services.BeginOrWrapTransaction(Transaction))
			{
				IPersistence p = trans.Get<IPersistence>();
				PlanAmortyzacji[] plany = p.GetBy<PlanAmortyzacji>("SrodekTrwaly", this);
				decimal suma = 0;
				// Every plan year is added in full, with no date limit.
				foreach (PlanAmortyzacji plan in plany)
					suma += plan.Suma;
				return suma;
			}

		}
		
		public decimal UstalSumeOdpisowDo(DateTime dzien)
		{
			using (Transaction trans = Services.BeginOrWrapTransaction(Transaction))
			{
				IPersistence p = trans.Get<IPersistence>();
				PlanAmortyzacji[] plany = p.GetBy<PlanAmortyzacji>("SrodekTrwaly", this);
				decimal suma = 0;
				foreach (PlanAmortyzacji plan in plany)
				{
					// Earlier years count in full, the date's own year counts January through the
					// date's month, and later years are skipped. Example: a 2022 plan totalling
					// 1200 and a 2023 plan of 100 a month give 1500 for 15 March 2023; the day
					// within the month is ignored.
					if (plan.Rok < dzien.Year)
					{
						suma += plan.Suma;							
					}
					else
					{
						if (plan.Rok == dzien.Year)
						{
							if (dzien.Month >= 1)
								suma += plan.Styczen ?? 0;
							if (dzien.Month >= 2)
								suma += plan.Luty ?? 0;
							if (dzien.Month >= 3)
								suma += plan.Marzec ?? 0;
							if (dzien.Month >= 4)
								suma += plan.Kwiecien ?? 0;
							if (dzien.Month >= 5)
								suma += plan.Maj ?? 0;
							if (dzien.Month >= 6)
								suma += plan.Czerwiec ?? 0;
							if (dzien.Month >= 7)
								suma += plan.Lipiec ?? 0;
							if (dzien.Month >= 8)
								suma += plan.Sierpien ?? 0;
							if (dzien.Month >= 9)
								suma += plan.Wrzesien ?? 0;
							if (dzien.Month >= 10)
								suma += plan.Pazdziernik ?? 0;
							if (dzien.Month >= 11)
								suma += plan.Listopad ?? 0;
							if (dzien.Month >= 12)
								suma += plan.Grudzien ?? 0;
						}
					}
				}
				return suma;
			}

		}

	}
}
