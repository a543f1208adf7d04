/*
 * Supplies British English texts by overriding each string property of the base locale type with a
 * constant. Language returns "en-GB". The localization service compares this with its configured
 * language, reading underscores as hyphens, to pick this object. Many texts are composite format
 * strings whose numbered placeholders callers fill with format arguments. Others are file dialog
 * filters made of alternating description and pattern segments. Some embed \n line breaks and name
 * keyboard shortcuts, and the hints and the help text repeat the same key combinations.
 */
using System.Linq;
using System.Text;

namespace Dorvetec.ServiceProvider
{
    /// <summary>
    /// The localization service registers an instance under the base locale type, not under this
    /// class, so lookups must ask for the base type to reach these texts.
    /// </summary>
    class en_GB : DorvetecLocale
    {
        /// <summary>
        /// This must equal the configured language once underscores become hyphens. The comparison
        /// is exact and case-sensitive, so "en-gb" would not select this locale, and the
        /// first-registered locale would be returned instead.
        /// </summary>
        public override string Language
        {
            get { return "en-GB"; }
        }

        public override string Authentication_Native_Description
        {
            get { return "Please enter your credentials to start this application."; }
        }

        public override string Authentication_InvalidLogin
        {
            // The wrong user name and the wrong password have separate texts, so a message can
            // tell which of the two checks failed.
            get { return "Invalid user name"; }
        }

        public override string Authentication_InvalidPassword
        {
            get { return "Invalid password"; }
        }

        public override string Authentication_NotInRole
        {
            get { return "You are not authorized to perform this action."; }
        }

        public override string Authentication_Logout
        {
            get { return "Logout"; }
        }

        public override string Authentication_Users
        {
            get { return "Users"; }
        }

        public override string Authentication_Groups
        {
            get { return "Groups"; }
        }

        public override string Authentication_Password
        {
            get { return "Password"; }
        }

        public override string Authentication_DBPassword_Description
        {
            get { return "Please enter database password."; }
        }

        public override string Authentication_Group
        {
            get { return "Name"; }
        }

        public override string Authentication_ChangePassword
        {
            get { return "Change password"; }
        }

        /// <summary>
        /// Has two placeholders: {0} takes the installed version and {1} the available one. The
        /// \n\n leaves a blank line between the question and the versions. Formatted with "1.2" and
        /// "1.3", the last two lines read "Installed version: 1.2" and "Available version: 1.3".
        /// </summary>
        public override string Update_Available
        {
            get { return "Newer version of this program is available. Do you want to automatically download and install it?\n\nInstalled version: {0}\nAvailable version: {1}"; }
        }

        public override string Update_Downloading
        {
            get { return "Downloading updates."; }
        }

        public override string Update_Updating
        {
            get { return "Installing updates."; }
        }

        public override string Collector_StartupFailed
        {
            get { return "Communication program startup failed."; }
        }

        public override string Collector_DataFile
        {
            get { return "Data file"; }
        }

        public override string Collector_AssetsFile
        {
            get { return "Assets file"; }
        }

        public override string Collector_Program
        {
            get { return "Communication program"; }
        }

        public override string Collector_Port
        {
            get { return "Communication port"; }
        }

        public override string Collector_File_Upload
        {
            get { return "Creating assets file"; }
        }

        public override string Collector_File_Program
        {
            get { return "Starting collector driver"; }
        }

        public override string Collector_File_Program_Failed
        {
            get { return "Collector driver startup failed"; }
        }

        public override string Collector_File_Download
        {
            get { return "Reading response file"; }
        }

        public override string Collector_File_Retry
        {
            get { return "No response from collector - retrying"; }
        }

        public override string Collector_Manual_Title
        {
            get { return "Manual barcode input"; }
        }

        public override string Collector_Manual_Description
        {
            // This long instruction has no \n, so the two sentences wrap only where the control
            // showing them wraps.
            get { return "Scan or enter barcodes from the inventory labels. Remember to press ENTER after each code you enter using keyboard."; }
        }

