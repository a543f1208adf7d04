/*
 * Collects constants shared by the data layer: column lengths, file and folder names, the display
 * names of authentication roles, and one settable static branch.
 */
using System.Data.Common;

using Dorvetec;
using Dorvetec.ServiceProvider;

using Inwentaryzacja.Localization;

namespace Inwentaryzacja.DB
{
	public class Consts
	{
		public const int KOD_LENGTH = 50;
		public const int KOD_LOKALIZACJI_LENGTH = 16;
		public const int NUMER_LENGTH = 50;
		public const int NAZWA_LENGTH = 250;

		public const string DB_CONFIG = "config.xml";
		/// <summary>
		/// Built on each access by appending the file name directly to WritableDataDir, so that
		/// directory string must already end with a path separator.
		/// </summary>
		public static string DB_NAME { get { return Dorvetec.ServiceProvider.DorvetecEnv.WritableDataDir + "default.mdb"; } }
		public const string BACKUPS_DIR = "Backup";
		public const string TERMINAL_DIR = "Terminal";

		public const string ROLE_UZYTWKOWNIK = "Dostęp do programu";
		public const string ROLE_KARTOTEKA_PODGLAD = "Podgląd kartoteki środków";
		public const string ROLE_KARTOTEKA_EDYCJA = "Edycja kartoteki środków";
		public const string ROLE_KARTOTEKA_EDYCJA_BEZPOSREDNIA = "Bezpośrednia edycja kartoteki środków";
		public const string ROLE_KARTOTEKA_DODAWANIE = "Dodawanie pozycji do kartoteki środków";
		public const string ROLE_KARTOTEKA_KASOWANIE = "Kasowanie z kartoteki środków";
		public const string ROLE_KARTOTEKA_EKSPORT = "Eksport kartoteki środków";
		public const string ROLE_KARTOTEKA_IMPORT = "Import kartoteki środków";
		public const string ROLE_KARTOTEKA_ZMIANA_LOKALIZACJI = "Zmiana lokalizacji środków";
		public const string ROLE_ADMINISTRATOR = "Zarządzanie programem";
		public const string ROLE_INWENTARYZACJA = "Przeprowadzanie inwentaryzacji";
		public const string ROLE_WYDRUK = "Wydruk etykiet i raportów";
		public const string ROLE_ZMIANA_ETYKIET = "Zmiana wzoru etykiet";
		public const string ROLE_LOKALIZACJE = "Zarządzanie lokalizacjami";
		/// <summary>
		/// Names that end in a colon and a space are prefixes that take an object's name to form a
		/// per-object role, e.g. ROLE_FILIA + "Centrala" gives "Dostęp do filii: Centrala". Filia
		/// and Akceptacja use them this way.
		/// </summary>
		public const string ROLE_LOKALIZACJA = "Dostęp do lokalizacji: ";
		public const string ROLE_FILIE = "Zarządzanie filiami";
		public const string ROLE_FILIA = "Dostęp do filii: ";
		public const string ROLE_FILIA_PODGLAD = "Dostęp do filii tylko do odczytu: ";
		public const string ROLE_WSZYSTKIE_FILIE = "Kartoteka wszystkich filii";
		public const string ROLE_KONFIGURACJA = "Dostęp do konfiguracji";
        public const string ROLE_AUDYT = "Audyt";
		public const string ROLE_WYPOZYCZENIA = "Wypożyczenia";
		public const string ROLE_AKCEPTACJA = "Akceptacja: ";

		/// <summary>
		/// A process-wide static. It holds whatever code last assigned to it and is null until
		/// then.
		/// </summary>
		public static Filia Filia { get; set; }
	}
}
