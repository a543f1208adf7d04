/*
 * Default user-interface texts in Polish. When online and the server returns a Locale, Glowny
 * replaces Baza.Locale with it, so these defaults show when offline or when the server returns
 * null. Fields are public and mutable. Texts with {n} markers are format templates, and each needs
 * as many arguments as its highest marker plus one.
 */
namespace Inwentaryzacja.Terminal
{
    public class Locale
    {
        public string LastSync = "Ostatnia synchronizacja: {0}";
        public string UnavailableInOffline = "To polecenie nie jest dostępne w trybie offline";
        public string Sending = "Wysyłanie: {0}";
        /// <summary>
        /// Two placeholders: {0} is the processed count and {1} the total, so formatting with 3 and
        /// 10 gives "Przetworzono 3 z 10".
        /// </summary>
        public string ProgressDef = "Przetworzono {0} z {1}";
        /// <summary>
        /// Single-placeholder counterpart of ProgressDef, with no total.
        /// </summary>
        public string ProgressUndef = "Przetwarzanie: {0}";
        public string Uploading = "Wysyłanie: {0}";
        public string Downloading = "Odbieranie: {0}";
        public string Finished = "Zakończono.";

        /// <summary>
        /// Display names for the asset, location and branch collections.
        /// </summary>
        public string Assets = "Środki trwałe";
        public string Locations = "Lokalizacje";
        public string Branches = "Filie";

        public string Main_GoOnline = "Przejdź do trybu online";
        public string Main_GoOffline = "Przejdź do trybu offline";

        /// <summary>
        /// Glowny formats this with Baza.Opcje.odczyt when the screen is built and again after each
        /// ZmienOdczyt, so a value of 2 gives "Numer odczytu: 2".
        /// </summary>
        public string Main_ReadNumber = "Numer odczytu: {0}";

        public string Main_Title = "Dorvetec Inwentaryzacja";
        public string Main_Scanning = "Skanowanie";
        public string Main_ScanningAmounts = "Skanowanie (ilości)";
        public string Main_Browse = "Przeglądanie bazy";
        public string Main_Synchronize = "Synchronizacja";

        public string Scanning_CreateAsset = "Utwórz środek";

        public string Scanning_Amount = "Ilość:";

        public string Asset_Name = "Nazwa:";
        public string Asset_Code = "Kod etykiety:";
        public string Asset_State = "Stan:";
        public string Asset_Value = "Wartość:";
        public string Asset_Amount = "Ilość:";
        public string Asset_ActualAmount = "Faktyczna ilość:";
        public string Asset_Description = "Opis:";

        /// <summary>
        /// Labels for the sixteen custom fields wlasne1 to wlasne16 of SrodekTrwaly.
        /// </summary>
        public string Asset_Custom1 = "Dodatkowe 1:";
        public string Asset_Custom2 = "Dodatkowe 2:";
        public string Asset_Custom3 = "Dodatkowe 3:";
        public string Asset_Custom4 = "Dodatkowe 4:";
        public string Asset_Custom5 = "Dodatkowe 5:";
        public string Asset_Custom6 = "Dodatkowe 6:";
        public string Asset_Custom7 = "Dodatkowe 7:";
        public string Asset_Custom8 = "Dodatkowe 8:";
        public string Asset_Custom9 = "Dodatkowe 9:";
        public string Asset_Custom10 = "Dodatkowe 10:";
        public string Asset_Custom11 = "Dodatkowe 11:";
        public string Asset_Custom12 = "Dodatkowe 12:";
        public string Asset_Custom13 = "Dodatkowe 13:";
        public string Asset_Custom14 = "Dodatkowe 14:";
        public string Asset_Custom15 = "Dodatkowe 15:";
        public string Asset_Custom16 = "Dodatkowe 16:";

        public string Asset_Location = "Lokalizacja:";
        public string Asset_Branch = "Filia:";

        public string Edit_UpdateAsset = "Aktualizuj środek";
        public string Edit_List = "Pokaż listę";

        public string Edit_Saved = "Zmiany zostały zapisane";

        public string Edit_Branch = "Edycja filii";
        public string Edit_Location = "Edycja lokalizacji";

        public string Edit = "Aktualizuj";
        public string Add = "Dodaj";

        /// <summary>
        /// Five placeholders, {0} to {4}, are split across lines by \n. string.Format throws
        /// FormatException if it gets fewer than five arguments.
        /// </summary>
        public string Browse_Info = "Nazwa: {0}\nKod: {1}\nIlość wg bazy: {2}\nIlość wg spisu: {3}\nLokalizacja: {4}";

        public string Browse_Unknown = "nieznana";

        public string Browse = "Lista środków";

        public string Browse_UnknownCode = "Kod nie został rozpoznany";
        public string Browse_Unavailable = "Środek trwały nie jest dostępny";

        public string Browse_Sort = "Zmień sortowanie";

        public string Scanning_Location_Unknown = "Kod lokalizacji nie został rozpoznany";

        public string Scanning_Title = "Skanowanie";
        public string Scanning_Enter = "Skanuj";

        public string Scanning_Code_Unknown = "(kod nieznany)";
        public string Scanning_Name_Unknown = "Przeskanowany kod nie został rozpoznany.";
        public string Scanning_Scanned_Location = "(lokalizacja)";

        /// <summary>
        /// One placeholder, which receives the location that became the current context.
        /// </summary>
        public string Scanning_Location_Changed = "Zmieniono bieżacy kontekst na lokalizację {0}.";

        /// <summary>
        /// Three placeholders, in order: the amount from the database, the counted amount and the
        /// location from the database.
        /// </summary>
        public string Scanning_Recognized = "Środek rozpoznany. Ilość wg bazy: {0}. Ilość wg spisu: {1}. Lokalizacja wg bazy: {2}.";


        public string Offline_Confirmed = "Przełączono w tryb offline";

        public string Online_Abort = "Anuluj";
        public string Online_Searching = "Łączenie z serwerem";
        public string Online_Connected = "Połączono z {0}";

        public string OK = "OK";
    }
}