        public override string Collector_Manual_Code
        {
            // These labels end with a colon, unlike the column header texts below that use the
            // same words without one.
            get { return "Code:"; }
        }

        public override string Collector_Manual_Quantity
        {
            get { return "Quantity:"; }
        }

        public override string Collector_Manual_Finish
        {
            get { return "Finish"; }
        }

        public override string Collector_Manual_Delete
        {
            get { return "Remove selected"; }
        }

        public override string Collector_Manual_ColCode
        {
            get { return "Barcode"; }
        }

        public override string Collector_Manual_ColQuantity
        {
            get { return "Quantity"; }
        }

        public override string Collector_Manual_ColName
        {
            get { return "Name"; }
        }

        public override string Collector_Manual_ColTimestamp
        {
            get { return "Timestamp"; }
        }

        public override string Collector_Argox_MissingDLL
        {
            // The inner quotes are escaped with backslashes, so both library file names appear
            // quoted in the message.
            get { return "File \"ptprotocol.dll\" or \"communication.dll\" is missing. Communication with collector is not possible."; }
        }

        public override string DB_Error
        {
            // {0} receives the error detail. If the text were shown without a format call, the
            // braces would appear literally.
            get { return "Database error occurred: {0}"; }
        }

        public override string Designer_Toolbox
        {
            // The designer texts are short labels with no placeholders and no line breaks, so they
            // can be assigned directly without formatting.
            get { return "Toolbox"; }
        }

        public override string Designer_Selected
        {
            get { return "Selected"; }
        }

        public override string Designer_Properties
        {
            get { return "Properties"; }
        }

        /// <summary>
        /// The parentheses mark the absence of a value rather than a name, in the same style as
        /// "(any column)" and "(all)" further down.
        /// </summary>
        public override string Designer_None
        {
            get { return "(none)"; }
        }

        public override string Designer_Height
        {
            get { return "Height"; }
        }

        public override string Designer_Width
        {
            get { return "Width"; }
        }

        public override string Designer_DontScale
        {
            get { return "Preserve scale"; }
        }

        public override string Designer_DontRotate
        {
            get { return "Preserve orientation"; }
        }

        public override string Designer_Snap
        {
            get { return "Snap to grid"; }
        }

        public override string Designer_Name
        {
            get { return "Name"; }
        }

        public override string Designer_Color
        {
            get { return "Color"; }
        }

        public override string Designer_Background
        {
            get { return "Background"; }
        }

        public override string Designer_Font
        {
            get { return "Font"; }
        }

        public override string Designer_IncludeContent
        {
            get { return "Include content"; }
        }

        public override string Designer_Path
        {
            get { return "Path"; }
        }

        public override string Designer_Alignment
        {
            get { return "Alignment"; }
        }

        public override string Designer_Source
        {
            get { return "Source"; }
        }

        public override string Designer_Text
        {
            get { return "Text"; }
        }

        public override string Designer_Field
        {
            get { return "Field"; }
        }

        public override string Designer_Rotation
        {
            get { return "Rotation"; }
        }

        public override string Designer_Stretch
        {
            get { return "Stretch"; }
        }

        public override string Designer_Wrap
        {
            get { return "Wrap"; }
        }

        public override string Designer_Thickness
        {
            get { return "Thickness"; }
        }

        /// <summary>
        /// The tool names are plain nouns. Designer_Tool_Barcode reads "Barcode", the same text as
        /// Collector_Manual_ColCode.
        /// </summary>
        public override string Designer_Tool_Text
        {
            get { return "Text field"; }
        }

        public override string Designer_Tool_Rectangle
        {
            get { return "Rectangle"; }
        }

        public override string Designer_Tool_Image
        {
            get { return "Image"; }
        }

        public override string Designer_Tool_Line
        {
            get { return "Line"; }
        }

        public override string Designer_Tool_Barcode
        {
            get { return "Barcode"; }
        }

        public override string Error_Title
        {
            get { return "Program error"; }
        }

