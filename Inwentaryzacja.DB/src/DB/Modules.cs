/*
 * Holds feature switches that decide which parts of the program are active. Each switch has a
 * fixed default here and is virtual, so a subclass can override it. Data classes read the switches
 * through Current: for example, Filia checks UprawnieniaDoFilii and Akceptacja checks
 * AudytAkceptacje before touching roles.
 */
namespace Inwentaryzacja.DB
{
	public class Modules
	{
		/// <summary>
		/// Returns the current instance of Modules class.
		/// </summary>
		public static Modules Current
		{
			// Calls ServicesHelper.Create<Modules>() on every access instead of caching a result
			// here.
			get { return Dorvetec.ServiceProvider.ServicesHelper.Create<Modules>(); }
		}

		/// <summary>
		/// Gets a value indicating whether Subiekt module is active.
		/// </summary>
		public virtual bool Subiekt
		{
			get { return false; }
		}

		public virtual bool Amortyzacja
		{
			get { return false; }
		}

		public virtual bool RPC
		{
			get { return false; }
		}

		public virtual bool Uzytkownicy
		{
			get { return true; }
		}

		public virtual bool Odczyty5
		{
			get { return false; }
		}

		public virtual bool RozneLokalizacjeSrodka
		{
			get { return false; }
		}

		public virtual bool Filie
		{
			get { return true; }
		}

		public virtual bool OsobnaNumeracjaDlaFilii
		{
			get { return false; }
		}

		/// <summary>
		/// On by default, so Filia creates and removes per-branch roles and CzySaUprawnienia checks
		/// them.
		/// </summary>
		public virtual bool UprawnieniaDoFilii
		{
			get { return true; }
		}

		public virtual bool UprawnieniaDoLokalizacji
		{
			get { return false; }
		}

		public virtual bool Dodatkowe16
		{
			get { return false; }
		}

		public virtual bool Wlasne1Kod
		{
			get { return false; }
		}

		public virtual bool Wlasne4Kod
		{
			get { return false; }
		}

		public virtual bool AmortyzacjaZaokraglenieRoczne
		{
			get { return false; }
		}

		public virtual bool AmortyzacjaZaokraglenieCzesciowychObliczen
		{
			get { return false; }
		}

		public virtual bool AmortyzacjaUlamkowyOdpis
		{
			get { return false; }
		}

		public virtual bool AmortyzacjaJednoZaokraglenieWOstatnimOkresie
		{
			get { return false; }
		}

		public virtual bool AmortyzacjaZmianaWartosciPrzedluzaAmortyzacje
		{
			get { return false; }
		}

		public virtual bool DokumentPrzesuniecia
		{
			get { return false; }
		}

		public virtual bool Zestawy
		{
			get { return true; }
		}

		public virtual bool Aktualizacje
		{
			get { return false; }
		}

		public virtual bool Raporty
		{
			get { return false; }
		}

		public virtual bool Pliki
		{
			get { return true; }
		}

		public virtual bool Naprawy
		{
			get { return false; }
		}


		public virtual bool Audyt
		{
			get { return false; }
		}



		/// <summary>
		/// Czy istnieje tabela rolowania akceptacji
		/// </summary>
		public virtual bool AudytAkceptacje
		{
			// Off by default, so Akceptacja skips role handling unless a subclass turns this on.
			get { return false; }
		}



		public virtual bool Osoby
		{
			get { return false; }
		}

		/// <summary>
		/// The only switch with a setter. As a plain auto-property it cannot be overridden, and it
		/// starts false.
		/// </summary>
		public bool TylkoWypozyczenia { get; set; }

		public virtual bool Wypozyczenia
		{
			get { return false; }
		}

		public virtual bool WydrukiRTF
		{
			get { return false; }
		}

		public virtual bool GlobalneWydrukiRTF
		{
			get { return false; }
		}

		public virtual bool WydrukiRTFPodstawWlasne
		{
			get { return false; }
		}

		public virtual bool ZmianaLokalizacji
		{
			get { return true; }
		}

		public virtual bool WartoscJakoWartoscZbiorcza
		{
			get { return false; }
		}

		public virtual bool PKRoczny
		{
			get { return true; }
		}

		public virtual bool AutoBackup
		{
			get { return false; }
		}

		public virtual bool AutoBackupTylkoKoniec
		{
			get { return false; }
		}

		public virtual bool IgnorujNadmiaroweIlosci
		{
			get { return true; }
		}

		public virtual bool WlasneRodzaje
		{
			get { return true; }
		}

		/// <summary>
		/// A .NET numeric format string. "n2" prints group separators and two decimals, e.g. 1234.5
		/// as 1,234.50 under an English culture.
		/// </summary>
		public virtual string FormatKwot
		{
			get { return "n2"; }
		}

	}
}
