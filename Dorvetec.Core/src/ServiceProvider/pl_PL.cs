/*
 * Supplies Polish user-interface text by overriding DorvetecLocale's string properties with fixed
 * literals, and adds pl_PL2, which inherits every one of them and replaces only two button
 * captions. Each property returns the same literal on every read, so neither class holds state or
 * needs any setup or call order. Many values are composite format strings with numbered
 * placeholders, and several are file-dialog filter strings, so code that uses them must supply the
 * matching arguments or expect the pipe-separated layout. Because every member is an override,
 * code holding a DorvetecLocale reference gets these texts through virtual dispatch.
 */
namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// Polish texts for every screen and message; each property overrides the matching DorvetecLocale
    /// member, and the name says where the text is used.
    /// </summary>
    public class pl_PL : DorvetecLocale
    {
        /// <summary>
        /// Uses the .NET culture-name form (language-region), which CultureInfo accepts, unlike an
        /// underscore form such as the class name.
        /// </summary>
        public override string Language => "pl-PL";
        public override string Authentication_Native_Description => "Wprowadź swoją nazwę użytkownika i hasło, aby rozpocząć korzystanie z programu.";
        public override string Authentication_InvalidLogin => "Zła nazwa użytkownika";
        public override string Authentication_InvalidPassword => "Złe hasło";
        public override string Authentication_NotInRole => "Nie masz uprawnień by wykonać tą czynność.";
        public override string Authentication_Logout => "Wyloguj";
        public override string Authentication_Groups => "Grupy";
        public override string Authentication_Users => "Użytkownicy";
        public override string Authentication_Password => "Hasło";
        public override string Authentication_DBPassword_Description => "Wprowadź hasło dostępu do bazy danych.";
        public override string Authentication_Group => "Nazwa";
        public override string Authentication_ChangePassword => "Zmiana hasła";
        /// <summary>
        /// Two format items: {0} is the installed version and {1} the available one, so the
        /// arguments must come in that order. The doubled \n leaves a blank line between the
        /// question and the version lines.
        /// </summary>
        public override string Update_Available => "Dostępna jest nowa wersja programu. Czy chcesz automatycznie pobrać i zainstalować aktualizację?\n\nZainstalowana wersja: {0}\nDostępna wersja: {1}";
        public override string Update_Downloading => "Pobieranie aktualizacji.";
        public override string Update_Updating => "Instalowanie aktualizacji.";
        public override string Collector_StartupFailed => "Uruchomienie programu obsługi kolektora nie powiodło się.";
        public override string Collector_DataFile => "Plik wymiany danych";
        public override string Collector_AssetsFile => "Plik kartoteki";
        public override string Collector_Program => "Program obsługi kolektora";
        public override string Collector_Port => "Port komunikacyjny";
        public override string Collector_File_Upload => "Tworzenie pliku kartoteki";
        public override string Collector_File_Program => "Uruchamianie programu obsługi kolektora";
        public override string Collector_File_Program_Failed => "Uruchomienie programu zakończone niepowodzeniem";
        public override string Collector_File_Download => "Odczytywanie pliku odpowiedzi";
        public override string Collector_File_Retry => "Brak odpowiedzi z kolektora - ponawianie próby";
        public override string Collector_Manual_Title => "Wprowadzanie kodów";
        public override string Collector_Manual_Code => "Kod:";
        public override string Collector_Manual_Quantity => "Ilość:";
        public override string Collector_Manual_Description => "Przeskanuj lub wprowadź ręcznie kody z etykiet inwentaryzowanych środków. Pamiętaj, by po wprowadzeniu kodu z klawiatury nacisnąć ENTER by zatwierdzić wartość.";
        public override string Collector_Manual_Finish => "Zakończ wprowadzanie";
        public override string Collector_Manual_Delete => "Usuń zaznaczony";
        public override string Collector_Manual_ColCode => "Kod";
        public override string Collector_Manual_ColQuantity => "Ilość";
        public override string Collector_Manual_ColName => "Nazwa";
        public override string Collector_Manual_ColTimestamp => "Czas skanu";
        /// <summary>
        /// The escaped \" sequences put literal quotation marks around the two library file names
        /// in the shown message.
        /// </summary>
        public override string Collector_Argox_MissingDLL => "Nie odnaleziono pliku \"ptprotocol.dll\" lub \"communication.dll\". Komunikacja z kolektorem nie jest możliwa.";
        /// <summary>
        /// One format item; the database error text is inserted after the colon, e.g. an argument
        /// "timeout" gives "Wystąpił błąd bazy danych: timeout".
        /// </summary>
        public override string DB_Error => "Wystąpił błąd bazy danych: {0}";
        public override string Designer_Toolbox => "Przybornik elementów";
        public override string Designer_Selected => "Wybrany element";
        public override string Designer_Properties => "Właściwości wybranego elementu";
        public override string Designer_None => "(brak)";
        public override string Designer_Height => "Wysokość";
        public override string Designer_Width => "Szerokość";
        public override string Designer_DontScale => "Zachowaj wymiary";
        public override string Designer_DontRotate => "Zachowaj orientację";
        public override string Designer_Snap => "Wyrównaj";
        public override string Designer_Name => "Nazwa";
        public override string Designer_Color => "Kolor";
        public override string Designer_Background => "Tło";
        public override string Designer_Font => "Czcionka";
        public override string Designer_IncludeContent => "Dołącz zawartość";
        public override string Designer_Path => "Ścieżka";
        public override string Designer_Alignment => "Wyrównanie";
        public override string Designer_Source => "Źródło";
        public override string Designer_Text => "Tekst";
        public override string Designer_Field => "Pole";
        public override string Designer_Rotation => "Obrót";
        public override string Designer_Stretch => "Rozciągnij";
        public override string Designer_Wrap => "Zawijaj";
        public override string Designer_Thickness => "Grubość";
        public override string Designer_Tool_Text => "Pole tekstowe";
        public override string Designer_Tool_Rectangle => "Prostokąt";
        public override string Designer_Tool_Image => "Obrazek";
        public override string Designer_Tool_Line => "Linia";
        public override string Designer_Tool_Barcode => "Kod paskowy";
        public override string Error_Title => "Błąd programu";
        /// <summary>
        /// Needs four format arguments: {0} and {1} are joined by a colon on one line, then {2} and
        /// {3} each get their own line after a blank line. With string.Format, fewer than four
        /// arguments throws FormatException instead of showing the dialog text.
        /// </summary>
        public override string Error_Message => "W programie wystąpił błąd podczas wykonywania ostatniego polecenia. Należy zrestartować aplikację i spróbować ponownie wykonać czynność. Jeśli problem będzie się powtarzał, zalecane jest skorzystanie z formularza zgłaszania błędów. Poniżej znajdują się informacje techniczne dotyczące problemu.\n\n{0}:{1}\n{2}\n{3}";
        /// <summary>
        /// Same four-item tail as Error_Message, so one argument set can fill either text; only the
        /// opening sentences differ.
        /// </summary>
        public override string Error_Unhandled => "W programie wystąpił błąd. Proszę ponownie uruchomić aplikację. Jeśli problem będzie się powtarzał, zalecane jest skorzystanie z formularza zgłaszania błędów. Poniżej znajdują się informacje techniczne dotyczące problemu.\n\n{0}:{1}\n{2}\n{3}";
        public override string Error_Abort => "Proces został przerwany przez użytkownika.";
        public override string Browser_Insert => "Nowa pozycja";
        public override string Browser_View => "Podgląd";
        public override string Browser_Modify => "Edytuj";
        public override string Browser_Delete => "Usuń";
        /// <summary>
        /// Hints follow one layout: a description, a \n, then a "Skrót:" line naming the shortcut.
        /// The key names are only text, and no key handling depends on them.
        /// </summary>
        public override string Browser_View_Hint => "Wyświetla okno podglądu bieżącej pozycji w spisie, bez możliwości edycji\nSkrót: Enter";
        public override string Browser_Insert_Hint => "Otwiera okno dodawania nowej pozycji do spisu\nSkrót: Insert";
        public override string Browser_Modify_Hint => "Otwiera okno modyfikacj bieżącej pozycji w spisie\nSkrót: M lub F2";
        public override string Browser_Delete_Hint => "Kasowanie wybranej pozycji ze spisu\nSkrót: Delete";
        public override string Browser_Search => "Szukaj";
        public override string Browser_Search_Hint => "Wyświetla panel wyszukiwania pozycji w spisie\nSkrót: Control-F lub F3";
        public override string Browser_Excel => "Eksport";
        public override string Browser_Excel_Hint => "Zapisuje bieżącą zawartość spisu jako arkusz Microsoft Excel.";
        /// <summary>
        /// FileDialog filter format: description|pattern pairs joined by '|', here three pairs
        /// (.xlsx, .xls, all files). An odd number of segments makes FileDialog.Filter throw
        /// ArgumentException. With FilterIndex 1 the .xlsx pair is selected.
        /// </summary>
        public override string Browser_Excel_Filter => "Arkusze Microsoft Excel (*.xlsx)|*.xlsx|Arkusze Microsoft Excel 2003 (*.xls)|*.xls|Wszystkie pliki|*.*";
        /// <summary>
        /// Same caption as Browser_Excel, so in this class both export buttons read alike; pl_PL2
        /// changes only the Excel one.
        /// </summary>
        public override string Browser_CSV => "Eksport";
        public override string Browser_CSV_Hint => "Zapisuje bieżącą zawartość spisu jako plik CSV.";
        /// <summary>
        /// Two description|pattern pairs in the same filter format as Browser_Excel_Filter.
        /// </summary>
        public override string Browser_CSV_Filter => "Plik CSV (*.csv)|*.csv|Wszystkie pliki|*.*";
        public override string Browser_Reports => "Raporty";
        /// <summary>
        /// Breaks the line with \r\n where the neighbouring hints use \n.
        /// </summary>
        public override string Browser_Reports_Hint => "Narzędzie do projektowania i uruchamiania własnych raportów.\r\nSkrót: Control-R";
        public override string Browser_Reports_Designer => "Projektowanie raportów";
        public override string Browser_Reports_Designer_Hint => "Otwiera projektanta raportów, który umożliwia tworzenie nowych wydruków i modyfikację istniejących.";
        public override string Browser_Filter => "Filtruj";
        public override string Browser_Filter_Hint => "Wyświetla ekran filtrowania zawartości spisu\nSkrót: Control-G lub F4";
        public override string Browser_Help => "Pomoc";
        public override string Browser_Help_Hint => "Wyświetla okno pomocy związane z bieżącym spisem\nSkrót: F1";
        /// <summary>
        /// {0} is the total count, e.g. 40 gives "Nie ma pasujących pozycji (ilość wszystkich:
        /// 40)."
        /// </summary>
        public override string Browser_NoMatching => "Nie ma pasujących pozycji (ilość wszystkich: {0}).";
        /// <summary>
        /// {0} is the visible count and {1} the total: 25 and 100 give "Widocznych pozycji: 25 z
        /// 100." Swapping them would show more visible rows than exist.
        /// </summary>
        public override string Browser_Filtered => "Widocznych pozycji: {0} z {1}.";
        public override string Browser_Count => "Ilość pozycji: {0}.";
        /// <summary>
        /// {0} is how many rows are shown before the rest is loaded on click.
        /// </summary>
        public override string Browser_Count_Limit => "Wyświetlanie pierwszych {0} pozycji. Kliknij aby wyświetlić całość.";
        /// <summary>
        /// The leading space is part of the value, so appended to Browser_Count output with 5 and 2
        /// it reads "Ilość pozycji: 5. Zaznaczonych: 2."
        /// </summary>
        public override string Browser_Selected => " Zaznaczonych: {0}.";
        public override string Browser_Loading => "Trwa ładowanie danych";
        /// <summary>
        /// Repeats the shortcuts named in the individual hints (F2/M, Delete, Insert, F3/Control-F,
        /// F4/Control-G, F1) and adds F5, so changing a shortcut in one hint leaves this list stale
        /// unless both are edited.
        /// </summary>
        public override string Browser_Help_Content => "Skróty klawiaturowe:Enter - podgląd bieżącej pozycji\nF2, M - modyfikacja bieżącej pozycji\nDelete - kasowanie bieżącej pozycji\nInsert - dodawanie nowej pozycji do spisu\nF3, Control-F - wyszukiwanie w spisie\nF4, Control-G - filtrowanie spisu\nF5 - ponowne zaczytanie spisu\nF1 - pomoc";
        public override string Browser_Demo_Limit => "Aplikacja pracuje w trybie \"Demo\".\nIlość danych jest ograniczona do {0} pozycji.";
        public override string Browser_NoCurrent => "Nie wybrano pozycji ze spisu.";
        public override string Browser_Delete_Confirm => "Czy na pewno chcesz skasować wybrane w spisie pozycje?";
        /// <summary>
        /// {0} is the number of marked rows; Browser_Delete_Confirm is the wording without a count.
        /// </summary>
        public override string Browser_Delete_Confirm_Multi => "W spisie zaznaczono kilka ({0}) pozycji. Czy na pewno chcesz skasować wszystkie z nich? Ta operacja nie może być cofnięta.";
        public override string Browser_Filter_Prompt => "Wpisz wartość dla filtra";
        /// <summary>
        /// Ends with a space so a value can follow directly; Browser_Search_Searching has no
        /// trailing space.
        /// </summary>
        public override string Browser_Filter_Filtering => "Filtrowanie: ";
        /// <summary>
        /// Operator words are lower-case fragments, not sentences, and carry no placeholders,
        /// unlike most texts in this class.
        /// </summary>
        public override string Browser_Filter_Equal => "równe";
        public override string Browser_Filter_NotEqual => "inne niż";
        public override string Browser_Filter_Greater => "większe niż";
        public override string Browser_Filter_Less => "mniejsze niż";
        public override string Browser_Filter_Contains => "zawiera";
        public override string Browser_Filter_Empty => "jest puste";
        public override string Browser_Filter_StartsWith => "zaczyna się od";
        public override string Browser_Filter_EndsWith => "kończy się na";
        /// <summary>
        /// The parentheses set this pseudo-choice apart from real column names, like
        /// Browser_Search_All and Designer_None.
        /// </summary>
        public override string Browser_Filter_Any => "(dowolna kolumna)";
        public override string Browser_Search_Searching => "Wyszukiwanie:";
        public override string Browser_Search_All => "(wszystkie)";
        public override string Browser_Search_Prompt => "Wpisz poszukiwany tekst";
        public override string Browser_Search_Select => "Zaznacz";
        public override string Browser_Voc => "Wybierz pozycję ze spisu";
        public override string Browser_Visible => "Kolumna widoczna";
        public override string Browser_Sort => "Posortuj";
        public override string Browser_AddToSort => "Dodaj do uporządkowania";
        public override string Browser_Font => "Czcionka ...";
        public override string Browser_Freeze => "Kolumna zamrożona";
        public override string Browser_ShowAll => "Pokaż wszystkie kolumny";
        public override string Browser_Reset => "Przywróć domyślne ustawienia";
        public override string Browser_Open => "Otwórz";
        public override string Browser_Open_Hint => "Otwiera do edycji zaznaczoną w spisie pozycję.\nSkrót: F2 lub M";
        /// <summary>
        /// Names the button by the literal "Przerwij", which is also UI_Abort's value; editing one
        /// without the other makes the message name a button that is not there.
        /// </summary>
        public override string Browser_Locked => "Wybrana pozycja jest aktualnie modyfikowana na innym stanowisku. Możesz poczekać lub wcisnąć \"Przerwij\" by wyświetlić pozycję w trybie podglądu.";
        public override string Browser_InlineEdit => "Bezpośrednia edycja";
        public override string Browser_InlineEdit_Hint => "Włącza/wyłącza tryb bezpośredniej edycji danych";
        public override string Browser_Totals => "Sumowanie i analiza";
        /// <summary>
        /// Each Totals text below except Selected has a single {0} for one computed figure, e.g. a
        /// sum of 12,5 gives "Suma wartości: 12,5".
        /// </summary>
        public override string Browser_Totals_Working => "Obliczanie ...";
        public override string Browser_Totals_Count => "Ilość pozycji: {0}";
        public override string Browser_Totals_Min => "Minimum: {0}";
        public override string Browser_Totals_Max => "Maksimum: {0}";
        public override string Browser_Totals_Sum => "Suma wartości: {0}";
        public override string Browser_Totals_Average => "Wartość średnia: {0}";
        public override string Browser_Totals_Median => "Mediana: {0}";
        public override string Browser_Totals_Distinct => "Różnych wartości: {0}";
        public override string Browser_Totals_Selected => "Zaznaczone pozycje";
        public override string Browser_Import_Name => "Importuj dane";
        public override string Browser_Import_Hint => "Uruchamia kreatora importu danych z zewnętrznego źródła, np. arkusza Microsoft Excel.";
        public override string Browser_Import_Source_Title => "Import danych - wybór źródła";
        public override string Browser_Import_Source_Description => "Wybierz źródło danych z którego mają zostać zaimportowane pozycje do spisu.";
        public override string Browser_Import_Source_Excel => "Arkusz Microsoft Excel";
        public override string Browser_Import_Source_SQL => "Baza danych Microsoft SQL Server";
        public override string Browser_Import_Source_CSV => "Plik CSV lub TSV";
        public override string Browser_Import_Source_Clipboard => "Schowek";
        /// <summary>
        /// Quotes "Dalej" and later "Powrót", the Wizard_Next and Wizard_Back captions without
        /// their « » arrows; renaming those captions leaves these instructions out of step.
        /// </summary>
        public override string Browser_Import_Source_Next => "Kliknij \"Dalej\" aby przejść do konfiguracji wybranego źródła danych.";
        public override string Browser_Import_Params_Processing => "Przetwarzanie danych";
        public override string Browser_Import_Params_FileName => "Nazwa pliku";
        public override string Browser_Import_Params_Encoding => "Kodowanie";
        public override string Browser_Import_Params_Separator => "Separator";
        public override string Browser_Import_Params_Sheet => "Nazwa arkusza";
        public override string Browser_Import_Params_Header => "Ilość wierszy nagłówka";
        public override string Browser_Import_Params_Has_Header => "Dane zawierają nagłówek";
        public override string Browser_Import_Params_Driver => "Wersja sterownika";
        public override string Browser_Import_Params_Error => "Podczas odczytu danych wystąpił błąd: {0}";
        public override string Browser_Import_Params_Title => "Import danych - wybór parametrów";
        public override string Browser_Import_Params_Description => "Wprowadź poniżej parametry dla wybranego źródła danych.";
        public override string Browser_Import_Params_Next => "Kliknij \"Powrót\" aby wybrać inny rodzaj źródła danych.\nKliknij \"Dalej\" aby zobaczyć podgląd danych.";
        public override string Browser_Import_Mapping_Title => "Import danych - podgląd danych";
        public override string Browser_Import_Mapping_Description => "Poniżej znajduje się podgląd danych z wybranego źródła. Użyj kontrolek obok tabeli aby skonfigurać sposób przeniesienia danych do tabeli docelowej.";
        public override string Browser_Import_Mapping_Mapping => "Mapowanie danych";
        public override string Browser_Import_Mapping_Name => "Nazwa mapowania";
        public override string Browser_Import_Mapping_Next => "Kliknij \"Powrót\" aby wybrać inny rodzaj źródła danych.\nKliknij \"Dalej\" aby zaimportować dane.";
        public override string Browser_Import_Mapping_Importing => "Trwa importowanie danych";
        /// <summary>
        /// {0} comes after a line break, so a multi-line error list keeps its own lines below the
        /// question.
        /// </summary>
        public override string Browser_Import_Mapping_Errors => "Podczas importu wystąpiły błędy. Czy mimo to zapisać te pozycje, które udało się zaimportować?\n{0}";
        public override string Browser_Import_Mapping_Success => "Import danych zakończony pomyślnie.";
        public override string Browser_Import_Mapping_Invalid => "Wprowadzona wartość nie jest poprawna";
        /// <summary>
        /// {0} is the error total, shown in parentheses.
        /// </summary>
        public override string Browser_Import_Writer_Errors => "(razem {0} błędów)";
        /// <summary>
        /// Three format items: {0} and {1} identify the field, {2} describes the data error; all
        /// three must be supplied.
        /// </summary>
        public override string Browser_Import_Writer_DataError => "Błąd danych w polu {0} ({1}) - {2}";
        /// <summary>
        /// Two format items joined by a colon after "Błąd zapisu -".
        /// </summary>
        public override string Browser_Import_Writer_WriteError => "Błąd zapisu - {0}: {1}";
        public override string Components_File_AllFiles => "Wszystkie pliki";
        /// <summary>
        /// The \n splits the tooltip into two lines; DELETE is named as the key that clears the
        /// filled-in date.
        /// </summary>
        public override string Components_DateTimePicker_Filled => "Wstawiono bieżącą datę.\nWciśnij DELETE by skasować.";
        public override string Components_Voc_Hint => "Wciśnij F2 aby wyświetlić\nlistę w trybie edycji.";
        public override string Wizard_Back => "« Powrót";
        public override string Wizard_Next => "Dalej »";
        public override string RecEdit_Required => "Pole nie może być puste";
        public override string RecEdit_Unique => "Wartość pola musi być unikalna";
        public override string RecEdit_UniqueBool => "Tylko jedna pozycja może być jednocześnie wybrana";
        public override string RecEdit_Invalid => "Wprowadzona wartość jest niepoprawna";
        public override string UI_Quit => "Czy na pewno chcesz zakończyć pracę z programem?";
        public override string UI_Abort => "Przerwij";
        public override string Common_Ok => "OK";
        public override string Common_Cancel => "Anuluj";
        public override string Common_Yes => "Tak";
        public override string Common_No => "Nie";
        public override string License_Title => "Licencja";
        public override string License_Company => "Nazwa firmy";
        public override string License_ID => "NIP";
        public override string License_Key => "Licencja";
        public override string License_Key_Enter => "Wprowadź";
        public override string License_Kind => "Rodzaj licencji";
        public override string License_NewKey => "Pobierz nowy klucz do wersji demo.";
        /// <summary>
        /// The single {0} is a composite-format item inside the query string, so the text is a
        /// usable address only after formatting with one argument.
        /// </summary>
        public override string License_NewKey_URL => "http://license.example/KluczDemo.aspx?InstId={0}";
        public override string License_Invalid => "Licencja nieprawidłowa";
        public override string License_Demo => "Demo";
        public override string License_Full => "Pełna wersja";
        public override string License_Lifetime => "dożywotnia";
        /// <summary>
        /// The :d specifier applies the formatting culture's short date pattern when {0} is a
        /// DateTime; an integer argument would instead be printed as plain digits.
        /// </summary>
        public override string License_Timed => "do dnia {0:d}";
        public override string Print_Printing => "Składanie wydruku.";
        public override string Print_Empty => "Wydruk jest pusty - zweryfikuj, czy w bazie są jakiekolwiek dane.";
        /// <summary>
        /// {0} is the page number and {1} the record number, each on its own line under the first
        /// sentence.
        /// </summary>
        public override string Print_Progress => "Składanie wydruku.\nNumer strony: {0}.\nNumer rekordu: {1}.";
        public override string Print_Preview_Page => "Strona:";
        /// <summary>
        /// Leading space lets it follow a page number after the Print_Preview_Page label, e.g. a
        /// total of 7 gives " z 7".
        /// </summary>
        public override string Print_Preview_Pages => " z {0}";
        public override string Print_Preview_Scale => "Skala:";
        /// <summary>
        /// Single description|pattern pair, the shortest valid dialog filter; Print_Preview_XLS has
        /// the same form.
        /// </summary>
        public override string Print_Preview_PDF => "Pliki PDF|*.pdf";
        public override string Print_Preview_XLS => "Pliki XLS|*.xls";
        public override string Print_Preview_Print => "Drukuj";
        public override string Print_Preview_SavePDF => "Zapisz PDF";
        public override string Print_Preview_SaveXLS => "Zapisz XLS";
        public override string Print_Preview_Window => "Podgląd wydruku";
        public override string RPC_NoHandler => "Nie znaleziono modułu do obsługi serwisu {0}. Prawdopodobnie nastąpiła próba połączenia z niewłaściwym serwerem lub aktualizacja skryptu nie powiodła się.";
        public override string RPC_Error => "Wystąpił nieobsłużony błąd: {0}: {1}";
        public override string SQL_Execute => "Uruchom";
        public override string SQL_Execute_NonQuery => "Uruchom (NQ)";
        public override string SQL_Executing => "Wykonywanie";
        public override string SQL_Error => "Błąd: {0}";
        public override string SQL_Result => "Ilość wierszy: {0}";
        public override string SQL_Result_NonQuery => "Zmienionych wierszy: {0}";
        public override string Backup_Create_Title => "Wskaż miejsce na plik kopii bezpieczeństwa ...";
        /// <summary>
        /// Same filter as Backup_Restore_Filter, so a copy saved through this dialog matches the
        /// pattern the restore dialog offers.
        /// </summary>
        public override string Backup_Create_Filter => "Kopia bezpieczeństwa|*.lbak";
        public override string Backup_Create_Progress => "Trwa archiwizowanie danych...";
        public override string Backup_Create_Done => "Archiwizacja zakończona pomyślnie.";
        public override string Backup_Restore_Title => "Wskaż plik kopii bezpieczeństwa do odtworzenia ...";
        public override string Backup_Restore_Filter => "Kopia bezpieczeństwa|*.lbak";
        public override string Backup_Restore_Progress => "Trwa odtwarzanie danych...";
        public override string Backup_Restore_Done => "Odtwarzanie zakończone pomyślnie.";
        public override string Starter_Expanders => "Ładowanie rozszerzeń";
        /// <summary>
        /// {0} is the name of the extension being loaded; Starter_Expanders is the wording without
        /// a name.
        /// </summary>
        public override string Starter_Expander => "Ładowanie rozszerzenia: {0}";
        public override string Starter_Services => "Ładowanie usług";
        public override string Starter_DB => "Inicjalizacja bazy danych";
        public override string Starter_License => "Inicjalizacja licencji";
        public override string Starter_License_Invalid => "Parametry licencji są nieprawidłowe.";
        public override string Starter_License_Expired => "Upłynął termin ważności licencji czasowej.";
        public override string Starter_Access => "Konfigurowanie uprawnień";
        public override string Starter_UI => "Ładowanie interfejsu użytkownika";
        /// <summary>
        /// Progress texts have no placeholders, so they can be shown as they are without
        /// formatting.
        /// </summary>
        public override string Progress_Cancelled => "Przerywanie...";
        public override string Progress_Noncancellable => "Proces nie może zostać przerwany";

    }
    /// <summary>
    /// Derives from pl_PL and overrides only two captions; every other text, including Language,
    /// comes from pl_PL unchanged, and virtual dispatch returns these two even through a
    /// DorvetecLocale reference.
    /// </summary>
    public class pl_PL2 : pl_PL
    {
        /// <summary>
        /// The trailing space is part of the returned value, so any caption built by appending text
        /// gets the space before it.
        /// </summary>
        public override string Browser_Insert => "Dodaj ";
        /// <summary>
        /// Replaces only Browser_Excel; Browser_CSV still returns pl_PL's "Eksport", so in this
        /// variant the two export captions differ.
        /// </summary>
        public override string Browser_Excel => "Eksportuj";
    }
}