        public override string Error_Message
        {
            // Four placeholders follow a blank line. {0} and {1} are joined by a colon with no
            // space, and {2} and {3} each sit on their own line. Callers must pass at least four
            // arguments, or String.Format throws a FormatException.
            get { return "There was an error during execution of last command. Please restart application and try again. If the problem persists, use problem reporting form. Below are technical data about the error.\n\n{0}:{1}\n{2}\n{3}"; }
        }

        public override string Error_Unhandled
        {
            // Uses the same four-placeholder layout as Error_Message, so one argument list can
            // format either text.
            get { return "There was an error during execution of this program. Application has been terminated. If the problem persists, use problem reporting form. Below are technical data about the error.\n\n{0}:{1}\n{2}\n{3}"; }
        }

        public override string Error_Abort
        {
            get { return "Process has been cancelled by the user."; }
        }

        /// <summary>
        /// Each of these four short texts has a matching _Hint property below whose last line names
        /// the shortcut.
        /// </summary>
        public override string Browser_Insert
        {
            get { return "New"; }
        }

        public override string Browser_View
        {
            get { return "View"; }
        }

        public override string Browser_Modify
        {
            get { return "Edit"; }
        }

        public override string Browser_Delete
        {
            get { return "Delete"; }
        }

        public override string Browser_View_Hint
        {
            // Each hint ends with a line naming its shortcut key. The \n puts that line under the
            // description.
            get { return "Shows preview window for current position in list.\nShortcut: Enter"; }
        }

        public override string Browser_Insert_Hint
        {
            get { return "Shows form that allows you to add new record to list.\nShortcut: Insert"; }
        }

        public override string Browser_Modify_Hint
        {
            // Names two shortcuts, M and F2. Browser_Open_Hint and the F2, M entry of
            // Browser_Help_Content give the same pair.
            get { return "Shows form that allows you to modify current record in list.\nShortcut: M or F2"; }
        }

        public override string Browser_Delete_Hint
        {
            get { return "Deletes selected records from list\nShortcut: Delete"; }
        }

        public override string Browser_Search
        {
            get { return "Search"; }
        }

        public override string Browser_Search_Hint
        {
            // Joins two shortcuts with "or", the same pair as the F3, Control-F entry in
            // Browser_Help_Content.
            get { return "Shows search panel, that allows you to quickly find desired record.\nShortcut: Control-F or F3"; }
        }

        public override string Browser_Excel
        {
            get { return "Export"; }
        }

        public override string Browser_Excel_Hint
        {
            get { return "Saves current view as Microsoft Excel spreadsheet."; }
        }

        public override string Browser_Excel_Filter
        {
            // A file dialog filter made of pipe-separated description and pattern pairs. There are
            // three pairs here, so with the dialog's 1-based filter index, 1 selects .xlsx, 2
            // selects .xls and 3 selects all files.
            get { return "Microsoft Excel files (*.xlsx)|*.xlsx|Microsoft Excel 2003 files (*.xls)|*.xls|All files|*.*"; }
        }

        public override string Browser_CSV
        {
            // Has the same text as Browser_Excel, so the two export actions differ only in their
            // hint and filter texts.
            get { return "Export"; }
        }

        public override string Browser_CSV_Hint
        {
            get { return "Saves current view as CSV file."; }
        }

        public override string Browser_CSV_Filter
        {
            // Two description and pattern pairs: CSV files first, all files second.
            get { return "CSV files (*.csv)|*.csv|All files|*.*"; }
        }

        public override string Browser_Reports
        {
            get { return "Reports"; }
        }

        public override string Browser_Reports_Hint
        {
            // Uses \r\n for its line break, where the other hints use a bare \n.
            get { return "Run or create predefined custom report.\r\nShortcut: Control-R"; }
        }

        public override string Browser_Reports_Designer
        {
            get { return "Report designer"; }
        }

        public override string Browser_Reports_Designer_Hint
        {
            get { return "Open report designer that allows to create and customize reports."; }
        }

