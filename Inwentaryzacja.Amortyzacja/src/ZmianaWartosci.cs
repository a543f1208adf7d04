/*
 * Declares the abstract persisted record for a change in an asset's value. It holds the
 * SrodekTrwaly it belongs to, its date, its amount and its RodzajZmiany, and the last three are
 * required.
 */
using System;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;

namespace Inwentaryzacja.Amortyzacja
{
    /// <summary>
    /// Zmiana wartości
    /// </summary>
	[Table("ZmianaWartosci", "ZW")]
	[Serializable]
	public abstract class ZmianaWartosci : RecordBase
	{
        /// <summary>
        /// Środek trwały
        /// </summary>
		[Persistent]
		[Lookup(LookupMethod.Default)]
		public abstract SrodekTrwaly SrodekTrwaly { get; set; }

        [Persistent]
        [Required]
        public abstract DateTime DataZmiany { get; set; }

		[Required]
		[Persistent]
		public abstract decimal Zmiana { get; set; }

		[Persistent]
		[Required]
		public abstract RodzajZmiany RodzajZmiany { get; set; }

    }
}
