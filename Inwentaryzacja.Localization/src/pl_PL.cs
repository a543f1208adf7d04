/*
 * Supplies the program's Polish text by overriding string properties of Locale, one property per
 * caption, message, hint, print heading or wizard page, grouped in regions by screen or feature.
 * Each member is a read-only property and the class keeps no state, so members can be read in any
 * order and as often as needed. Most getters return a fixed literal, but some concatenate other
 * properties of the same instance, such as Sidebar_Inventory, Asset_Name or Common_Name, so
 * overriding one of those in a subclass also changes every text built from it. Wizard footers and
 * descriptions read the Next and Back button captions through the static Current locale at the
 * moment of the call, not from this instance. Texts containing {0}, {1} or {2} are composite
 * format strings, and the caller supplies the arguments in that order.
 */
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Localization
{
    /// <summary>
    /// Declares no fields and no constructor, so instances carry nothing of their own. Two reads of
    /// a property give the same text, except for the getters that quote the Current locale, whose
    /// result depends on which locale that returns at the time of the read.
    /// </summary>
    public class pl_PL : Locale
    {
        #region settings

        /// <summary>
        /// Returns the class name as a string, spelled with an underscore rather than the hyphen
        /// that .NET culture names use, so any value compared against it has to use this exact
        /// spelling.
        /// </summary>
        public override string Language { get { return "pl_PL"; } }

        #endregion

        #region Loader
        /// <summary>
        /// Four captions for the loading stages: services, database initialisation, extensions and
        /// the user interface. They are plain literals and do not depend on any other property.
        /// </summary>
        public override string Loader_Services { get { return "Ładowanie usług"; } }
        public override string Loader_Database { get { return "Inicjalizacja bazy danych"; } }
        public override string Loader_Expanders { get { return "Ładowanie rozszerzeń"; } }
        public override string Loader_UI { get { return "Ładowanie interfejsu"; } }
        #endregion

        #region common
        /// <summary>
        /// Program name as a literal. Print_Footer and Welcome_Info concatenate this property, so a
        /// change here reaches both. RPC_Main_Title repeats the same literal on its own, so editing
        /// one of them leaves the other as it was.
        /// </summary>
        public override string Common_Name { get { return "Dorvetec Inwentaryzacja"; } }
        public override string Common_RetrievingData { get { return "Pobieranie danych"; } }
        public override string Common_Processing { get { return "Przetwarzanie danych"; } }
        public override string Common_SavingData { get { return "Zapisywanie danych"; } }
        /// <summary>
        /// Generic Save, Cancel, No and Yes captions for buttons and prompts. Anuluj is repeated as
        /// a separate literal in RPC_Online_Abort rather than read from here.
        /// </summary>
        public override string Common_Save { get { return "Zapisz"; } }
        public override string Common_Cancel { get { return "Anuluj"; } }
        public override string Common_No { get { return "Nie"; } }
        public override string Common_Yes { get { return "Tak"; } }
        /// <summary>
        /// One placeholder, {0}, placed after the auto-numbering label. The caller passes the value
        /// shown, for example a generated number, which appears after the colon and space.
        /// </summary>
        public override string Common_Autonumber { get { return "Autonumeracja: {0}"; } }
        /// <summary>
        /// Message for a user without rights to use the program. The property name is kept as
        /// spelled, because overriding depends on the name matching Locale exactly.
        /// </summary>
        public override string Common_NotAuthrized { get { return "Nie masz uprawnień do korzystania z programu. Skontaktuj się z administratorem w celu uzyskania odpowiednich uprawnień."; } }
        /// <summary>
        /// Both licence messages end by asking the user to enter a licence key again. The first is
        /// for invalid licence data and the second for a time-limited licence whose term has run
        /// out.
        /// </summary>
        public override string License_key_invalid { get { return "Dane licencji są niepoprawne. Wprowadź ponownie klucz licencyjny."; } }
        public override string License_timed_expired { get { return "Termin licencji czasowej upłynął. Wprowadź nowy klucz licencyjny."; } }
        public override string Program_title { get { return "Inwentaryzacja"; } }
        /// <summary>
        /// Format string with a single placeholder before a fixed demo suffix. Filled with
        /// Program_title, it reads the title, then a spaced hyphen, then the words "wersja DEMO".
        /// </summary>
        public override string Program_title_demo { get { return "{0} - wersja DEMO"; } }
        #endregion

        #region asset fields
        /// <summary>
        /// Column and field captions for an asset record. Asset_Name, Asset_Code,
        /// Asset_Quantity_DB, Asset_Quantity_Inventory, Asset_Location, Asset_State and
        /// Asset_Quantity are also concatenated into the RPC texts below, so renaming one changes
        /// those texts as well.
        /// </summary>
        public override string Asset_Code { get { return "Kod kreskowy"; } }
        public override string Asset_Number { get { return "Numer inwentarzowy"; } }
        public override string Asset_Name { get { return "Nazwa"; } }
        public override string Asset_Quantity { get { return "Ilość"; } }
        /// <summary>
        /// Three distinct quantities are named: the quantity according to the database, the
        /// quantity according to the count, and the actual quantity.
        /// RPC_Scanning_Recognized_Offline and RPC_Browse_Info reuse the first two through the
        /// properties themselves.
        /// </summary>
        public override string Asset_Quantity_DB { get { return "Ilość wg bazy"; } }
        public override string Asset_Quantity_Inventory { get { return "Ilość wg spisu"; } }
        public override string Asset_RealQuantity { get { return "Ilość faktyczna"; } }
        public override string Asset_Value { get { return "Wartość"; } }
        public override string Asset_Location { get { return "Lokalizacja"; } }
        public override string Asset_Description { get { return "Opis"; } }
        public override string Asset_State { get { return "Stan"; } }
        public override string Asset_Kind { get { return "Rodzaj"; } }
        public override string Asset_Difference { get { return "Różnica"; } }
        /// <summary>
        /// Captions for five reading slots, numbered 1 to 5. Each name differs only by its final
        /// digit, and the text follows the same digit.
        /// </summary>
        public override string Asset_Reading_1 { get { return "Odczyt 1"; } }
        public override string Asset_Reading_2 { get { return "Odczyt 2"; } }
        public override string Asset_Reading_3 { get { return "Odczyt 3"; } }
        public override string Asset_Reading_4 { get { return "Odczyt 4"; } }
        public override string Asset_Reading_5 { get { return "Odczyt 5"; } }
        /// <summary>
        /// Captions for seven asset states. Transferred and Transferred2 are separate states whose
        /// texts mean handed over and lent out, respectively. Census names the state of items
        /// marked for inventory.
        /// </summary>
        public override string Asset_State_Active { get { return "Aktywny"; } }
        public override string Asset_State_Inventoried { get { return "Zinwentaryzowany"; } }
        public override string Asset_State_Liquidated { get { return "Zlikwidowany"; } }
        public override string Asset_State_Inactive { get { return "Nieaktywny"; } }
        public override string Asset_State_Census { get { return "Do inwentaryzacji"; } }
        public override string Asset_State_Transferred { get { return "Przekazany"; } }
        public override string Asset_State_Transferred2 { get { return "Wypożyczony"; } }
        /// <summary>
        /// Captions for three asset kinds: fixed asset, low-value item, and intangible assets and
        /// legal rights. Branch_Prefix_Assets, Branch_Prefix_LowValue and Branch_Prefix_Intangible
        /// name the numbering for the same three kinds.
        /// </summary>
        public override string Asset_Kind_Asset { get { return "Środek trwały"; } }
        public override string Asset_Kind_LowValue { get { return "Niskocenne"; } }
        public override string Asset_Kind_Intangible { get { return "Wartości niematerialne i prawne"; } }
        /// <summary>
        /// Sixteen generic captions for extra fields, numbered 1 to 16. Each text repeats the
        /// number in its property name.
        /// </summary>
        public override string Asset_Custom_field_1 { get { return "Pole dodatkowe 1"; } }
        public override string Asset_Custom_field_2 { get { return "Pole dodatkowe 2"; } }
        public override string Asset_Custom_field_3 { get { return "Pole dodatkowe 3"; } }
        public override string Asset_Custom_field_4 { get { return "Pole dodatkowe 4"; } }
        public override string Asset_Custom_field_5 { get { return "Pole dodatkowe 5"; } }
        public override string Asset_Custom_field_6 { get { return "Pole dodatkowe 6"; } }
        public override string Asset_Custom_field_7 { get { return "Pole dodatkowe 7"; } }
        public override string Asset_Custom_field_8 { get { return "Pole dodatkowe 8"; } }
        public override string Asset_Custom_field_9 { get { return "Pole dodatkowe 9"; } }
        public override string Asset_Custom_field_10 { get { return "Pole dodatkowe 10"; } }
        public override string Asset_Custom_field_11 { get { return "Pole dodatkowe 11"; } }
        public override string Asset_Custom_field_12 { get { return "Pole dodatkowe 12"; } }
        public override string Asset_Custom_field_13 { get { return "Pole dodatkowe 13"; } }
        public override string Asset_Custom_field_14 { get { return "Pole dodatkowe 14"; } }
        public override string Asset_Custom_field_15 { get { return "Pole dodatkowe 15"; } }
        public override string Asset_Custom_field_16 { get { return "Pole dodatkowe 16"; } }
        /// <summary>
        /// Caption for the flag showing that a label has already been printed for the asset.
        /// </summary>
        public override string Asset_Label_Printed { get { return "Etykieta wydrukowana"; } }
        #endregion

        #region asset card
        /// <summary>
        /// Title and tab captions of the asset card: set, basic data, readings, additional data and
        /// change history.
        /// </summary>
        public override string Asset_Title { get { return "Karta środka trwałego"; } }
        public override string Asset_Set { get { return "Zestaw"; } }
        public override string Asset_Basic { get { return "Dane podstawowe"; } }
        public override string Asset_Readings { get { return "Odczyty"; } }
        public override string Asset_Custom { get { return "Dane dodatkowe"; } }
        public override string Asset_History { get { return "Historia zmian"; } }
        /// <summary>
        /// Hint on the readings tab. It concatenates Sidebar_Inventory from this instance between
        /// escaped double quotes, so the hint always quotes the sidebar group name this locale
        /// returns.
        /// </summary>
        public override string Asset_Reading_Hint { get { return "Na tej zakładce znajdują się ilości stwierdzone w trakcie przejść kolejnych zespołów inwentaryzacyjnych. Aby uzupełnić ilości na podstawie kolektora lub pliku, skorzystaj z opcji w grupie \"" + Sidebar_Inventory + "\"."; } }
        /// <summary>
        /// Three texts for the set relationship of an asset: standalone, component of the set that
        /// follows, and a set made of the components that follow. The last two end with a colon, so
        /// the list is expected to follow them.
        /// </summary>
        public override string Asset_Set_None { get { return "To jest samodzielny środek"; } }
        public override string Asset_Set_Part { get { return "To jest składnik tego zestawu:"; } }
        public override string Asset_Set_Main { get { return "To jest zestaw z następujących składników:"; } }
        public override string Asset_Owner { get { return "Korzystający"; } }
        #endregion

        #region asset history
        /// <summary>
        /// Both markers are wrapped in parentheses, which sets them apart from real field values in
        /// the history: one marks a created item and the other a deleted one.
        /// </summary>
        public override string History_Created { get { return "(pozycja utworzona)"; } }
        public override string History_Deleted { get { return "(pozycja skasowana)"; } }
        #endregion

        #region prints
        /// <summary>
        /// Headings and column captions for the asset register print and the differences report.
        /// "Winno być" and "Jest" label the should-be column and the found column.
        /// </summary>
        public override string Assets_Header { get { return "Kartoteka środków trwałych"; } }
        public override string Differences_Header { get { return "Raport różnic inwentaryzacyjnych"; } }
        public override string Differences_ShouldBe { get { return "Winno być"; } }
        public override string Differences_Found { get { return "Jest"; } }
        /// <summary>
        /// Shown when the differences report has no rows. The text itself tells the user that the
        /// print becomes available only after the inventory is finished.
        /// </summary>
        public override string Differences_NoData { get { return "Raport różnic jest pusty. Pamiętaj, że ten wydruk dostępny jest dopiero po zakończeniu inwentaryzacji."; } }

        /// <summary>
        /// Heading of the physical count sheet.
        /// </summary>
        public override string Inventory_Header { get { return "Arkusz spisu z natury"; } }
        /// <summary>
        /// The D format specifier selects the long date pattern of whatever culture the caller
        /// formats with. The same pattern is used in Inventory_DatePrint, Move_Header and the
        /// licence dates on the welcome screen.
        /// </summary>
        public override string Inventory_DateInventory { get { return "Data inwentaryzacji: {0:D}"; } }
        public override string Inventory_DatePrint { get { return "Data wydruku: {0:D}"; } }
        /// <summary>
        /// Abbreviation for the ordinal-number column of the count sheet.
        /// </summary>
        public override string Inventory_No { get { return "L.P."; } }
        public override string Inventory_Amount { get { return "Ilość"; } }
        /// <summary>
        /// Heading for the section listing the members of the inventory committee.
        /// </summary>
        public override string Inventory_Members { get { return "Skład komisji inwentaryzacyjnej"; } }
        /// <summary>
        /// The runs of spaces place the first-name, surname and signature headings across the line.
        /// How far apart they print depends on the font, so changing a run shifts where each
        /// heading appears.
        /// </summary>
        public override string Inventory_Members2 { get { return "Imię                     Nazwisko                        Podpis"; } }
        /// <summary>
        /// Captions for the committee chair's line and for the stamp and unit-name area of the
        /// sheet.
        /// </summary>
        public override string Inventory_Head { get { return "Przewodniczący komisji"; } }
        public override string Inventory_Unit { get { return "Pieczęć i nazwa jednostki"; } }
        /// <summary>
        /// Empty-sheet message. Its second sentence repeats, word for word, the note used in
        /// Differences_NoData.
        /// </summary>
        public override string Inventory_NoData { get { return "Arkusz spisu z natury jest pusty. Pamiętaj, że ten wydruk dostępny jest dopiero po zakończeniu inwentaryzacji."; } }

        /// <summary>
        /// Two placeholders: {0} is the current page and {1} the page count. With 2 and 5 it reads
        /// "Strona 2 z 5".
        /// </summary>
        public override string Print_PageNumber { get { return "Strona {0} z {1}"; } }
        /// <summary>
        /// Captions for the end-of-rows marker and the three sum rows: sum on the page, amount
        /// carried over from earlier pages, and grand total.
        /// </summary>
        public override string Print_EndOfRows { get { return "Koniec pozycji"; } }
        public override string Print_PageSum { get { return "Na stronie"; } }
        public override string Print_PreviousSum { get { return "Z przeniesienia"; } }
        public override string Print_TotalSum { get { return "Razem"; } }
        /// <summary>
        /// Concatenates Common_Name after the printed-in phrase. The footer therefore always
        /// carries the program name this instance returns.
        /// </summary>
        public override string Print_Footer { get { return "Wydrukowano w programie " + Common_Name; } }
        #endregion

        #region RPC
        /// <summary>
        /// Messages for handheld operations. The first two cover an asset code that already exists
        /// or does not exist. The third says a location was not recognised and asks the user to
        /// synchronise the database.
        /// </summary>
        public override string RPC_AlreadyExists { get { return "Środek o podanym kodzie już istnieje."; } }
        public override string RPC_NotExists { get { return "Środek o podanym kodzie nie istnieje."; } }
        public override string RPC_InvalidLocation { get { return "Lokalizacja nie została rozpoznana - wykonaj synchronizację bazy."; } }
        /// <summary>
        /// Menu captions for switching between online and offline mode on the handheld.
        /// </summary>
        public override string RPC_Main_GoOnline { get { return "Przejdź do trybu online"; } }
        public override string RPC_Main_GoOffline { get { return "Przejdź do trybu offline"; } }
        /// <summary>
        /// Repeats the Common_Name literal instead of reading that property, so each can be changed
        /// without affecting the other.
        /// </summary>
        public override string RPC_Main_Title { get { return "Dorvetec Inwentaryzacja"; } }
        /// <summary>
        /// Captions for the main menu entries: scanning, scanning with quantities, database
        /// browsing and synchronisation.
        /// </summary>
        public override string RPC_Main_Scanning { get { return "Skanowanie"; } }
        public override string RPC_Main_ScanningAmounts { get { return "Skanowanie z ilościami"; } }
        public override string RPC_Main_Browse { get { return "Przeglądanie bazy"; } }
        public override string RPC_Main_Synchronize { get { return "Synchronizacja"; } }
        /// <summary>
        /// Single placeholder for the reading number, shown after the label and colon.
        /// </summary>
        public override string RPC_Main_ReadNumber { get { return "Numer odczytu: {0}"; } }

        public override string RPC_Offline_Confirmed { get { return "Przełączono w tryb offline"; } }
        
        /// <summary>
        /// Five placeholders, filled in order with name, code, quantity by database, quantity by
        /// count and location. Each one sits on its own line after a label concatenated from the
        /// Asset_ properties. With the literals above, the first line reads "Nazwa: {0}".
        /// </summary>
        public override string RPC_Browse_Info { get { return Asset_Name + ": {0}\n" + Asset_Code + ": {1}\n" + Asset_Quantity_DB + ": {2}\n" + Asset_Quantity_Inventory + " : {3}\n" + Asset_Location + ": {4}"; } }
        /// <summary>
        /// Wraps an unrecognised value in parentheses after the word for unknown. The raw value
        /// passed as {0} is still shown.
        /// </summary>
        public override string RPC_Browse_Unknown { get { return "(nieznana: {0})"; } }

        /// <summary>
        /// Abort caption and the two connection states. RPC_Online_Connected puts the connected
        /// target, passed as {0}, after its label.
        /// </summary>
        public override string RPC_Online_Abort { get { return "Anuluj"; } }
        public override string RPC_Online_Searching { get { return "Łączenie z serwerem"; } }
        public override string RPC_Online_Connected { get { return "Połączono z {0}"; } }

        /// <summary>
        /// Caption for creating an asset from a scanned code.
        /// </summary>
        public override string RPC_Scanning_CreateAsset { get { return "Utwórz środek"; } }
        /// <summary>
        /// The scanning field labels are built by appending a colon to the asset field captions.
        /// Renaming Asset_Quantity, Asset_Location, Asset_Code, Asset_Name or Asset_State therefore
        /// renames these labels too.
        /// </summary>
        public override string RPC_Scanning_Amount { get { return Asset_Quantity + ":"; } }
        public override string RPC_Scanning_Title { get { return "Skanowanie"; } }
        public override string RPC_Scanning_Location { get { return Asset_Location + ":"; } }
        public override string RPC_Scanning_Code { get { return Asset_Code + ":"; } }
        /// <summary>
        /// Caption of the scan action button.
        /// </summary>
        public override string RPC_Scanning_Enter { get { return "Skanuj"; } }
        public override string RPC_Scanning_Name { get { return Asset_Name + ":"; } }
        public override string RPC_Scanning_State { get { return Asset_State + ":"; } }
        /// <summary>
        /// Texts for unrecognised input. The first is a short parenthesised marker for a code, the
        /// second a full sentence for an unrecognised item, and the third covers a location code.
        /// Only the location sentence has no final period.
        /// </summary>
        public override string RPC_Scanning_Code_Unknown {  get { return "(kod nieznany)"; } }
        public override string RPC_Scanning_Name_Unknown {  get { return "Przeskanowany kod nie został rozpoznany."; } }
        public override string RPC_Scanning_Location_Unknown {  get { return "Kod lokalizacji nie został rozpoznany"; } }
        /// <summary>
        /// Parenthesised marker shown when the scanned code turns out to be a location rather than
        /// an asset.
        /// </summary>
        public override string RPC_Scanning_Scanned_Location {  get { return "(lokalizacja)"; } }
        /// <summary>
        /// Confirms the switch of the current context to the location passed as {0}.
        /// </summary>
        public override string RPC_Scanning_Location_Changed { get { return "Zmieniono bieżacy kontekst na lokalizację {0}."; }}
        /// <summary>
        /// Two placeholders follow labels taken from Asset_Quantity_DB and
        /// Asset_Quantity_Inventory. {0} is the database quantity and {1} the counted quantity.
        /// </summary>
        public override string RPC_Scanning_Recognized_Offline { get { return "Środek rozpoznany. " + Asset_Quantity_DB + ": {0}. " + Asset_Quantity_Inventory + ": {1}."; } }
        /// <summary>
        /// Three placeholders: database quantity, counted quantity and database location. Its
        /// labels are written as literals, so unlike the offline text above, renaming the asset
        /// captions does not change this message.
        /// </summary>
        public override string RPC_Scanning_Recognized_Online { get { return "Środek rozpoznany. Ilość wg bazy: {0}. Ilość wg spisu: {1}. Lokalizacja wg bazy: {2}."; } }

        public override string RPC_OK { get { return "OK"; } }
        /// <summary>
        /// Shows the time of the last synchronisation in {0}. The formatting is whatever the
        /// caller's argument turns into, because the item has no format specifier.
        /// </summary>
        public override string RPC_LastSync { get { return "Ostatnia synchronizacja: {0}"; } }
        /// <summary>
        /// Shown when a command needs a connection while the handheld is offline.
        /// </summary>
        public override string RPC_UnavailableOffline { get { return "To polecenie nie jest dostępne w trybie offline"; } }
        /// <summary>
        /// RPC_Sending and RPC_Uploading return identical text, each with one placeholder for what
        /// is being sent.
        /// </summary>
        public override string RPC_Sending { get { return "Wysyłanie: {0}"; } }
        /// <summary>
        /// The defined-progress form takes the processed count and the total, so 3 and 10 give
        /// "Przetworzono 3 z 10". The undefined form takes a single value when no total is known.
        /// </summary>
        public override string RPC_ProgressDef { get { return "Przetworzono {0} z {1}"; } }
        public override string RPC_ProgressUndef { get { return "Przetwarzanie: {0}"; } }
        public override string RPC_Uploading { get { return "Wysyłanie: {0}"; } }
        /// <summary>
        /// Download progress with one placeholder, followed by the completion text.
        /// </summary>
        public override string RPC_Downloading { get { return "Pobieranie: {0}"; } }
        public override string RPC_Finished { get { return "Zakończono."; } }

        /// <summary>
        /// Names of the three data sets exchanged with the handheld: assets, locations and
        /// branches.
        /// </summary>
        public override string RPC_Assets { get { return "Środki trwałe"; } }
        public override string RPC_Locations { get { return "Lokalizacje"; } }
        public override string RPC_Branches { get { return "Filie"; } }

        /// <summary>
        /// Captions for the edit screens and actions. RPC_Edit_Saved confirms that the changes were
        /// stored.
        /// </summary>
        public override string RPC_Edit_UpdateAsset { get { return "Aktualizuj środek"; } }
        public override string RPC_Edit_List { get { return "Pokaż listę"; } }
        public override string RPC_Edit_Saved { get { return "Zmiany zostały zapisane"; } }
        public override string RPC_Edit_Branch { get { return "Edycja filii"; } }
        public override string RPC_Edit_Location { get { return "Edycja lokalizacji"; } }
        public override string RPC_Edit { get { return "Aktualizuj"; } }
        public override string RPC_Add { get { return "Dodaj"; } }

        /// <summary>
        /// Captions for the asset list, for an asset that is not available, and for the sort
        /// toggle.
        /// </summary>
        public override string RPC_Browse { get { return "Lista środków"; } }
        public override string RPC_Browse_Unavailable { get { return "Środek trwały nie jest dostępny"; } }
        public override string RPC_Browse_Sort { get { return "Zmień sortowanie"; } }
        #endregion

        #region export
        /// <summary>
        /// Progress and result texts, plus the title of the export wizard.
        /// </summary>
        public override string Export_Exporting { get { return "Eksportowanie kartoteki"; } }
        public override string Export_Exported { get { return "Kartoteka została wyeksportowana"; } }
        public override string Export_Title { get { return "Eksport danych z kartoteki"; } }
        /// <summary>
        /// The \n escapes split the message into three lines. The error description from the caller
        /// fills {0} on the last line.
        /// </summary>
        public override string Export_Error { get { return "Podczas tworzenia kopii bezpieczeństwa wystąpił błąd.\nSprawdź, czy masz uprawnienia do zapisywania plików we wskazanym katalogu.\nOpis błędu: {0}"; } }
        public override string Export_Destination { get { return "Plik docelowy"; } }
        /// <summary>
        /// Caption for choosing the export kind, followed by the names of the five targets: CSV
        /// text file, backup copy, SQL database server, an accounting product and a mobile device
        /// platform.
        /// </summary>
        public override string Export_Kind { get { return "Rodzaj eksportu:"; } }
        public override string Export_CSV { get { return "Plik tekstowy (CSV)"; } }
        public override string Export_Backup { get { return "Kopia danych (backup)"; } }
        public override string Export_SQL { get { return "Serwer baz danych (SQL)"; } }
        public override string Export_SGT { get { return "Subiekt GT"; } }
        public override string Export_Terminal { get { return "Windows Mobile/CE"; } }
        /// <summary>
        /// The button caption comes from DorvetecLocale.Current on every read, not from a member of
        /// this class. The text therefore names the button of whatever locale that returns when the
        /// string is built. All the wizard footers and descriptions below that quote Wizard_Next or
        /// Wizard_Back behave the same way.
        /// </summary>
        public override string Export_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby wskazać parametry eksportu danych."; } }

        /// <summary>
        /// The \n\n escape leaves a blank line between the two paragraphs of the CSV export
        /// description.
        /// </summary>
        public override string Export_CSV_Description { get { return "Ten proces służy do zapisania danych z kartoteki środków trwałych w postaci umożliwiającej ich dalszą obróbkę w innych programach, na przykład w Excelu.\n\nWynikiem działania procesu eksportu jest plik w formacie CSV zawierający wszystkie dane lub wybrany zakres."; } }
        /// <summary>
        /// Filter options for the CSV export: only items with a given status, and skipping matching
        /// items, shortages or surpluses.
        /// </summary>
        public override string Export_CSV_OnlyStatus { get { return "Eksportuj tylko pozycje o statusie"; } }
        public override string Export_CSV_SkipMatching { get { return "Pomiń pozycje zgodne"; } }
        public override string Export_CSV_SkipMissing { get { return "Pomiń niedobory"; } }
        public override string Export_CSV_SkipExtra { get { return "Pomiń nadmiary"; } }
        /// <summary>
        /// Captions for choosing the separator and the text encoding of the CSV output.
        /// </summary>
        public override string Export_CSV_Separator { get { return "Separator"; } }
        public override string Export_CSV_Encoding { get { return "Kodowanie"; } }
        /// <summary>
        /// Quotes the Next caption from the Current locale at the time of the read, not from this
        /// instance.
        /// </summary>
        public override string Export_CSV_Footer { get { return "Kliknij przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby zapisać dane."; } }

        public override string Export_Backup_Title { get { return "Eksport danych - kopia bezpieczeństwa"; } }
        /// <summary>
        /// Validation message shown when no backup file name has been entered.
        /// </summary>
        public override string Export_Backup_FileMissing { get { return "Wprowadź nazwę pliku, do którego ma zostać zapisana kopia bezpieczeństwa."; } }
        public override string Export_Backup_Description { get { return "Kopia bezpieczeństwa może być przydatna w razie awarii komputera lub przypadkowego nadpisania danych. Ponadto za pomocą kopii bezpieczeństwa można przenosić dane między różnymi instalacjami tego samego programu."; } }
        /// <summary>
        /// Two paragraphs, the Back instruction first and the Next instruction second, with both
        /// captions read from the Current locale on each access.
        /// </summary>
        public override string Export_Backup_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Back + "\" aby zmienić rodzaj eksportu.\n\nKliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby zapisać dane."; } }

        public override string Export_SGT_Title { get { return "Eksport danych - Subiekt GT"; } }
        /// <summary>
        /// Describes the export to the accounting product. Existing differences there are replaced
        /// by quantity and value differences taken from the current database.
        /// </summary>
        public override string Export_SGT_Description { get { return "Eksport danych do Subiekta GT spowoduje uzupełnienie różnic w dokumencie inwentaryzacji we wskazanym podmiocie. Wszelkie dotychczasowe różnice w Subiekcie zostaną usunięte. Różnice w ilości i wartości będą uzupełnione na podstawie danych bieżących z bazy Dorvetec Inwentaryzacji."; } }
        public override string Export_SGT_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Back + "\" aby zmienić rodzaj eksportu.\n\nKliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby wyeksportować dane."; } }
        /// <summary>
        /// Message shown when the target holds no inventory document. The \n puts the notice that
        /// the export stopped on a second line.
        /// </summary>
        public override string Export_SGT_NoDocument { get { return "W Subiekcie GT nie ma założonego dokumentu inwentaryzacji.\nEksport danych został przerwany."; } }
        #endregion

        #region import
        /// <summary>
        /// Result texts and captions shared by the import paths.
        /// </summary>
        public override string Import_Done { get { return "Dane zostały zaimportowane pomyślnie"; } }
        /// <summary>
        /// Two placeholders: {0} identifies the skipped item and {1} the reason. The template
        /// supplies the final period after the reason.
        /// </summary>
        public override string Import_Skipped { get { return "Pozycja {0} zostanie pominięta. Przyczyna: {1}."; } }
        public override string Import_Error { get { return "Błąd podczas importu"; } }
        public override string Import_MissingSource { get { return "Plik wejściowy nie istnieje lub nie może zostać otwarty."; } }
        public override string Import_File { get { return "Plik wejściowy"; } }
        public override string Import_CSV_NoSeparator { get { return "Nie wybrano żadnego separatora kolumn."; } }
        /// <summary>
        /// Message for a header-row count below zero. Its text gives the accepted range as zero or
        /// more.
        /// </summary>
        public override string Import_CSV_InvalidHeader { get { return "Ilość wierszy nagłówka musi być równa lub większa niż zero."; } }
        /// <summary>
        /// Generic column caption with one placeholder, for example "Kolumna 3" when 3 is passed.
        /// </summary>
        public override string Import_CSV_Column { get { return "Kolumna {0}"; } }
        /// <summary>
        /// The first line covers a wrong sheet name or a damaged file. The spreadsheet error text
        /// goes into {0} on a second line.
        /// </summary>
        public override string Import_XLS_Error { get { return "Podano błędną nazwę arkusza lub plik wejściowy jest uszkodzony.\nBłąd Excela: {0}"; } }

        public override string Import_Preview_Title { get { return "Import danych - podgląd zawartości pliku wejściowego"; } }
        /// <summary>
        /// Quotes both the Back and the Next captions from the Current locale. Because both are
        /// read on every access, the text follows whichever locale is current when the preview page
        /// builds it.
        /// </summary>
        public override string Import_Preview_Description { get { return "W tabeli poniżej znajdują się dane ze wskazanego wcześniej źródła. Za pomocą list rozwijanych należy wybrać jakie dane znajdują się w których kolumnach. Jeśli wyświetlone w tabeli dane nie są poprawne lub są nieczytelne, kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Back + "\" aby poprawić dane na ekranie wyboru źródła importu. Aby zatwierdzić ustawienia i rozpocząć import, kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\"."; } }
        public override string Import_Preview_Columns { get { return "Konfiguracja kolumn"; } }
        public override string Import_Preview_Options { get { return "Opcje importu"; } }
        public override string Import_Preview { get { return "Podgląd danych"; } }
        /// <summary>
        /// Four mutually described ways to treat items that already exist: skip them by code,
        /// update them, add them again, or add their quantities to the existing items.
        /// </summary>
        public override string Import_Preview_SkipExisting { get { return "Pomiń już istniejące pozycje (według kodu)"; } }
        public override string Import_Preview_UpdateExisting { get { return "Aktualizuj już istniejące pozycje"; } }
        public override string Import_Preview_AddExisting { get { return "Dodaj ponownie już istniejące pozycje"; } }
        public override string Import_Preview_Sum { get { return "Dodaj ilości do istniejących pozycji"; } }
        /// <summary>
        /// Two options for items whose location is unknown: do not import them, or add the missing
        /// locations.
        /// </summary>
        public override string Import_Preview_SkipUnknown { get { return "Nie importuj pozycji z nieznanych lokalizacji"; } }
        public override string Import_Preview_AddMissing { get { return "Dodaj brakujące lokalizacje"; } }
        /// <summary>
        /// Footer built from the Current locale's Back and Next captions, separated by a blank
        /// line.
        /// </summary>
        public override string Import_Preview_Footer { get { return "Kliknij \"" + DorvetecLocale.Current.Wizard_Back + "\" aby poprawić parametry odczytu danych.\n\nKliknij \"" + DorvetecLocale.Current.Wizard_Next + "\" aby rozpocząć import."; } }

        /// <summary>
        /// Title and description of the page for choosing the import source, followed by the names
        /// of its five sources.
        /// </summary>
        public override string Import_Source_Title { get { return "Import danych - wybór źródła"; } }
        public override string Import_Source_Description { get { return "Ten proces umożliwia przeniesienie danych z dotychczasowego systemu lub z pliku.\nWybierz skąd chcesz zaimportować dane do aplikacji."; } }
        public override string Import_Source_CSV { get { return "Plik tekstowy (CSV, TSV)"; } }
        public override string Import_Source_XLS { get { return "Arkusz Microsoft Excel (XLS)"; } }
        public override string Import_Source_SQL { get { return "Baza danych (SQL Server)"; } }
        public override string Import_Source_Backup { get { return "Kopia bezpieczeństwa"; } }
        public override string Import_Source_SGT { get { return "Subiekt GT"; } }
        /// <summary>
        /// Footer that asks the user to press Next to configure the import parameters.
        /// </summary>
        public override string Import_Source_Footer { get { return "Kliknij \"" + DorvetecLocale.Current.Wizard_Next + "\" aby skonfigurować parametry importu."; } }

        public override string Import_CSV_Title { get { return "Import danych - plik CSV"; } }
        /// <summary>
        /// Tells an unsure user to pick only the source file and keep the default settings.
        /// </summary>
        public override string Import_CSV_Description { get { return "Wybierz plik źródłowy a następnie wprowadź parametry opisujące sposób importu danych. Jeśli nie masz pewności jakie opcje zaznaczyć, wskaż jedyne plik źródłowy i zostaw domyślne ustawienia."; } }
        public override string Import_CSV_Encoding { get { return "Kodowanie"; } }
        public override string Import_CSV_Header { get { return "Plik zawiera nagłówek"; } }
        /// <summary>
        /// Caption for the header-row count, whose negative values Import_CSV_InvalidHeader
        /// reports.
        /// </summary>
        public override string Import_CSV_HeaderLines { get { return "Ilość wierszy nagłówka"; } }
        /// <summary>
        /// Caption for the column separator, followed by the names of four separator characters:
        /// comma, semicolon, tab and vertical bar.
        /// </summary>
        public override string Import_CSV_Separator { get { return "Separator kolumn"; } }
        public override string Import_CSV_SepComma { get { return "Przecinek"; } }
        public override string Import_CSV_SepSemicolon { get { return "Średnik"; } }
        public override string Import_CSV_SepTab { get { return "Tabulator"; } }
        public override string Import_CSV_SepPipe { get { return "Pionowa kreska"; } }
        /// <summary>
        /// Caption for the option that treats double quotes as the start and end of quoted text.
        /// </summary>
        public override string Import_CSV_Quote { get { return "Interpretuj cudzysłów jako początek i koniec cytowanego tekstu"; } }
        /// <summary>
        /// Unlike most footers, the Next instruction comes before the Back instruction. Both
        /// captions come from the Current locale.
        /// </summary>
        public override string Import_CSV_Footer { get { return "Kliknij \"" + DorvetecLocale.Current.Wizard_Next + "\" aby zobaczyć zawartość pliku.\n\nKliknij \"" + DorvetecLocale.Current.Wizard_Back + "\" aby zmienić rodzaj źródła danych."; } }
        /// <summary>
        /// Shown when the user tries to continue without naming a file.
        /// </summary>
        public override string Import_CSV_MissingFile { get { return "Przed kontynuowaniem podaj nazwę pliku, który ma być zaimportowany"; } }

        public override string Import_Backup_Title { get { return "Import danych - kopia bezpieczeństwa"; } }
        public override string Import_Backup_Description { get { return "Wybierz plik źródłowy, z którego mają zostać odczytane dane. Opcjonalnie możesz wybrać opcję skasowania dotychczasowej zawartości bazy."; } }
        /// <summary>
        /// Caption for the option to replace the register's current contents during the backup
        /// import.
        /// </summary>
        public override string Import_Backup_Replace { get { return "Zastąp dotychczasową zawartość kartoteki"; } }
        public override string Import_Backup_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby wczytać dane.\n\nKliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Back + "\" aby zmienić rodzaj źródła danych."; } }
        /// <summary>
        /// One placeholder for the file name, reported when the file does not hold a valid backup.
        /// </summary>
        public override string Import_Backup_Invalid { get { return "Plik {0} nie zawiera poprawnej kopii bezpieczeństwa."; } }

        public override string Import_SGT_Title { get { return "Import danych - baza Subiekt GT"; } }
        /// <summary>
        /// Asks for the database server details of the accounting product and for the company whose
        /// goods list is imported.
        /// </summary>
        public override string Import_SGT_Description { get { return "Wprowadź informacje o adresie serwera baz danych Subiekta GT, a następnie wybierz podmiot, z którego chcesz zaimportować listę towarów."; } }
        public override string Import_SGT_Footer { get { return "Kliknij \"" + DorvetecLocale.Current.Wizard_Next + "\" aby zobaczyć zawartość kartoteki z Subiekta GT.\n\nKliknij \"" + DorvetecLocale.Current.Wizard_Back + "\" aby zmienić rodzaj źródła danych."; } }

        public override string Import_XLS_Title { get { return "Import danych - arkusz Excel"; } }
        /// <summary>
        /// Notes that data spread over several sheets needs one import run per sheet.
        /// </summary>
        public override string Import_XLS_Description { get { return "Wybierz plik źródłowy a następnie wybierz arkusz, z którego mają zostać zaimportowane dane. Jeśli dane znajdują się w kilku różnych arkuszach, musisz powtórzyć ten proces dla każdego z nich."; } }
        public override string Import_XLS_Footer { get { return "Kliknij \"" + DorvetecLocale.Current.Wizard_Next + "\" aby zobaczyć zawartość pliku.\n\nKliknij \"" + DorvetecLocale.Current.Wizard_Back + "\" aby zmienić rodzaj źródła danych."; } }
        public override string Import_XLS_XLSX { get { return "Import z pliku XLSX"; } }
        public override string Import_XLS_Spreadsheet { get { return "Arkusz"; } }
        /// <summary>
        /// Progress caption shown while the sheet list is read from the chosen file.
        /// </summary>
        public override string Import_XLS_Reading { get { return "Pobieranie listy arkuszy"; } }
        /// <summary>
        /// A blank line separates the user message from the error description in {0}.
        /// </summary>
        public override string Import_XLS_Invalid { get { return "Wskazany plik wydaje się nie być arkuszem Microsoft Excel lub jest używany przez inny program.\n\nOpis błędu: {0}"; } }
        /// <summary>
        /// Validation messages for a missing file and a missing sheet, checked before the import
        /// starts.
        /// </summary>
        public override string Import_XLS_MissingFile { get { return "Przed rozpoczęciem importu należy wskazać plik, z którego będą pobierane dane."; } }
        public override string Import_XLS_MissingSheet { get { return "Przed rozpoczęciem importu należy wskazać arkusz, z którego będą pobierane dane."; } }

        #endregion

        #region clone
        public override string Clone_Title { get { return "Klonowanie środków trwałych"; } }
        /// <summary>
        /// Concatenates Assets_Clone from this instance into quotes, so the description names the
        /// same button caption that the asset list uses.
        /// </summary>
        public override string Clone_Description { get { return "Za pomocą funkcji \"" + Assets_Clone + "\" można w łatwy sposób wprowadzić szereg środków trwałych o takich samych parametrach. Przed rozpoczęciem procesu klonowania należy w kartotece zaznaczyć przynajmniej jeden środek trwały.\n\nWybrany środek zostanie powielony zadaną ilość razy. Każde kolejne wystąpienie będzie miało nadany osobny numer inwentarzowy i przepisane wszystkie pozostałe dane z klonowanego środka."; } }
        /// <summary>
        /// Caption for how many copies are made of each selected asset.
        /// </summary>
        public override string Clone_Count { get { return "Ilość powieleń każdego środka"; } }
        public override string Clone_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Back + "\" aby wrócić do spisu środków trwałych.\n\nKliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby rozpocząć klonowanie pozycji."; } }
        #endregion

        #region inventory: collector preview
        public override string Collector_Preview_Title { get { return "Pobieranie danych z kolektora"; } }
        /// <summary>
        /// The legend lists five colours and what each one marks, written as lines that begin with
        /// hyphens. The closing sentence quotes Asset_Name from this instance as the column used to
        /// name new assets. The colour meanings are only text here, and nothing in this class ties
        /// them to the colours actually drawn.
        /// </summary>
        public override string Collector_Preview_Description { get { return "Poniżej znajduje się tabela danych pobranych z kolektora połączona z informacjami z kartoteki środków. Legenda:\n - kolor zielony - pozycje zgodne\n - kolor czerwony - ilość ze spisu jest mniejsza ilość w bazie (niedobór)\n - kolor niebieski - nadmiarowe pozycje\n - kolor czarny - nierozpoznane pozycje\n - kolor fioletowy - pozycje poza zakresem inwentaryzacji\nW pozycjach z niedoborem lub nadmiarem możesz ręcznie skorygować ilości. Aby zarejestrować nowy środek na podstawie nierozpoznanych kodów wpisz nazwę w kolumnie \"" + Asset_Name + "\"."; } }
        public override string Collector_Preview_Footer { get { return "Aby wprowadzić zmiany zgodnie z powyższymi danymi, kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\"."; } }
        public override string Collector_Preview_Updating { get { return "Aktualizowanie danych"; } }
        /// <summary>
        /// The custom format gives a four-digit year, month and day joined by hyphens, then a
        /// 24-hour hour and minute. No culture-specific date pattern is involved.
        /// </summary>
        public override string Collector_Preview_Added { get { return "Dodany podczas inwentaryzacji: {0:yyyy-MM-dd HH:mm}"; } }
        public override string Collector_Preview_Finished { get { return "Dane w kartotece zostały pomyślnie zaktualizowane."; } }
        #endregion

        #region inventory: collector link
        public override string Collector_Connecting_Title { get { return "Pobieranie danych z kolektora"; } }
        /// <summary>
        /// Two paragraphs telling the user to switch the device on and choose its
        /// computer-communication option.
        /// </summary>
        public override string Collector_Connecting_Description { get { return "Trwa próba połączenia z kolektorem danych.\n\nWłącz urządzenie i wybierz opcję komunikacji z komputerem. W zależności od modelu urządzenia, może być pod poleceniem takim jak \"Transmisja\" czy \"Synchronizacja\"."; } }
        public override string Collector_Connecting_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Back + "\" aby zmienić ustwienia kolektora.\n\nWybierz opcję transmisji danych na kolektorze, aby przejść dalej."; } }
        /// <summary>
        /// Three-part message. The error detail in {0} follows a blank line.
        /// </summary>
        public override string Collector_Connecting_Error { get { return "Podczas próby połączenia z kolektorem wystąpił błąd.\nZweryfikuj ustawienia i podłączenie, a następnie spróbuj ponownie.\n\n{0}"; } }
        #endregion

        #region inventory: data parameters
        public override string Collector_Parameters_Title { get { return "Pobieranie danych z kolektora"; } }
        /// <summary>
        /// Concatenates four sibling properties: the manual-source caption, the new-inventory
        /// command, the finish command and the inventory group name. All of them are read from this
        /// instance, so the instructions name exactly the captions this locale shows elsewhere.
        /// </summary>
        public override string Collector_Parameters_Description { get { return "Przed rozpoczęciem połączenia, konieczne jest ustawienie odpowiednich parametrów. Ustawienie odpowiedniego rodzaju kolektora danych odbywa się podczas instalacji programu.\n\nAby wprowadzić dane za pomocą czytnika kodów kreskowych podłączonego do komputera lub za pomocą klawiatury, wybierz opcję \"" + Collector_Parameters_Source_Manual + "\".\n\nJeśli już wcześniej była przeprowadzana inwentaryzacja, możesz usunąć jej wyniki (wartości kolejnych odczytów) za pomocą polecenia \"" + Sidebar_Inventory_New + "\" w grupie \"" + Sidebar_Inventory + "\".\n\nPo wprowadzeniu ostatniego odczytu (wyników zebranych przez ostatni zespół inwentaryzacyjny), skorzystaj z opcji \"" + Sidebar_Inventory_Finish + "\" w grupie \"" + Sidebar_Inventory + "\"."; } }
        public override string Collector_Parameters_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby rozpocząć transmisję."; } }
        /// <summary>
        /// Captions for the reading number and for how to treat the values already stored.
        /// </summary>
        public override string Collector_Parameters_ReadNumber { get { return "Numer odczytu"; } }
        public override string Collector_Parameters_CurrentValues { get { return "Dotychczasowe ilości"; } }
        /// <summary>
        /// Caption for the data source, with its two choices: another data collector, or manual
        /// entry. The manual caption is quoted inside Collector_Parameters_Description.
        /// </summary>
        public override string Collector_Parameters_Source { get { return "Źródło danych"; } }
        public override string Collector_Parameters_Source_Collector { get { return "inny kolektor danych"; } }
        public override string Collector_Parameters_Source_Manual { get { return "ręczne wprowadzanie"; } }
        /// <summary>
        /// Caption for sending the asset database to the collector.
        /// </summary>
        public override string Collector_Parameters_Assets { get { return "Wyślij bazę na kolektor"; } }
        /// <summary>
        /// The two choices for values already stored: replace them with the new ones, or add them
        /// to the new ones.
        /// </summary>
        public override string Collector_Parameters_CurrentValues_Replace { get { return "zastąp nowymi"; } }
        public override string Collector_Parameters_CurrentValues_Add { get { return "dodaj do nowych"; } }
        /// <summary>
        /// Warning placed above the collector connection settings, asking the user not to change
        /// them.
        /// </summary>
        public override string Collector_Parameters_Warning { get { return "Poniżej znajduje się konfiguracja połączenia z kolektorem. Prosimy nie zmieniać samodzielnie tych parametrów."; } }
        /// <summary>
        /// Explains that in manual mode codes are scanned or typed into a window that opens after
        /// the process starts.
        /// </summary>
        public override string Collector_Parameters_ManualInfo { get { return "W trybie inwentaryzacji ręcznej kody środków trwałych należy skanować lub wprowadzać do okna, które zostanie wyświetlone po uruchomieniu procesu."; } }
        #endregion

        #region inventory: finish
        public override string Finishing_Title { get { return "Kończenie inwentaryzacji"; } }
        /// <summary>
        /// Quotes Finishing_Unscanned_LeaveUnchanged and Finishing_Unscanned from this instance.
        /// The advice for partial inventories therefore names the exact option and field captions
        /// the screen shows.
        /// </summary>
        public override string Finishing_Description { get { return "Zakończenie inwentaryzacji polega na uzupełnieniu danych o faktycznej ilości dla każdego środka. Informacja ta jest uzupełniana na podstawie dokonanych odczytów.\n\nW przypadku, gdy inwentaryzację wykonywało wiele zespołów (dokonano kilku odczytów tych samych środków), muszą zostać uzgodnione ewentualne niezgodności między odczytami.\n\nJeśli przeprowadzano inwentaryzację częściową, zalecane jest zaznaczenie \"" + Finishing_Unscanned_LeaveUnchanged + "\" w polu \"" + Finishing_Unscanned + "\"."; } }
        public override string Finishing_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby ustalić ilości."; } }
        /// <summary>
        /// Heading for the rule applied when readings disagree. The three options below it are last
        /// reading, most frequent quantity and sum of readings.
        /// </summary>
        public override string Finishing_Differences { get { return "W przypadku niezgodności"; } }
        /// <summary>
        /// Heading for the treatment of assets that were not scanned. The three options below it
        /// are mark as liquidated, leave unchanged and set the actual quantity to zero.
        /// </summary>
        public override string Finishing_Unscanned { get { return "Nieprzeskanowane środki"; } }
        public override string Finishing_Differences_Last { get { return "użyj ostatniego odczytu"; } }
        public override string Finishing_Differences_Majority { get { return "użyj najczęściej występującej ilości"; } }
        public override string Finishing_Differences_Sum { get { return "sumuj odczyty"; } }
        public override string Finishing_Unscanned_Liquidate { get { return "oznacz jako zlikwidowane"; } }
        public override string Finishing_Unscanned_LeaveUnchanged { get { return "pozostaw bez zmian"; } }
        public override string Finishing_Unscanned_SetZero { get { return "ustaw zerową ilość faktyczną"; } }
        /// <summary>
        /// Progress and success texts for filling in the actual quantities.
        /// </summary>
        public override string Finishing_Filling { get { return "Uzupełnianie ilości"; } }
        public override string Finishing_Finished { get { return "Uzupełnianie ilości zakończone pomyślnie."; } }
        /// <summary>
        /// A yes/no question on a second line, asked when no asset is marked for inventory. It
        /// offers to reconcile readings across the whole register instead.
        /// </summary>
        public override string Finishing_NotStarted { get { return "W kartotece nie ma środków oznaczonych jako przeznaczone do inwentaryzacji.\nCzy zamiast tego uzgodnić odczyty na całej kartotece?"; } }
        #endregion

        #region inventory: start
        public override string Starting_Title { get { return "Rozpoczynanie inwentaryzacji"; } }
        /// <summary>
        /// Three paragraphs on clearing readings and actual quantities, the optional copy of
        /// counted quantities, choosing locations for a partial inventory, and making a backup
        /// first.
        /// </summary>
        public override string Starting_Description { get { return "Proces rozpoczęcia inwentaryzacji polega na wykasowaniu informacji o dotychczasowych odczytach oraz ilość faktyczną. Dane o dotychczasowych lokalizacjach pozostają bez zmian. Można także wskazać, by ilości wykazane podczas spisu z natury zostały przeniesione do kolumny z ilościami bieżącymi.\n\nAby wykonać inwentaryzację częściową, zaznacz w poniższej liście lokalizacje, w których ma być wykonana inwentaryzacja.\n\nPrzed rozpoczęciem nowej inwentaryzacji zalecane jest wykonanie kopii bezpieczeństwa danych."; } }
        /// <summary>
        /// Footer for starting an inventory, with the Next caption read from the Current locale.
        /// </summary>
        public override string Starting_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby usunąć informacje o dotychczasowych odczytach."; } }
        /// <summary>
        /// Progress and success texts for clearing the readings.
        /// </summary>
        public override string Starting_Clearing { get { return "Zerowanie odczytów"; } }
        public override string Starting_Finished { get { return "Zerowanie odczytów zakończone pomyślnie."; } }
        /// <summary>
        /// Caption for copying the actual quantity into the current quantity. It ends with a
        /// period, as Starting_All does.
        /// </summary>
        public override string Starting_CopyAmounts { get { return "Przenieś ilość faktyczną do ilości bieżącej."; } }
        public override string Starting_All { get { return "Zaznacz wszystkie lokalizacje."; } }
        #endregion

        #region locations: series
        public override string Series_Setup_Title { get { return "Dodawanie serii lokalizacji"; } }
        /// <summary>
        /// Explains that the wizard adds many locations with similar names, for example consecutive
        /// rooms.
        /// </summary>
        public override string Series_Setup_Description { get { return "Ten proces służy do szybkiego dodania wielu lokalizacji o podobnych nazwach, na przykład kolejnych pokoi.\n\nW formularzu poniżej wprowadź informacje na temat sposobu generowania nazw."; } }
        public override string Series_Setup_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby zobaczyć jakie nazwy zostaną wygenerowane."; } }
        /// <summary>
        /// Prefix and suffix captions for names and codes, plus the first and last numbers that
        /// bound the generated series.
        /// </summary>
        public override string Series_Setup_Name_Prefix { get { return "Początek nazwy"; } }
        public override string Series_Setup_Name_Suffix { get { return "Koniec nazwy"; } }
        public override string Series_Setup_Code_Prefix { get { return "Początek kodu"; } }
        public override string Series_Setup_Code_Suffix { get { return "Koniec kodu"; } }
        public override string Series_Setup_First { get { return "Pierwszy numer"; } }
        public override string Series_Setup_Last { get { return "Ostatni numer"; } }
        /// <summary>
        /// {0} takes the caption of the field that failed, shown inside quotes. With
        /// Series_Setup_First it asks for a whole number in the first-number field.
        /// </summary>
        public override string Series_Setup_RequiredInteger { get { return "W pole \"{0}\" należy wpisać liczbę całkowitą."; } }
        /// <summary>
        /// Progress caption shown while the codes are generated.
        /// </summary>
        public override string Series_Setup_Progress { get { return "Generowanie kodów"; } }
        public override string Series_Preview_Title { get { return "Dodawanie serii lokalizacji"; } }
        public override string Series_Preview_Description { get { return "Poniżej znajduje się lista wygenerowanych nazw lokalizacji."; } }
        /// <summary>
        /// Next adds the new locations, and Back returns to the parameters. Both captions come from
        /// the Current locale.
        /// </summary>
        public override string Series_Preview_Footer { get { return "Kliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Next + "\" aby wprowadzić nowe lokalizacje do bazy.\n\nKliknij na przycisk \"" + DorvetecLocale.Current.Wizard_Back + "\" aby zmienić parametry generowania nazw."; } }
        #endregion

        #region sgt import
        /// <summary>
        /// Connection captions for the accounting product's database: server, login, password,
        /// authentication and company. The two authentication modes follow.
        /// </summary>
        public override string SGT_Server { get { return "Serwer"; } }
        public override string SGT_Login { get { return "Login"; } }
        public override string SGT_Password { get { return "Hasło"; } }
        public override string SGT_Authentication { get { return "Autentykacja"; } }
        public override string SGT_Subject { get { return "Podmiot"; } }
        public override string SGT_Authentication_Windows { get { return "Windows"; } }
        public override string SGT_Authentication_SQL { get { return "SQL"; } }
        /// <summary>
        /// Two placeholders on separate lines after a blank line, both for technical error details
        /// passed by the caller.
        /// </summary>
        public override string SGT_Error_Connection { get { return "Podczas próby połączenia z bazą danych wystąpił błąd. Zweryfikuj podane parametry połączenia.\n\nInformacje techniczne o błędzie: {0}\n{1}"; } }
        #endregion

        #region about form
        /// <summary>
        /// One placeholder for the version value, after the word for version.
        /// </summary>
        public override string About_Version { get { return "Wersja {0}"; } }
        /// <summary>
        /// Returns a verbatim string, so its line breaks, blank lines and leading spaces appear
        /// exactly as written. The apostrophes need no escaping, but a double quote added inside
        /// would have to be written twice.
        /// </summary>
        public override string About_EULA
        {
            get
            {
                return @"Umowa udzielenia licencji na użytkowanie oprogramowania.

Przedmiotem umowy pomiędzy osobą fizyczną lub prawną wymienioną na ekranie 'Licencja' (dalej zwanym Licencjobiorcą) a Dorvetec (dalej zwanym Licencjodawcą) jest licencja na użytkowanie oprogramowania Dorvetec Inwentaryzacja (dalej zwane Programem). 

Prawa autorskie do programu Dorvetec Inwentaryzacja, zgodnie z ustawą z 4 lutego 1994r. o prawie autorskim i prawach pokrewnych, posiada licencjodawca.

Licencjodawca udziela licencjobiorcy niewyłącznej, bezterminowej licencji na użytkowanie programu Dorvetec Inwentaryzacja zgodnie z jego przeznaczeniem.

Licencjobiorca ma prawo do korzystania z programu na dowolnej liczbie komputerów, których jest właścicielem. W zależności od rodzaju udzielonej licencji, program może umożliwiać pracę tylko na jednym stanowisku jednocześnie. Licencjobiorca może korzystać z programu tylko na terenie siedziby firmy.

Potwierdzeniem posiadania licencji przez licencjobiorcę jest przekazany przez licencjodawcę w formie elektronicznej klucz licencyjny oraz dokument potwierdzający zakup programu. W przypadku wersji innych niż demonstracyjne, klucz licencyjny jest jednoznacznie powiązany z licencjobiorcą. 

Zabronione jest rozpowszechnianie programu wraz z kluczem licencyjnym osobom i instytucjom trzecim bez pisemnej zgody licencjodawcy. Licencjobiorca ma prawo rozpowszechniać bez ograniczeń program bez klucza licencyjnego.

Licencjodawca zapewnia, że dołoży wszelkich starań by dostarczony program był pozbawiony usterek uniemożliwiających korzystanie z programu zgodnie z jego przeznaczeniem. Wszelkie usterki wykryte po dostarczeniu programu będą z miarę możliwości technicznych poprawione przez licencjodawcę.

Licencjodawca dostarcza program w postaci takiej, w jakiej jest; bez gwarancji użyteczności ani poprawności. 

Przed zawarciem umowy licencjodawca zobowiązuje się udostępnić kopię programu umożliwiającą przetestowanie funkcjonalności programu i zbadanie zgodności z oczekiwaniami licencjobiorcy.

Licencjobiorca oświadcza, że zapoznał się z programem w wersji demo lub w wersji ograniczonej czasowo i jest świadom funkcjonalności oferowanej przez program.

Licencjobiorca ma prawo do otrzymywania informacji o dostępnych aktualizacjach programu. Licencjobiorca ma prawo do zamówienia aktualizacji programu zgodnie z obowiązującym cennikiem.

Licencjobiorca ma prawo do wykonania dowolnej ilości kopii bezpieczeństwa programu oraz wprowadzonych w nim danych.

Licencjodawca nie ponosi odpowiedzialności za dane wprowadzone do systemu przez Licencjobiorcę.

Licencjobiorca nie może samodzielnie wprowadzać modyfikacji do kodu programu ani plików wykonywalnych. Wszelkie zmiany plików danych programu mogą być wprowadzane jedynie za pośrednictwem programu.

Licencjobiorca wyraża zgodę na automatyczne przesyłanie anonimowych informacji o błędach podczas pracy z programem. Informacje te mają na celu poprawę jakości obsługi licencjobiorcy. Wyrażenie zgody nie jest konieczne do korzystania z programu i może być w dowolnym momencie wycofane przez licencjobiorcę.

Licencjodawca nie ponosi odpowiedzialności za wszelkie potencjalne szkody mogące wynikać z korzystania z programu. W  szczególności, licencjodawca nie odpowiada za utratę zysków spowodowaną niewłaściwym użytkowaniem programu.




Program zawiera elementy graficzne:
 - VisualPharm
 - Dobak
 - CrystalClear";
            }
        }
        #endregion

        #region welcome screen
        /// <summary>
        /// Concatenates Common_Name and four sidebar captions from this instance, so the welcome
        /// text names the buttons exactly as the sidebar shows them. Paragraphs are separated by
        /// \n\n.
        /// </summary>
        public override string Welcome_Info { get { return "Witamy w programie \"" + Common_Name + "\".\n\nAby zobaczyć zawartość kartoteki środków, wprowadzić zmiany lub wydrukować etykiety inwentaryzacyjne, kliknij na przycisk \"" + Sidebar_Assets_List + "\".\n\nJeśli chcesz przenieść dane z innego programu lub arkusza Excela, skorzystaj z opcji \"" + Sidebar_Assets_Import + "\".\n\nAby uzupełnić ilości środków w kartotece i wydrukować arkusz spisu z natury lub raport różnic, rozwiń grupę \"" + Sidebar_Inventory + "\" w lewym dolnym rogu okna programu.\n\nAby zobaczyć krok po kroku jak wykonać najczęściej wykonywane operacje, kliknij na przycisk \"" + Sidebar_Informations_Help + "\"."; } }
        /// <summary>
        /// Demo notice with the end date in {0}, using the long date pattern.
        /// </summary>
        public override string Welcome_License_Demo_Timed { get { return "Program działa w trybie demo do dnia {0:D}."; } }
        /// <summary>
        /// Demo notice without an end date.
        /// </summary>
        public override string Welcome_License_Demo { get { return "Program działa w trybie demo."; } }
        /// <summary>
        /// Three placeholders: {0} and {1} describe the licensee, and {2} is the licence end date
        /// in the long pattern. Welcome_License_Full below drops the date and keeps the first two.
        /// </summary>
        public override string Welcome_License_Full_Timed { get { return "Wersja programu dla {0} ({1}). Licencja do dnia {2:D}."; } }
        public override string Welcome_License_Full { get { return "Wersja programu dla {0} ({1})."; } }
        /// <summary>
        /// Caption for skipping the welcome screen and going straight to the register.
        /// </summary>
        public override string Welcome_Skip { get { return "Nie wyświetlaj ponownie tego ekranu, przejdź bezpośrednio do kartoteki"; } }
        #endregion
        
        #region sidebar elements
        /// <summary>
        /// Sidebar group and item captions. Several of them are also quoted inside longer texts
        /// above, such as Sidebar_Inventory, Sidebar_Assets_List and Sidebar_Informations_Help.
        /// </summary>
        public override string Sidebar_Assets { get { return "Kartoteka"; } }
        public override string Sidebar_Assets_List { get { return "Środki trwałe"; } }
        public override string Sidebar_Assets_Liquidated { get { return "Środki zlikwidowane i przekazane"; } }
        public override string Sidebar_Assets_Locations { get { return "Lokalizacje"; } }
        public override string Sidebar_Assets_Import { get { return "Import danych"; } }
        public override string Sidebar_Assets_Print { get { return "Wydruk kartoteki"; } }
        public override string Sidebar_Assets_Export { get { return "Eksport kartoteki"; } }
        public override string Sidebar_Assets_ChangeLocation { get { return "Zmiana filii"; } }
        public override string Sidebar_Inventory { get { return "Inwentaryzacja"; } }
        public override string Sidebar_Inventory_New { get { return "Nowa inwentaryzacja"; } }
        public override string Sidebar_Inventory_Retrieve { get { return "Odbierz dane"; } }
        public override string Sidebar_Inventory_Finish { get { return "Zakończ inwentaryzację"; } }
        public override string Sidebar_Inventory_Differences { get { return "Raport różnic"; } }
        public override string Sidebar_Inventory_Census { get { return "Arkusz spisu z natury"; } }
        /// <summary>
        /// Captions for the management group: label templates, configuration, users, licence,
        /// command execution, database clearing, branches and password change.
        /// </summary>
        public override string Sidebar_Management { get { return "Zarządzanie"; } }
        public override string Sidebar_Management_Label { get { return "Szablon etykiet"; } }
        public override string Sidebar_Management_Label_Asset { get { return "Szablon etykiet środków"; } }
        public override string Sidebar_Management_Label_Location { get { return "Szablon etykiet lokalizacji"; } }
        public override string Sidebar_Management_Configuration { get { return "Konfiguracja"; } }
        public override string Sidebar_Management_Users { get { return "Zarządzanie użytkownikami"; } }
        public override string Sidebar_Management_License { get { return "Licencja"; } }
        public override string Sidebar_Management_Query { get { return "Wykonaj polecenie"; } }
        public override string Sidebar_Management_Clear { get { return "Wyczyść bazę"; } }
        public override string Sidebar_Management_Branches { get { return "Filie"; } }
        public override string Sidebar_Management_Password { get { return "Zmiana hasła"; } }
        /// <summary>
        /// Captions for the information group, including the message shown when the help file is
        /// not found.
        /// </summary>
        public override string Sidebar_Informations { get { return "Informacje"; } }
        public override string Sidebar_Informations_Help { get { return "Podręcznik"; } }
        public override string Sidebar_Informations_Help_Missing { get { return "Nie znaleziono pliku z podręcznikiem. Zainstaluj ponownie program lub skontaktuj się z dostawcą."; } }
        public override string Sidebar_Informations_ReportProblem { get { return "Zgłoś problem"; } }
        public override string Sidebar_Informations_Update { get { return "Sprawdź aktualizacje"; } }
        public override string Sidebar_Informations_About { get { return "O programie"; } }
        #endregion
        #region config
        /// <summary>
        /// Configuration captions: start screen, server communication, name hints, auto-numbering
        /// settings and the installation identifier.
        /// </summary>
        public override string Config_Skip { get { return "Pokaż ekran startowy przy uruchomieniu"; } }
        public override string Config_AnonymousStats { get { return "Zezwalaj na komunikację z serwerem"; } }
        public override string Config_HintName { get { return "Podpowiadaj nazwy środków"; } }
        public override string Config_AutoNumber { get { return "Numeracja środków trwałych"; } }
        public override string Config_InstallID { get { return "Identyfikator"; } }
        public override string Config_AutoNumber_ByYear { get { return "Numeracja roczna"; } }
        public override string Config_AutoNumber_Next { get { return "Następny numer"; } }
        public override string Config_AutoNumber_Sample { get { return "Przykładowy numer"; } }
        public override string Config_AutoNumber_Length { get { return "Długość numeru"; } }
        public override string Config_Settings { get { return "Ustawienia"; } }
        public override string Config_Database { get { return "Baza danych"; } }
        /// <summary>
        /// Confirmations for saving the configuration and for restoring it to the last saved
        /// values.
        /// </summary>
        public override string Config_Saved { get { return "Konfiguracja została zapisana."; } }
        public override string Config_Restored { get { return "Konfiguracja została przywrócona do ostatnio zapisanych wartości."; } }
        #endregion
        #region label designer
        /// <summary>
        /// Captions for the label designer: print labels, open template, save as, and make default.
        /// </summary>
        public override string Designer_Print { get { return "Drukuj etykiety"; } }
        public override string Designer_Open { get { return "Otwórz szablon"; } }
        public override string Designer_Save { get { return "Zapisz jako"; } }
        public override string Designer_Default { get { return "Uczyń domyślnym"; } }
        /// <summary>
        /// Uses the file-dialog filter syntax of alternating description and pattern separated by
        /// vertical bars. It gives two entries, label files and all files, so the bar count has to
        /// stay odd.
        /// </summary>
        public override string Designer_Fileter { get { return "Pliki etykiet (*.label)|*.label|Wszystkie pliki|*.*"; } }
        /// <summary>
        /// One placeholder for the template file path whose load failed.
        /// </summary>
        public override string Designer_Load_Error { get { return "Załadowanie szablonu etykiety z pliku {0} nie powiodło się."; } }
        /// <summary>
        /// Yes/no prompts for replacing the default template and for leaving the editor with
        /// unsaved changes.
        /// </summary>
        public override string Designer_Replace { get { return "Czy na pewno chcesz zastąpić istniejący domyślny wzór etykiety?"; } }
        public override string Designer_Changed { get { return "Szablon etykiet został zmodyfikowany. Czy na pewno chcesz opuścić edytor?"; } }
        #endregion
        #region locations
        /// <summary>
        /// Location list actions, each paired with a tooltip: add a series, and start an inventory
        /// of the selected locations.
        /// </summary>
        public override string Location_AddSeries { get { return "Dodaj wiele"; } }
        public override string Location_AddSeries_ToolTip { get { return "Otwiera kreator dodawania serii lokalizacji o podobnych nazwach."; } }
        public override string Location_Census { get { return "Inwentaryzuj"; } }
        public override string Location_Census_ToolTip { get { return "Rozpoczyna nową inwentaryzację zaznaczonych lokalizacji."; } }
        /// <summary>
        /// Captions for the name, code and title of the location editor.
        /// </summary>
        public override string Location_Name { get { return "Nazwa"; } }
        public override string Location_Code { get { return "Oznaczenie"; } }
        public override string Location_Title { get { return "Edycja lokalizacji"; } }
        /// <summary>
        /// Label printing for locations. The no-data message asks the user to select rows or print
        /// for all locations.
        /// </summary>
        public override string Location_Print_Labels { get { return "Etykiety"; } }
        public override string Location_Print_Label_NoData { get { return "Nie ma etykiet do wydruku. Zaznacz pozycje w spisie lub wybierz wydruk dla wszystkich lokalizacji."; } }
        public override string Location_Print_Hint { get { return "Drukowanie etykiet lokalizacyjnych dla pozycji zaznaczonych lub wszystkich"; } }
        /// <summary>
        /// Shown when the user has no rights in the chosen branch.
        /// </summary>
        public override string Location_NoRights { get { return "Nie masz uprawnień do pracy w tej filii."; } }
        /// <summary>
        /// Action and hint for listing the assets of the selected locations.
        /// </summary>
        public override string Location_ShowAssets { get { return "Pokaż środki"; } }
        public override string Location_ShowAssets_Hint { get { return "Wyświetla listę środków trwałych z zaznaczonych lokalizacji."; } }
        /// <summary>
        /// Shown when a location that still has assets assigned is about to be deleted.
        /// Branch_HasAssets below is the same rule for branches.
        /// </summary>
        public override string Location_HasAssets { get { return "Nie można usunąć lokalizacji mającej przypisane środki trwałe."; } }
        /// <summary>
        /// Two lines, joined by \n, telling the user to confirm the branch choice with ENTER or a
        /// double click.
        /// </summary>
        public override string Location_Select { get { return "Wybierz z poniższej listy filię, w ramach której chcesz pracować.\nWybór zatwierdź klawiszem ENTER lub podwójnym kliknięciem."; } }
        #endregion
        #region branches
        public override string Branch_HasAssets { get { return "Nie można usunąć filii mającej przypisane środki trwałe."; } }
        /// <summary>
        /// Captions for the branch name, the numbering of the three asset kinds, the numbering of
        /// locations, and the single word for branch.
        /// </summary>
        public override string Branch_Name { get { return "Nazwa filii"; } }
        public override string Branch_Prefix_Assets { get { return "Numeracja środków trwałych"; } }
        public override string Branch_Prefix_LowValue { get { return "Numeracja środków niskocennych"; } }
        public override string Branch_Prefix_Intangible { get { return "Numeracja WNiP"; } }
        public override string Branch_Prefix_Location { get { return "Numeracja lokalizacji"; } }
        public override string Branch { get { return "Filia"; } }
        #endregion
        #region problems
        /// <summary>
        /// Captions for the problem report form: reporter, contact with a hint that phone or email
        /// is accepted, and the description with its hint.
        /// </summary>
        public override string Problem_Name { get { return "Osoba zgłaszająca"; } }
        public override string Problem_Contact { get { return "Kontakt"; } }
        public override string Problem_Contact_Hint { get { return "Możesz podać telefon lub email"; } }
        public override string Problem_Description { get { return "Opis problemu"; } }
        public override string Problem_Description_Hint { get { return "Kliknij, aby wprowadzić opis problemu, sugestii lub pytania."; } }
        /// <summary>
        /// Validation message for an empty report, and the thank-you text shown after sending.
        /// </summary>
        public override string Problem_Description_Empty { get { return "Treść zgłoszenia nie może być pusta."; } }
        public override string Problem_Sent { get { return "Dziękujemy, zgłoszenie zostało przyjęte."; } }
        #endregion
        /// <summary>
        /// Three lines, with the irreversible deletion written in capitals, followed by a question
        /// whose confirming button is Clear_Yes.
        /// </summary>
        public override string Clear_Warning { get { return "Uwaga!\nUruchomienie tego procesu spowoduje NIEODWRACALNE SKASOWANIE wszystkich danych\nz kartoteki środków trwałych. Czy na pewno chcesz kontynuować?"; } }
        public override string Clear_Yes { get { return "Tak, skasuj dane"; } }
        /// <summary>
        /// The suffixes match Polish plural forms for the countdown seconds. The _5 form is for
        /// zero and for five or more, _2 for two to four, and _1 for one. A countdown from 5 shows
        /// _5 first, then _2 for 4, 3 and 2, then _1.
        /// </summary>
        public override string Clear_Standby_5 { get { return "Dane zostaną skasowane za {0} sekund. Wciąż możesz przerwać proces."; } }
        public override string Clear_Standby_2 { get { return "Dane zostaną skasowane za {0} sekundy. Wciąż możesz przerwać proces."; } }
        public override string Clear_Standby_1 { get { return "Dane zostaną skasowane za {0} sekundę. Wciąż możesz przerwać proces."; } }
        /// <summary>
        /// Progress text shown during deletion, and the confirmation once the register has been
        /// cleared.
        /// </summary>
        public override string Clear_Deleting { get { return "Kasowanie danych"; } }
        public override string Clear_Deleted { get { return "Dane z kartoteki zostały skasowane"; } }
        /// <summary>
        /// Shown when the register is empty or every item is inactive.
        /// </summary>
        public override string Assets_Print_NoData { get { return "Kartoteka nie zawiera danych lub wszystkie pozycje są nieaktywne"; } }
        /// <summary>
        /// Quotes the label-template and management captions as literals in single quotes rather
        /// than reading Sidebar_Management_Label and Sidebar_Management. Changing those properties
        /// does not update this message.
        /// </summary>
        public override string Assets_Print_NoDefault { get { return "Nie zdefiniowano domyślnego szablonu wydruków. Aby wydrukować etykiety, konieczne jest przygotowanie szablonu za pomocą opcji 'Szablon etykiet' w grupie 'Zarządzanie'."; } }
        /// <summary>
        /// Print range choices: selected items repeated by quantity, selected items once each, or
        /// all items.
        /// </summary>
        public override string Assets_Print_Range { get { return "Wybierz zakres wydruku"; } }
        public override string Assets_Print_Selected { get { return "Zaznaczone pozycje, wg ilości"; } }
        public override string Assets_Print_Selected_Once { get { return "Zaznaczone pozycje, jedna sztuka"; } }
        public override string Assets_Print_All { get { return "Wszystkie pozycje"; } }
        /// <summary>
        /// Label printing action for assets, with its no-data message and hint.
        /// </summary>
        public override string Assets_Print_Labels { get { return "Etykiety"; } }
        public override string Assets_Print_Label_NoData { get { return "Nie ma etykiet do wydruku. Zaznacz pozycje w spisie lub wybierz wydruk dla wszystkich środków."; } }
        public override string Assets_Print_Hint { get { return "Drukowanie etykiet inwentaryzacyjnych dla pozycji zaznaczonych lub wszystkich"; } }
        /// <summary>
        /// The hint defines the filter as items whose database quantity differs from at least one
        /// reading.
        /// </summary>
        public override string Assets_Differences { get { return "Rozbieżności"; } }
        public override string Assets_Differences_Hint { get { return "Przełącza spis w tryb wyświelania tylko pozycji, dla których ilość wg bazy jest inna niż wartość jednego z odczytów."; } }
        /// <summary>
        /// Bulk status change for the selected rows. The selection prompt is split over two lines
        /// with \n.
        /// </summary>
        public override string Assets_ChangeState { get { return "Zmiana statusów"; } }
        public override string Assets_ChangeState_Hint { get { return "Spowoduje zmianę statusów wszystkich zaznaczonych pozycji w spisie na wskazaną wartość."; } }
        public override string Assets_ChangeState_Select { get { return "Wskaż wartość, na jaką ma być ustawiony status\nwe wszystkich zaznaczonych pozycjach."; } }
        public override string Assets_ChangeState_Done { get { return "Zmiana stanu zakończona pomyślnie."; } }
        /// <summary>
        /// Caption quoted by Clone_Description. Its hint says the selected assets are duplicated a
        /// chosen number of times.
        /// </summary>
        public override string Assets_Clone { get { return "Klonuj"; } }
        public override string Assets_Clone_Hint { get { return "Powiela aktualnie zaznaczone środki trwałe zadaną ilość razy"; } }
        /// <summary>
        /// Actions on selected assets, each with a tooltip: start a new inventory of them, or move
        /// them to a chosen location.
        /// </summary>
        public override string Assets_Census { get { return "Inwentaryzuj"; } }
        public override string Assets_Census_ToolTip { get { return "Rozpoczyna nową inwentaryzację zaznaczonych środków trwałych."; } }
        public override string Assets_ChangeLocation { get { return "Przenieś"; } }
        public override string Assets_ChangeLocation_ToolTip { get { return "Przenosi zaznaczone środki trwałe do wskazanej lokalizacji."; } }
        #region asset history
        /// <summary>
        /// Column captions of the change history: time, operator, description, new value and
        /// previous value.
        /// </summary>
        public override string History_Time { get { return "Czas"; } }
        public override string History_Operator { get { return "Operator"; } }
        public override string History_Description { get { return "Opis"; } }
        public override string History_NewValue { get { return "Nowa wartość"; } }
        public override string History_OldValue { get { return "Poprzednia wartość"; } }
        #endregion
        #region query
        /// <summary>
        /// Warning shown on the command screen meant for the administrator.
        /// </summary>
        public override string Query_Warning { get { return "Uwaga! Ten ekran przeznaczony jest dla administratora programu. Nieuważne korzystanie z tego polecenia może spowodować nieodwracalne uszkodzenie lub utratę danych."; } }
        #endregion

        #region move
        /// <summary>
        /// One placeholder formatted with the long date pattern, after the heading for a location
        /// change.
        /// </summary>
        public override string Move_Header { get { return "Zmiana lokalizacji, {0:D}"; } }
        /// <summary>
        /// Description, name and the previous and new location captions for the location-change
        /// document.
        /// </summary>
        public override string Move_Description { get { return "Wyświetla i drukuje dokument zmiany lokalizacji środka trwałego"; } }
        public override string Move_Name { get { return "Zmiany lokalizacji"; } }
        public override string Move_Previous { get { return "Poprzednia lokalizacja"; } }
        public override string Move_Current { get { return "Nowa lokalizacja"; } }
        #endregion
    }
}