        public override string Browser_Filter
        {
            get { return "Filter"; }
        }

        public override string Browser_Filter_Hint
        {
            // Names Control-G or F4, the same pair listed for filtering in Browser_Help_Content.
            get { return "Shows filter panel, that allows you to narrow the range of records shown in list.\nShortcut: Control-G or F4"; }
        }

        public override string Browser_Help
        {
            get { return "Help"; }
        }

        public override string Browser_Help_Hint
        {
            // F1 here matches the last entry of Browser_Help_Content.
            get { return "Brings up window containing helpful informations about current list.\nShortcut: F1"; }
        }

        public override string Browser_NoMatching
        {
            // {0} takes the total record count. Formatted with 250, the text ends "(total number
            // of records: 250).".
            get { return "No matching records (total number of records: {0})."; }
        }

        public override string Browser_Filtered
        {
            // {0} is the visible count and {1} the total, so 12 and 250 give "Visible records: 12
            // of 250.".
            get { return "Visible records: {0} of {1}."; }
        }

        public override string Browser_Count
        {
            // {0} is the record count, and the trailing period closes the sentence. For example,
            // 250 gives "Number of records: 250.".
            get { return "Number of records: {0}."; }
        }

        public override string Browser_Count_Limit
        {
            // {0} is the row cap. With 1000 the text reads "Showing first 1000 rows. Click to show
            // all data.".
            get { return "Showing first {0} rows. Click to show all data."; }
        }

        public override string Browser_Selected
        {
            // The leading space lets this text be appended straight after a count text. For
            // example, "Number of records: 250." followed by this text with 3 gives "Number of
            // records: 250. Selected: 3.".
            get { return " Selected: {0}."; }
        }

        public override string Browser_Loading
        {
            get { return "Loading data"; }
        }

        public override string Browser_Help_Content
        {
            // One string lists the browser shortcuts, with \n between entries. No line break
            // follows the "Shortcuts:" heading, so the first entry continues on the same line
            // right after the colon.
            get { return "Shortcuts:Enter - view current record\nF2, M - modify current record\nDelete - delete current record\nInsert - add new record\nF3, Control-F - search\nF4, Control-G - filter\nF5 - reload data\nF1 - help"; }
        }

        public override string Browser_Demo_Limit
        {
            // {0} is the record limit for trial mode, and the \n puts the two sentences on
            // separate lines.
            get { return "Application is running in the trial mode.\nAll lists are limited to {0} records."; }
        }

        public override string Browser_NoCurrent
        {
            get { return "Select record from the list first."; }
        }

        public override string Browser_Delete_Confirm
        {
            // The "(s)" lets this one text cover one or more records. Browser_Delete_Confirm_Multi
            // below adds an explicit count instead.
            get { return "Are you sure you want to delete selected record(s)?"; }
        }

        public override string Browser_Delete_Confirm_Multi
        {
            // {0} receives the number of selected records. For example, 40 gives "There are many
            // (40) records selected in the list.".
            get { return "There are many ({0}) records selected in the list. Do you really want to delete all of them? This operation cannot be undone."; }
        }

        public override string Browser_Filter_Prompt
        {
            get { return "Enter value to filter"; }
        }

        public override string Browser_Filter_Filtering
        {
            // The trailing space lets the filter description follow directly after the colon.
            get { return "Filtering: "; }
        }

        /// <summary>
        /// These operator words are lowercase and have no surrounding spaces, so any spacing has to
        /// come from the code that joins them with column names and values.
        /// </summary>
        public override string Browser_Filter_Equal
        {
            get { return "equals"; }
        }

        public override string Browser_Filter_NotEqual
        {
            get { return "not equals"; }
        }

        public override string Browser_Filter_Greater
        {
            get { return "greater than"; }
        }

        public override string Browser_Filter_Less
        {
            get { return "less than"; }
        }

        public override string Browser_Filter_Contains
        {
            get { return "contains"; }
        }

