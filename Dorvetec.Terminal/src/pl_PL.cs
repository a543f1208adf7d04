/*
 * Supplies Polish text for the InternalLocale strings, matching en_GB property by property, for
 * use when InternalLocale.Current is this locale. Each getter returns a fixed literal. Prefix
 * strings keep their trailing spaces because callers append values to them directly.
 */
namespace Dorvetec.Terminal
{
    class pl_PL : InternalLocale
    {
        public override string Connect
        {
            get { return "Połącz"; }
        }

        public override string Work_Offline
        {
            get { return "Pracuj offline"; }
        }

        public override string Enter_Server
        {
            get { return "Podaj adres serwera"; }
        }

        public override string Title
        {
            // Ends with a line break, whereas the English title starts with one.
            get { return "Dorvetec Terminal\n"; }
        }

        public override string InvalidIP
        {
            get { return "Podany adres nie jest poprawnym adresem IP."; }
        }

        public override string Connecting
        {
            get { return "Łączenie z serwerem"; }
        }

        public override string Working_Offline
        {
            get { return "Praca w trybie offline"; }
        }

        public override string Connected_To
        {
            // LoadingScreen follows this directly with the server address or URL, so the trailing
            // space is needed.
            get { return "Połączono z "; }
        }

        public override string Updating
        {
            get { return "Pobieranie aktualizacji"; }
        }

        public override string Update_Unavailable
        {
            get { return "Aktualizacje nie są dostępne"; }
        }

        public override string Update_Saving
        {
            get { return "Zapisywanie aktualizacji"; }
        }

        public override string Updated
        {
            get { return "Aktualizacje pobrane"; }
        }

        public override string Loading_Main
        {
            get { return "Ładowanie głównego ekranu"; }
        }

        public override string Missing_Offline
        {
            // The offline variant of the missing-script message; its advice tells the user to
            // start the program online to fetch the file.
            get { return "Brakuje pliku script.dll, dalsza praca nie jest możliwa. Uruchom program w trybie online aby pobrać nową wersję tego pliku."; }
        }

        public override string Missing_Online
        {
            // The online variant, shown when the assembly cannot be loaded even though the update
            // step has run.
            get { return "Brakuje pliku script.dll, dalsza praca nie jest możliwa."; }
        }

        public override string Invalid_Script
        {
            get { return "Plik script.dll nie zawiera prawidłowego opisu programu"; }
        }

        public override string Loading_Script
        {
            // A prefix placed before the full name of the main screen type.
            get { return "Ładowanie ekranu: "; }
        }

        public override string Info_Server
        {
            get { return "Serwer: "; }
        }

        public override string Info_Time
        {
            get { return "Godzina: "; }
        }

        public override string Info_Dir
        {
            get { return "Katalog: "; }
        }

        public override string Info_Received
        {
            // The traffic prefixes are followed by a whole-kilobyte count and the unit.
            get { return "Odebrano: "; }
        }

        public override string Info_Sent
        {
            get { return "Wysłano: "; }
        }

        public override string Info_LRTT
        {
            // Both response-time prefixes are followed by a millisecond value from Session.
            get { return "Ostatni czas odpowiedzi: "; }
        }

        public override string Info_ARTT
        {
            get { return "Średni czas odpowiedzi: "; }
        }

        public override string Info_Retransmission
        {
            get { return "Retransmisje: "; }
        }

        public override string Info_Battery
        {
            get { return "Bateria: "; }
        }

        public override string Info_Mains
        {
            // Replaces the whole battery line when the device reports mains power.
            get { return "Zasilanie z sieci"; }
        }

        public override string Info_Memory
        {
            // Followed by the free percentage and the kilobyte figures for physical memory.
            get { return "Wolna pamięć: "; }
        }

        public override string Info_Cache
        {
            get { return "Cache: "; }
        }

        public override string Error_Title
        {
            // The ErrorScreen heading; unlike Title, it has no line break.
            get { return "Dorvetec Kolektor"; }
        }

        public override string Error
        {
            // Body text under the error heading; the escaped quotes surround the back key's label.
            get { return "W programie wystąpił błąd. Aby kontynuować, naciśnij klawisz \"powrót\". Jeśli błąd będzie się powtarzał, należy ponownie uruchomić terminal."; }
        }

        public override string Menu_Close
        {
            get { return "Koniec"; }
        }

        public override string Menu_Keyboard
        {
            get { return "Klawiatura"; }
        }

        public override string Menu_SIP
        {
            get { return "SIP"; }
        }

        public override string Menu_Info
        {
            get { return "Informacje"; }
        }


        public override string State_Idle
        {
            get { return "Gotowy"; }
        }

        public override string State_Busy
        {
            get { return "Czekaj"; }
        }

        public override string State_Network_req
        {
            get { return "Wysyłanie"; }
        }

        public override string State_Network_resp
        {
            get { return "Odbieranie"; }
        }

        /// <summary>
        /// The State_Network strings cover sending, receiving and searching for the server, with a
        /// separate text for the TCP search.
        /// </summary>
        public override string State_Network_disc
        {
            get { return "Szukanie serwera"; }
        }

        public override string State_Network_disc_tcp
        {
            get { return "Szukanie serwera (TCP)"; }
        }
    }
}
