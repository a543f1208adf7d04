/*
 * Holds the module's serializable settings, two number formats for OT and ZT documents, and a
 * static accessor that reads them from the parameters provider.
 */
namespace Inwentaryzacja.Amortyzacja
{
	using Dorvetec.ServiceProvider;

	/// <summary>
	/// Ustawienia modułu
	/// </summary>
	[System.Serializable]
	public class AmortyzacjaParams
	{
		/// <summary>
		/// {0} is zero-padded to six digits and {1} is printed as a four-digit year, so 42 gives
		/// OT/000042/ and then the year.
		/// </summary>
		private string numeracjaOT = "OT/{0:000000}/{1:yyyy}";

		public string NumeracjaOT
		{
			get { return numeracjaOT; }
			set { numeracjaOT = value; }
		}

		private string numeracjaZT = "ZT/{0:000000}/{1:yyyy}";

		public string NumeracjaZT
		{
			get { return numeracjaZT; }
			set { numeracjaZT = value; }
		}

		public static AmortyzacjaParams Get
		{
			get
			{
				// Resolved on each access; this class caches nothing.
				IParameters<AmortyzacjaParams> ap = Services.Get<IParametersProvider>().Get<AmortyzacjaParams>();
				return ap.Get;
			}
		}
	}
}