        public override string Browser_Filter_Empty
        {
            get { return "is empty"; }
        }

        public override string Browser_Filter_StartsWith
        {
            get { return "starts with"; }
        }

        public override string Browser_Filter_EndsWith
        {
            get { return "ends with"; }
        }

        public override string Browser_Filter_Any
        {
            // Parenthesized like Designer_None, so it reads as a choice of scope rather than as a
            // column name.
            get { return "(any column)"; }
        }

        public override string Browser_Search_Searching
        {
            // Unlike Browser_Filter_Filtering, this text has no trailing space, so any gap before
            // the search text has to be added where the two are joined.
            get { return "Searching:"; }
        }

        public override string Browser_Search_All
        {
            get { return "(all)"; }
        }

        public override string Browser_Search_Prompt
        {
            get { return "Enter searched text"; }
        }

        public override string Browser_Search_Select
        {
            get { return "Select"; }
        }

        public override string Browser_Voc
        {
            get { return "Select record from the list"; }
        }

        public override string Browser_Visible
        {
            get { return "Column visible"; }
        }

        public override string Browser_Sort
        {
            get { return "Sort"; }
        }

        public override string Browser_AddToSort
        {
            get { return "Add to order"; }
        }
        

        public override string Browser_Font
        {
            // The trailing ellipsis follows the usual menu convention for an item that opens a
            // further dialog.
            get { return "Font ..."; }
        }

        public override string Browser_Freeze
        {
            get { return "Freeze column"; }
        }

        public override string Browser_ShowAll
        {
            get { return "Show all columns"; }
        }

        public override string Browser_Reset
        {
            get { return "Restore default settings"; }
        }

        public override string Browser_Open
        {
            get { return "Open"; }
        }

        public override string Browser_Open_Hint
        {
            // Names the same M or F2 shortcut as Browser_Modify_Hint.
            get { return "Opens current record for modifications.\nShortcut: M or F2"; }
        }

        public override string Browser_Locked
        {
            // The escaped quotes surround "Cancel", which is the same text that Common_Cancel
            // returns.
            get { return "Someone is currently modifying this record. You can either wait or click \"Cancel\" to show it in read-only mode."; }
        }

        public override string Browser_InlineEdit
        {
            get { return "Inline edit"; }
        }

        public override string Browser_InlineEdit_Hint
        {
            // One text covers both states of the toggle, so it does not change with the current
            // mode.
            get { return "Enables/disables inline edit mode of this list"; }
        }

        public override string Browser_Totals
        {
            get { return "Statistics"; }
        }

        public override string Browser_Totals_Working
        {
            // An in-progress text with no placeholder, separate from the per-statistic texts that
            // follow.
            get { return "Calculating ..."; }
        }

        public override string Browser_Totals_Count
        {
            // Each statistic text takes one value in {0}. For example, 42 gives "Count: 42" here
            // and "Sum: 42" for Browser_Totals_Sum.
            get { return "Count: {0}"; }
        }

        public override string Browser_Totals_Min
        {
            get { return "Min: {0}"; }
        }

        public override string Browser_Totals_Max
        {
            get { return "Max: {0}"; }
        }

        public override string Browser_Totals_Sum
        {
            get { return "Sum: {0}"; }
        }

        public override string Browser_Totals_Average
        {
            get { return "Avg.: {0}"; }
        }

        public override string Browser_Totals_Median
        {
            get { return "Median: {0}"; }
        }

        public override string Browser_Totals_Distinct
        {
            get { return "Distinct values: {0}"; }
        }

        public override string Browser_Totals_Selected
        {
            // Has no placeholder and no colon, unlike the statistic texts above it.
            get { return "Selected values"; }
        }

        public override string Browser_Import_Name
        {
            get { return "Import data"; }
        }

        public override string Browser_Import_Hint
        {
            get { return "Starts a wizard to import data into this table from external source like Microsoft Excel spreadsheet."; }
        }

        public override string Browser_Import_Source_Title
        {
            get { return "Data import - source selection"; }
        }

        public override string Browser_Import_Source_Description
        {
            get { return "Select a data source from which you wish to import records into this table."; }
        }

        public override string Browser_Import_Source_Excel
        {
            get { return "Microsoft Excel spreadsheet"; }
        }

        public override string Browser_Import_Source_SQL
        {
            get { return "SQL Server database"; }
        }

        public override string Browser_Import_Source_CSV
        {
            get { return "CSV/TSV file"; }
        }

        public override string Browser_Import_Source_Clipboard
        {
            get { return "Clipboard"; }
        }

        public override string Browser_Import_Source_Next
        {
            // The quoted "Next" is the Wizard_Next text without its trailing ».
            get { return "Click \"Next\" to go to source configuration."; }
        }

        public override string Browser_Import_Params_Processing
        {
            get { return "Processing data"; }
        }

        public override string Browser_Import_Params_FileName
        {
            get { return "File name"; }
        }

        public override string Browser_Import_Params_Encoding
        {
            get { return "Encoding"; }
        }

        public override string Browser_Import_Params_Separator
        {
            get { return "Separator"; }
        }

        public override string Browser_Import_Params_Sheet
        {
            get { return "Sheet name"; }
        }

        /// <summary>
        /// The parameter labels carry no colon. Browser_Import_Params_Header and
        /// Browser_Import_Params_Has_Header both read "Header".
        /// </summary>
        public override string Browser_Import_Params_Header
        {
            get { return "Header"; }
        }

        public override string Browser_Import_Params_Has_Header
        {
            get { return "Header"; }
        }

        public override string Browser_Import_Params_Driver
        {
            get { return "Driver version"; }
        }

        public override string Browser_Import_Params_Error
        {
            // {0} takes the error text from the failed import.
            get { return "Error occured during import: {0}"; }
        }

        public override string Browser_Import_Params_Title
        {
            get { return "Data import - parametes"; }
        }

        public override string Browser_Import_Params_Description
        {
            get { return "Enter following parameters for selected data source."; }
        }

        public override string Browser_Import_Params_Next
        {
            // Two sentences on separate lines, one for each wizard button, with the button words
            // quoted as in Browser_Import_Source_Next.
            get { return "Click \"Back\" to select different data source.\nClick \"Next\" to see records from this source."; }
        }

        public override string Browser_Import_Mapping_Title
        {
            get { return "Data import - preview"; }
        }

        public override string Browser_Import_Mapping_Description
        {
            get { return "Following table has been filled with records from selected data source. Use controls to the right to configure mapping between columns from the data source and columns in destination table."; }
        }

        public override string Browser_Import_Mapping_Mapping
        {
            get { return "Column mapping"; }
        }

        public override string Browser_Import_Mapping_Name
        {
            get { return "Mapping name"; }
        }

        public override string Browser_Import_Mapping_Next
        {
            get { return "Click \"Back\" to select different source.\nClick \"Next\" to import data."; }
        }

        public override string Browser_Import_Mapping_Importing
        {
            get { return "Importing"; }
        }

        public override string Browser_Import_Mapping_Errors
        {
            // {0} is appended on its own line after the question, so a list of several errors
            // keeps its own line breaks.
            get { return "Errors occured during data import. Do you wish to keep successfully imported records anyway?\n{0}"; }
        }

        public override string Browser_Import_Mapping_Success
        {
            get { return "Data import completed successfully."; }
        }

        public override string Browser_Import_Mapping_Invalid
        {
            get { return "Entered value is invalid"; }
        }

        public override string Browser_Import_Writer_Errors
        {
            // {0} is the error count. With 3 the text reads "(3 errors(s))".
            get { return "({0} errors(s))"; }
        }

        public override string Browser_Import_Writer_DataError
        {
            // Has three placeholders: {0} goes before the parentheses, {1} inside them, and {2}
            // after the dash. For example, 2, "Price" and "not a number" give "Data error in
            // column 2 (Price) - not a number".
            get { return "Data error in column {0} ({1}) - {2}"; }
        }

        public override string Browser_Import_Writer_WriteError
        {
            // {0} and {1} are joined by a colon. For example, "IOException" and "Disk full" give
            // "Write error - IOException: Disk full".
            get { return "Write error - {0}: {1}"; }
        }

        public override string Components_File_AllFiles
        {
            get { return "All files"; }
        }

        public override string Components_DateTimePicker_Filled
        {
            // Two lines joined by \n. The second names DELETE as the key that clears the date.
            get { return "Filled with current date.\nPress DELETE to clear."; }
        }

        public override string Components_Voc_Hint
        {
            get { return "Press F2 to show\nlist in edit mode."; }
        }

        public override string Wizard_Back
        {
            // « and » are literal non-ASCII characters in the source, so the file must keep an
            // encoding that preserves them.
            get { return "« Back"; }
        }

        public override string Wizard_Next
        {
            get { return "Next »"; }
        }

        /// <summary>
        /// These validation messages have no placeholders, so none of them names the field that
        /// failed.
        /// </summary>
        public override string RecEdit_Required
        {
            get { return "Field cannot be empty"; }
        }

        public override string RecEdit_Unique
        {
            get { return "Field value has to be unique"; }
        }

        public override string RecEdit_UniqueBool
        {
            get { return "Only one record can has this value selected"; }
        }

        public override string RecEdit_Invalid
        {
            get { return "Entered value is not valid"; }
        }

        public override string UI_Quit
        {
            get { return "Are you sure you want to close the program?"; }
        }

        public override string UI_Abort
        {
            get { return "Abort"; }
        }

        public override string Common_Ok
        {
            // Shared button captions. Browser_Locked quotes the same "Cancel" text.
            get { return "OK"; }
        }

        public override string Common_Cancel
        {
            get { return "Cancel"; }
        }

        public override string Common_Yes
        {
            get { return "Yes"; }
        }

        public override string Common_No
        {
            get { return "No"; }
        }

        public override string License_Title
        {
            get { return "License"; }
        }

        public override string License_Company
        {
            get { return "Company name"; }
        }

        public override string License_ID
        {
            get { return "ID"; }
        }

        public override string License_Key
        {
            get { return "License key"; }
        }

        public override string License_Key_Enter
        {
            get { return "Enter"; }
        }

        public override string License_Kind
        {
            get { return "License scope"; }
        }

        public override string License_NewKey
        {
            get { return "Get new trial key."; }
        }

        public override string License_NewKey_URL
        {
            // {0} is placed into the query parameter at the end of the address. The format call
            // inserts the value as given, with no URL escaping.
            get { return "http://vendor.example/KluczDemo.aspx?InstId={0}"; }
        }

        public override string License_Invalid
        {
            get { return "Invalid license"; }
        }

        public override string License_Demo
        {
            get { return "Trial version"; }
        }

        public override string License_Full
        {
            get { return "Full version"; }
        }

        public override string License_Lifetime
        {
            get { return "lifetime"; }
        }

        public override string License_Timed
        {
            // {0:d} formats a DateTime with the short date pattern of the culture used for
            // formatting. Under en-GB that pattern puts the day before the month.
            get { return "expires on {0:d}"; }
        }

        public override string Print_Printing
        {
            get { return "Print in progress."; }
        }

        public override string Print_Empty
        {
            get { return "Printout is empty - check if there are any data in database."; }
        }

        public override string Print_Progress
        {
            // Three lines: a heading, then {0} for the page number and {1} for the record number.
            // Page 2 and record 57 give "Page number: 2." and "Record number: 57.".
            get { return "Print in progress.\nPage number: {0}.\nRecord number: {1}."; }
        }

        public override string Print_Preview_Page
        {
            get { return "Page:"; }
        }

        public override string Print_Preview_Pages
        {
            // The leading space lets this text follow a current page number. {0} is the page
            // total, so 12 gives " of 12".
            get { return " of {0}"; }
        }

        public override string Print_Preview_Scale
        {
            get { return "Scale:"; }
        }

        public override string Print_Preview_PDF
        {
            // A filter with a single description and pattern pair, so the dialog offers only .pdf
            // files. Print_Preview_XLS does the same for .xls.
            get { return "PDF Files|*.pdf"; }
        }

        public override string Print_Preview_XLS
        {
            get { return "XLS Files|*.xls"; }
        }

        public override string Print_Preview_Print
        {
            get { return "Print"; }
        }

        public override string Print_Preview_SavePDF
        {
            get { return "Save PDF"; }
        }

        public override string Print_Preview_SaveXLS
        {
            get { return "Save XLS"; }
        }

        public override string Print_Preview_Window
        {
            get { return "Print preview"; }
        }

        public override string RPC_NoHandler
        {
            // {0} takes the name of the service that had no handler.
            get { return "There are not handler for {0} service. Probably you've tried to connect to wrong server or terminal update failed."; }
        }

        public override string RPC_Error
        {
            // {0} and {1} are separated by a colon, the same shape as
            // Browser_Import_Writer_WriteError.
            get { return "Unhandled error has occurred: {0}: {1}"; }
        }

        public override string SQL_Execute
        {
            get { return "Execute"; }
        }

        public override string SQL_Execute_NonQuery
        {
            get { return "Execute (NQ)"; }
        }

        public override string SQL_Executing
        {
            get { return "Executing"; }
        }

        public override string SQL_Error
        {
            get { return "Error: {0}"; }
        }

        public override string SQL_Result
        {
            // {0} takes the row count. Formatted with 0, the text reads "Row count: 0".
            get { return "Row count: {0}"; }
        }

        public override string SQL_Result_NonQuery
        {
            get { return "Affecter rows: {0}"; }
        }

        public override string Backup_Create_Title
        {
            get { return "Select target file to write backup to ..."; }
        }

        public override string Backup_Create_Filter
        {
            // The create and restore dialogs use the same single pair, so a file written by backup
            // creation matches the restore filter.
            get { return "Backup file|*.lbak"; }
        }

        public override string Backup_Create_Progress
        {
            get { return "Creating backup ..."; }
        }

        public override string Backup_Create_Done
        {
            get { return "Backup created successfully."; }
        }

        public override string Backup_Restore_Title
        {
            get { return "Select file to restore data from ..."; }
        }

        public override string Backup_Restore_Filter
        {
            get { return "Backup file|*.lbak"; }
        }

        public override string Backup_Restore_Progress
        {
            get { return "Restoring data..."; }
        }

        public override string Backup_Restore_Done
        {
            get { return "Data restored successfully."; }
        }


        /// <summary>
        /// These startup stage texts have no placeholders, except Starter_Expander, which takes
        /// one.
        /// </summary>
        public override string Starter_Expanders
        {
            get { return "Loading expanders"; }
        }

        public override string Starter_Expander
        {
            // {0} takes the name of the item being loaded.
            get { return "Loading exander: {0}"; }
        }

        public override string Starter_Services
        {
            get { return "Loading services"; }
        }

        public override string Starter_DB
        {
            get { return "Initializing database"; }
        }

        public override string Starter_License
        {
            get { return "Initializing license"; }
        }

        public override string Starter_License_Invalid
        {
            get { return "Enter correct license data."; }
        }

        public override string Starter_License_Expired
        {
            get { return "Timed license has expired."; }
        }

        public override string Starter_Access
        {
            get { return "Configuring access rights"; }
        }

        public override string Starter_UI
        {
            get { return "Loading user interface"; }
        }

        public override string Progress_Cancelled
        {
            // Ends with an ellipsis, like the other in-progress texts such as
            // Backup_Restore_Progress.
            get { return "Cancelling..."; }
        }

        public override string Progress_Noncancellable
        {
            // Has no placeholders, so it can be shown without a format call.
            get { return "Process can't be cancelled"; }
        }
    }
}
