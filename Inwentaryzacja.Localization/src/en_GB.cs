/*
 * Supplies the British English user-facing text of the program as read-only properties that
 * override the Locale base. Each getter returns either a literal or a string built from other
 * entries. Many values are composite-format strings, so the caller must supply as many arguments,
 * in the same order, as the {n} placeholders expect. Composite texts quote other labels through
 * this instance, so a renamed label changes every sentence that quotes it. Wizard footers instead
 * take the Back and Next button names from the locale's Current instance. Nothing is cached, and
 * every getter rebuilds its string on each read.
 */
using System;
using System.Linq;
using System.Text;
using Dorvetec.ServiceProvider;

namespace Inwentaryzacja.Localization
{
    /// <summary>
    /// The class is not sealed, and the cross-references inside composite texts (such as Asset_Name
    /// inside RPC_Browse_Info) are virtual calls on this. A subclass that overrides one label
    /// therefore changes every composite text here that quotes it, while the footers follow Current
    /// rather than this.
    /// </summary>
    public class en_GB : Locale
    {
        /// <summary>
        /// Uses the same underscore spelling as the class name. It is not the hyphenated form that
        /// .NET culture names use, so the two cannot be used in place of each other without
        /// conversion.
        /// </summary>
        public override string Language { get { return "en_GB"; } }

        /// <summary>
        /// This is private and not an override, so only getters in this class read it. Every SGT
        /// entry for export, import and the configuration window returns this one placeholder, so
        /// editing it changes all of them together.
        /// </summary>
        private string NotUsed { get { return "[not used in international version]"; } }

        // Loader

        public override string Loader_Services { get { return "Loading services"; } }
        /// <summary>
        /// The loader captions are plain literals with no placeholders, so they can be shown
        /// directly without a formatting call.
        /// </summary>
        public override string Loader_Database { get { return "Initializing database"; } }
        public override string Loader_Expanders { get { return "Loading extensions"; } }
        public override string Loader_UI { get { return "Loading UI"; } }

        // Common

        public override string Common_Name { get { return "Dorvetec Stock Management"; } }
        /// <summary>
        /// These progress captions are bare phrases without trailing punctuation or placeholders,
        /// so callers can place them in a status line or a title as they are.
        /// </summary>
        public override string Common_RetrievingData { get { return "Reading data"; } }
        public override string Common_Processing { get { return "Processing data"; } }
        public override string Common_SavingData { get { return "Writing data"; } }
        public override string Common_Save { get { return "Save"; } }
        public override string Common_Cancel { get { return "Cancel"; } }
        public override string Common_No { get { return "No"; } }
        public override string Common_Yes { get { return "Yes"; } }
        /// <summary>
        /// Holds a single placeholder. Formatting it with 42 gives "Autonumber: 42". String.Format
        /// throws FormatException if {0} has no argument to bind to.
        /// </summary>
        public override string Common_Autonumber { get { return "Autonumber: {0}"; } }
        public override string Common_NotAuthrized { get { return "You are not authorized to access this program. Contact your administrator to set up access for you."; } }

        // License

        public override string License_key_invalid { get { return "License data are not valid. Please enter your license key."; } }
        public override string License_timed_expired { get { return "Your license has expired. Please enter new license key."; } }

        // Main window

        public override string Program_title { get { return "Dorvetec Stock Management"; } }
        /// <summary>
        /// Holds only a suffix pattern and does not read Program_title itself. The caller supplies
        /// the base title as {0}, so "Stock" yields "Stock - trial version".
        /// </summary>
        public override string Program_title_demo { get { return "{0} - trial version"; } }
        /// <summary>
        /// Asset_Code, Asset_Name, Asset_Quantity, Asset_Location and Asset_State are quoted by the
        /// RPC scanning and browsing entries further down. Changing one of these column captions
        /// also changes those terminal prompts.
        /// </summary>
        public override string Asset_Code { get { return "Barcode"; } }
        public override string Asset_Number { get { return "Asset number"; } }
        public override string Asset_Name { get { return "Name"; } }
        public override string Asset_Quantity { get { return "Quantity"; } }
        /// <summary>
        /// Expected quantity and the actual quantity in the next entry are both quoted in
        /// RPC_Browse_Info and in the two RPC_Scanning_Recognized texts.
        /// </summary>
        public override string Asset_Quantity_DB { get { return "Expected quantity"; } }
        public override string Asset_Quantity_Inventory { get { return "Actual quantity"; } }
        /// <summary>
        /// Asset_RealQuantity and Asset_Quantity_Inventory are separate keys with identical text.
        /// Editing one leaves the other unchanged, so both must be updated to keep the wording the
        /// same.
        /// </summary>
        public override string Asset_RealQuantity { get { return "Actual quantity"; } }
        public override string Asset_Value { get { return "Value"; } }
        public override string Asset_Location { get { return "Location"; } }
        public override string Asset_Description { get { return "Description"; } }
        public override string Asset_State { get { return "State"; } }
        public override string Asset_Kind { get { return "Kind"; } }
        public override string Asset_Difference { get { return "Diff."; } }
        /// <summary>
        /// The five reading captions are independent literals with ordinal prefixes, not built from
        /// a pattern. A further reading would need its own entry, declared in Locale so that it can
        /// be overridden here.
        /// </summary>
        public override string Asset_Reading_1 { get { return "1st scanning"; } }
        public override string Asset_Reading_2 { get { return "2nd scanning"; } }
        public override string Asset_Reading_3 { get { return "3rd scanning"; } }
        public override string Asset_Reading_4 { get { return "4th scanning"; } }
        public override string Asset_Reading_5 { get { return "5th scanning"; } }
        public override string Asset_Label_Printed { get { return "Label printed"; } }
        public override string Asset_State_Active { get { return "Active"; } }
        public override string Asset_State_Inventoried { get { return "Inventoried"; } }
        /// <summary>
        /// Finishing_Unscanned_Liquidate quotes this state name, so renaming the state changes that
        /// option in the finishing wizard too.
        /// </summary>
        public override string Asset_State_Liquidated { get { return "Liquidated"; } }
        public override string Asset_State_Inactive { get { return "Inactive"; } }
        public override string Asset_State_Census { get { return "During census"; } }
        public override string Asset_State_Transferred { get { return "Transferred"; } }
        /// <summary>
        /// Asset_State_Transferred2 returns the same English text as Asset_State_Transferred, so
        /// the two states look identical wherever only this text is shown.
        /// </summary>
        public override string Asset_State_Transferred2 { get { return "Transferred"; } }
        public override string Asset_Kind_Asset { get { return "Fixed asset"; } }
        public override string Asset_Kind_LowValue { get { return "Low value asset"; } }
        public override string Asset_Kind_Intangible { get { return "Intangile asset"; } }
        /// <summary>
        /// The sixteen custom field captions share one numbering scheme, but each one is its own
        /// literal. Renaming a field means editing its own line.
        /// </summary>
        public override string Asset_Custom_field_1 { get { return "Custom field 1"; } }
        public override string Asset_Custom_field_2 { get { return "Custom field 2"; } }
        public override string Asset_Custom_field_3 { get { return "Custom field 3"; } }
        public override string Asset_Custom_field_4 { get { return "Custom field 4"; } }
        public override string Asset_Custom_field_5 { get { return "Custom field 5"; } }
        public override string Asset_Custom_field_6 { get { return "Custom field 6"; } }
        public override string Asset_Custom_field_7 { get { return "Custom field 7"; } }
        public override string Asset_Custom_field_8 { get { return "Custom field 8"; } }
        public override string Asset_Custom_field_9 { get { return "Custom field 9"; } }
        public override string Asset_Custom_field_10 { get { return "Custom field 10"; } }
        public override string Asset_Custom_field_11 { get { return "Custom field 11"; } }
        public override string Asset_Custom_field_12 { get { return "Custom field 12"; } }
        public override string Asset_Custom_field_13 { get { return "Custom field 13"; } }
        public override string Asset_Custom_field_14 { get { return "Custom field 14"; } }
        public override string Asset_Custom_field_15 { get { return "Custom field 15"; } }
        public override string Asset_Custom_field_16 { get { return "Custom field 16"; } }
        public override string Asset_Title { get { return "Asset record"; } }
        public override string Asset_Basic { get { return "Basic data"; } }
        public override string Asset_Set { get { return "Set"; } }
        public override string Asset_Readings { get { return "Scans"; } }
        public override string Asset_Custom { get { return "Additional data"; } }
        public override string Asset_History { get { return "Changes tracking "; } }
        /// <summary>
        /// Appends Sidebar_Inventory between escaped quotes. The result ends with: use commands in
        /// "Inventory" group.
        /// </summary>
        public override string Asset_Reading_Hint { get { return "On this tab you can find actual quantities of this asset found during subsequent inventories. To fill those fields with data from portable data collector, use commands in \"" + Sidebar_Inventory + "\" group."; } }
        public override string Asset_Set_None { get { return "This is standalone asset"; } }
        /// <summary>
        /// The part and set texts end with a colon because a list of set members is expected to
        /// follow. The standalone text stands as a complete sentence.
        /// </summary>
        public override string Asset_Set_Part { get { return "This is a part of a set:"; } }
        public override string Asset_Set_Main { get { return "This is a set with following parts:"; } }
        public override string Asset_Owner { get { return "User"; } }
        /// <summary>
        /// The parentheses set these markers apart from real field values when they appear in a
        /// change-history column.
        /// </summary>
        public override string History_Created { get { return "(record added)"; } }
        public override string History_Deleted { get { return "(record deleted)"; } }


        // Reports

        public override string Assets_Header { get { return "Assets list"; } }
        /// <summary>
        /// The differences report uses Should be and Actual value as its two comparison headings.
        /// </summary>
        public override string Differences_Header { get { return "Inventory differences report"; } }
        public override string Differences_ShouldBe { get { return "Should be"; } }
        public override string Differences_Found { get { return "Actual value"; } }
        /// <summary>
        /// The two NoData messages, this one and Inventory_NoData, both tell the user the report
        /// becomes available only after the ongoing inventory is finished. They differ only in the
        /// report name.
        /// </summary>
        public override string Differences_NoData { get { return "Inventory differences report is empty. It will be available only after finishing the ongoing inventory."; } }

        // Inwentory report

        public override string Inventory_Header { get { return "Inventory report"; } }
        /// <summary>
        /// The D specifier is the long date pattern of the culture used for formatting, which is
        /// the current culture unless a format provider is passed. The argument must be a date
        /// value for D to apply as a date pattern.
        /// </summary>
        public override string Inventory_DateInventory { get { return "Inventory date: {0:D}"; } }
        public override string Inventory_DatePrint { get { return "Print date: {0:D}"; } }
        public override string Inventory_No { get { return "No."; } }
        public override string Inventory_Amount { get { return "Q-ty"; } }
        public override string Inventory_Members { get { return "Inventory team"; } }
        /// <summary>
        /// The three column headings are separated by fixed runs of spaces inside the literal.
        /// Lengthening one heading moves the ones after it.
        /// </summary>
        public override string Inventory_Members2 { get { return "First name                    Last name                       Signature"; } }
        public override string Inventory_Head { get { return "Head of inventory team"; } }
        public override string Inventory_Unit { get { return "Stamp and org. name"; } }
        public override string Inventory_NoData { get { return "Inventory report is empty. It will be available only after finishing the ongoing inventory."; } }

        // Print

        public override string Print_PageNumber { get { return "Page {0} of {1}"; } }
        public override string Print_EndOfRows { get { return "End of record"; } }
        /// <summary>
        /// The page, previous and total labels name three running sums of a multi-page printout.
        /// </summary>
        public override string Print_PageSum { get { return "This page"; } }
        public override string Print_PreviousSum { get { return "Previous pages"; } }
        public override string Print_TotalSum { get { return "Total"; } }
        /// <summary>
        /// Concatenates "Printed in " with Common_Name read from this instance, so the footer
        /// follows any change to the program name.
        /// </summary>
        public override string Print_Footer { get { return "Printed in "+Common_Name; } }

        // RPC

        public override string RPC_AlreadyExists { get { return "Asset with this code already exists."; } }
        /// <summary>
        /// Together with RPC_AlreadyExists, these are single-sentence replies about asset codes and
        /// locations, shown on the mobile terminal side.
        /// </summary>
        public override string RPC_NotExists { get { return "Asset with this code does not exists."; } }
        public override string RPC_InvalidLocation { get { return "Location not recognized - synchronize terminal with PC."; } }
        public override string RPC_Main_GoOnline { get { return "Go online"; } }
        public override string RPC_Main_GoOffline { get { return "Go offline"; } }
        /// <summary>
        /// The text matches Common_Name and Program_title but is a separate literal, so editing
        /// Common_Name does not change this title.
        /// </summary>
        public override string RPC_Main_Title { get { return "Dorvetec Stock Management"; } }
        public override string RPC_Main_Scanning { get { return "Scanning"; } }
        public override string RPC_Main_ScanningAmounts { get { return "Scanning (with qty)"; } }
        public override string RPC_Main_Browse { get { return "Browse database"; } }
        public override string RPC_Main_Synchronize { get { return "Synchronize"; } }
        /// <summary>
        /// A single placeholder. Formatting with 3 gives "Read number: 3".
        /// </summary>
        public override string RPC_Main_ReadNumber { get { return "Read number: {0}"; } }
        public override string RPC_Offline_Confirmed { get { return "Switched to offline mode."; } }
        /// <summary>
        /// Five labelled lines joined by \n. Formatting with "Desk", "A1", 2, 1, "R5" gives "Name:
        /// Desk", "Barcode: A1", "Expected quantity: 2", "Actual quantity : 1", "Location: R5". The
        /// quoted labels contain no braces, so {0} to {4} remain the only placeholders.
        /// </summary>
        public override string RPC_Browse_Info { get { return Asset_Name + ": {0}\n" + Asset_Code + ": {1}\n" + Asset_Quantity_DB + ": {2}\n" + Asset_Quantity_Inventory + " : {3}\n" + Asset_Location + ": {4}"; } }
        /// <summary>
        /// For example, "X9" gives "(unknown: X9)".
        /// </summary>
        public override string RPC_Browse_Unknown { get { return "(unknown: {0})"; } }
        public override string RPC_Online_Abort { get { return "Abort"; } }
        public override string RPC_Online_Searching { get { return "Searching for server"; } }
        /// <summary>
        /// {0} is filled with a single value supplied by the caller. Formatting with "PC1" gives
        /// "Connected to PC1".
        /// </summary>
        public override string RPC_Online_Connected { get { return "Connected to {0}"; } }
        public override string RPC_Scanning_CreateAsset { get { return "Create asset"; } }
        /// <summary>
        /// These scanning prompts append a colon to the matching Asset_ caption. With the current
        /// values, this one yields "Quantity:", and the location prompt yields "Location:".
        /// </summary>
        public override string RPC_Scanning_Amount { get { return Asset_Quantity + ":"; } }
        public override string RPC_Scanning_Title { get { return "Scanning"; } }
        public override string RPC_Scanning_Location { get { return Asset_Location + ":"; } }
        public override string RPC_Scanning_Code { get { return Asset_Code + ":"; } }
        public override string RPC_Scanning_Enter { get { return "Enter"; } }
        public override string RPC_Scanning_Name { get { return Asset_Name + ":"; } }
        public override string RPC_Scanning_State { get { return Asset_State + ":"; } }
        /// <summary>
        /// The short form in parentheses fits a field value. The sentence form below it is a full
        /// message for the same situation.
        /// </summary>
        public override string RPC_Scanning_Code_Unknown { get { return "(not recognized)"; } }
        public override string RPC_Scanning_Name_Unknown { get { return "Scanned code has not been recognized."; } }
        public override string RPC_Scanning_Location_Unknown { get { return "Scanned location code has not been recognized."; } }
        public override string RPC_Scanning_Scanned_Location { get { return "(location)"; } }
        /// <summary>
        /// The new context name fills {0}. Formatting with "Room 2" gives "Changed current context
        /// to Room 2.".
        /// </summary>
        public override string RPC_Scanning_Location_Changed { get { return "Changed current context to {0}."; } }
        /// <summary>
        /// Formatting with 3 and 2 gives "Asset recognized. Expected quantity: 3. Actual quantity:
        /// 2.". The two quantity labels come from this instance.
        /// </summary>
        public override string RPC_Scanning_Recognized_Offline { get { return "Asset recognized. " + Asset_Quantity_DB + ": {0}. " + Asset_Quantity_Inventory + ": {1}."; } }
        /// <summary>
        /// Same as the offline text plus a third argument. Formatting with 3, 2 and "R5" ends with
        /// "Expected location: R5.", so callers of this variant must pass three values.
        /// </summary>
        public override string RPC_Scanning_Recognized_Online { get { return "Asset recognized. " + Asset_Quantity_DB + ": {0}. " + Asset_Quantity_Inventory + ": {1}. Expected location: {2}."; } }
        public override string RPC_OK { get { return "OK"; } }
        /// <summary>
        /// {0} has no format specifier, so a date argument is rendered with its default string form
        /// for the formatting culture.
        /// </summary>
        public override string RPC_LastSync { get { return "Last synchronization: {0}"; } }
        public override string RPC_UnavailableOffline { get { return "This command is not available in offline mode"; } }
        public override string RPC_Sending { get { return "Sending: {0}"; } }
        /// <summary>
        /// Defined progress takes a count and a total: 4 and 10 give "Processing: 4 of 10". The
        /// undefined variant on the next line takes only the count, for when no total is known.
        /// </summary>
        public override string RPC_ProgressDef { get { return "Processing: {0} of {1}"; } }
        public override string RPC_ProgressUndef { get { return "Processing: {0}"; } }
        /// <summary>
        /// Uploading and Downloading each take one value for {0}, in the same way as RPC_Sending.
        /// </summary>
        public override string RPC_Uploading { get { return "Uploading: {0}"; } }
        public override string RPC_Downloading { get { return "Downloading: {0}"; } }
        public override string RPC_Finished { get { return "Finished."; } }
        public override string RPC_Assets { get { return "Assets"; } }
        public override string RPC_Locations { get { return "Locations"; } }
        public override string RPC_Branches { get { return "Branches"; } }
        public override string RPC_Edit_UpdateAsset { get { return "Update asset"; } }
        public override string RPC_Edit_List { get { return "Show list"; } }
        public override string RPC_Edit_Saved { get { return "Changes have been saved"; } }
        /// <summary>
        /// The two edit titles share the "name - edit" pattern, which is separate from the shorter
        /// Edit and Add button captions below.
        /// </summary>
        public override string RPC_Edit_Branch { get { return "Branches - edit"; } }
        public override string RPC_Edit_Location { get { return "Locations - edit"; } }
        public override string RPC_Edit { get { return "Edit"; } }
        public override string RPC_Add { get { return "Add"; } }
        public override string RPC_Browse { get { return "Assets' list"; } }
        public override string RPC_Browse_Unavailable { get { return "This asset is not available"; } }
        public override string RPC_Browse_Sort { get { return "Change sort order"; } }


        // Export

        public override string Export_Exporting { get { return "Exporting assets database"; } }
        public override string Export_Exported { get { return "Assets database export successful."; } }
        public override string Export_Title { get { return "Asset database export"; } }
        /// <summary>
        /// Three lines joined by \n. The caller's error description fills {0} on the last line.
        /// </summary>
        public override string Export_Error { get { return "Error occurred during export.\nCheck if you have rights to write to target directory.\nError description: {0}"; } }
        public override string Export_Destination { get { return "Target file"; } }
        public override string Export_Kind { get { return "Export format:"; } }
        /// <summary>
        /// These captions name the export formats that the export wizard offers. Export_SGT and
        /// Import_Source_SGT have real text, while their detail pages return NotUsed.
        /// </summary>
        public override string Export_CSV { get { return "Text file (CSV)"; } }
        public override string Export_Backup { get { return "Backup"; } }
        public override string Export_SQL { get { return "Database (SQL)"; } }
        public override string Export_SGT { get { return "Subiekt GT"; } }
        public override string Export_Terminal { get { return "Windows Mobile/CE"; } }
        /// <summary>
        /// Wizard_Next is read from DorvetecLocale.Current each time this property is read, not from
        /// this class. The button name therefore follows whichever locale is current, which need
        /// not be en_GB. Every footer that quotes Wizard_Next or Wizard_Back works the same way.
        /// </summary>
        public override string Export_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to set up export parameters."; } }
        /// <summary>
        /// The double \n inserts a blank line between the two paragraphs of the description.
        /// </summary>
        public override string Export_CSV_Description { get { return "This process will save assets record in format that allows further processing in external applications, such as Microsoft Excel.\n\nWhen the process is completed, all or part of assets record will be available in specified file."; } }
        public override string Export_CSV_OnlyStatus { get { return "Export only assets in this state"; } }
        public override string Export_CSV_SkipMatching { get { return "Skip matching assets"; } }
        public override string Export_CSV_SkipMissing { get { return "Skip missing assets"; } }
        public override string Export_CSV_SkipExtra { get { return "Skip extra assets"; } }
        public override string Export_CSV_Separator { get { return "Column separator"; } }
        public override string Export_CSV_Encoding { get { return "Encoding"; } }
        /// <summary>
        /// Mentions only the Next button, unlike Export_Backup_Footer, which names Back as well.
        /// </summary>
        public override string Export_CSV_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to save the data."; } }
        public override string Export_Backup_Title { get { return "Assets database export - backup"; } }
        /// <summary>
        /// This validation message and Import_CSV_MissingFile both ask for a file name before the
        /// wizard can continue.
        /// </summary>
        public override string Export_Backup_FileMissing { get { return "Enter destination file name before continuing."; } }
        public override string Export_Backup_Description { get { return "Database backup is useful in case of computer malfunction or accidental data deletion. You can also move data between separate program installations using backups."; } }
        /// <summary>
        /// Names Wizard_Back first and then Wizard_Next, both read from DorvetecLocale.Current. The
        /// blank line between the two sentences is the double \n.
        /// </summary>
        public override string Export_Backup_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Back + "\" to change kind of export.\n\nClick on \"" + DorvetecLocale.Current.Wizard_Next + "\" to save the data."; } }
        /// <summary>
        /// These four export pages return the shared NotUsed placeholder instead of their own
        /// wording.
        /// </summary>
        public override string Export_SGT_Title { get { return NotUsed; } }
        public override string Export_SGT_Description { get { return NotUsed; } }
        public override string Export_SGT_Footer { get { return NotUsed; } }
        public override string Export_SGT_NoDocument { get { return NotUsed; } }

        // Import

        public override string Import_Done { get { return "Assets import completed successfully."; } }
        /// <summary>
        /// The @ prefix changes nothing here because the literal has no backslashes. Formatting
        /// with "A1" and "duplicate code" gives "Asset A1 will be skipped. Reason: duplicate
        /// code.".
        /// </summary>
        public override string Import_Skipped { get { return @"Asset {0} will be skipped. Reason: {1}."; } }
        public override string Import_Error { get { return "There was an error during import"; } }
        public override string Import_MissingSource { get { return "Source file name does not exists or is unavailable."; } }
        public override string Import_File { get { return "Source file"; } }
        public override string Import_CSV_NoSeparator { get { return "You have to select at least one column separator."; } }
        /// <summary>
        /// The message describes a negative number of header rows, so zero header rows is the
        /// lowest value it allows.
        /// </summary>
        public override string Import_CSV_InvalidHeader { get { return "Number of header rows can't be less than 0."; } }
        /// <summary>
        /// Used to label unnamed columns. Formatting with 3 gives "Column 3".
        /// </summary>
        public override string Import_CSV_Column { get { return "Column {0}"; } }
        /// <summary>
        /// Two lines. The error text the caller supplies fills {0} after the colon.
        /// </summary>
        public override string Import_XLS_Error { get { return "Source file or sheet name invalid.\nExcel reported error: {0}"; } }
        public override string Import_Preview_Title { get { return "Assets import - source file preview"; } }
        /// <summary>
        /// Quotes Back and then Next, both from Current, inside one paragraph with no line breaks,
        /// unlike the two-paragraph footers.
        /// </summary>
        public override string Import_Preview_Description { get { return "In the following table are data from selected file. Use drop-down lists to select which column containst which information about assets. If data in table seems corrupted or unreadable, click on \"" + DorvetecLocale.Current.Wizard_Back + "\" and validate your import parameters. Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to confirm settings and add assets into database."; } }
        public override string Import_Preview_Columns { get { return "Column configuration"; } }
        public override string Import_Preview_Options { get { return "Import options"; } }
        public override string Import_Preview { get { return "Data preview"; } }
        /// <summary>
        /// These four options describe how imported rows whose barcode matches an existing asset
        /// are handled: skip, update, clone or add quantities.
        /// </summary>
        public override string Import_Preview_SkipExisting { get { return "Skip existing assets (by barcode)"; } }
        public override string Import_Preview_UpdateExisting { get { return "Update existing assets"; } }
        public override string Import_Preview_AddExisting { get { return "Create clones of existing assets"; } }
        public override string Import_Preview_Sum { get { return "Add quantities to existing assets"; } }
        /// <summary>
        /// These two options describe how imported assets from unknown locations are handled: skip
        /// them or add the missing locations.
        /// </summary>
        public override string Import_Preview_SkipUnknown { get { return "Skip assets from unknown locations"; } }
        public override string Import_Preview_AddMissing { get { return "Add missing locations"; } }
        /// <summary>
        /// Back comes first and Next second, separated by a blank line, as in Export_Backup_Footer.
        /// </summary>
        public override string Import_Preview_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Back + "\" to change import parameters.\n\nClick on \"" + DorvetecLocale.Current.Wizard_Next + "\" to add assets to database."; } }
        public override string Import_Source_Title { get { return "Assets import - source selection"; } }
        public override string Import_Source_Description { get { return "This process allows you to copy assets record from your exising program or file.\nFirst you have to select what kind of data you want to import."; } }
        /// <summary>
        /// The source kinds listed here are the choices on the import source page, whose footer
        /// names only the Next button.
        /// </summary>
        public override string Import_Source_CSV { get { return "Text file (CSV, TSV)"; } }
        public override string Import_Source_XLS { get { return "Microsoft Excel spreadsheet(XLS)"; } }
        public override string Import_Source_SQL { get { return "Database (SQL Server)"; } }
        public override string Import_Source_Backup { get { return "Backup"; } }
        public override string Import_Source_SGT { get { return "Subiekt GT"; } }
        public override string Import_Source_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to set up import parameters."; } }
        public override string Import_CSV_Title { get { return "Assets import - CSV file"; } }
        public override string Import_CSV_Description { get { return "Select source file and enter import parameters. If you are not sure about parameters, select only file name and leave other options unchanged."; } }
        public override string Import_CSV_Encoding { get { return "Encoding"; } }
        /// <summary>
        /// The checkbox caption and the header row count on the next line describe the same
        /// setting, whether the file has a header and how many rows it takes.
        /// </summary>
        public override string Import_CSV_Header { get { return "File has a header"; } }
        public override string Import_CSV_HeaderLines { get { return "Header rows"; } }
        public override string Import_CSV_Separator { get { return "Column separator"; } }
        /// <summary>
        /// The four separator names are captions only. The characters they stand for are chosen
        /// elsewhere, not in this class.
        /// </summary>
        public override string Import_CSV_SepComma { get { return "Comma"; } }
        public override string Import_CSV_SepSemicolon { get { return "Semicolon"; } }
        public override string Import_CSV_SepTab { get { return "Tab"; } }
        public override string Import_CSV_SepPipe { get { return "Pipe"; } }
        public override string Import_CSV_Quote { get { return "Treat quote as beginning and end of single column"; } }
        /// <summary>
        /// Next comes first and Back second here, which is the reverse of Import_Preview_Footer.
        /// </summary>
        public override string Import_CSV_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to see the content of file.\n\nClick on \"" + DorvetecLocale.Current.Wizard_Back + "\" to change kind of import source."; } }
        public override string Import_CSV_MissingFile { get { return "Enter source file name before continuing"; } }
        public override string Import_Backup_Title { get { return "Assets import - backup"; } }
        public override string Import_Backup_Description { get { return "Select source file to import assets from. You can also decide to delete existing assets record prior to importing data."; } }
        public override string Import_Backup_Replace { get { return "Delete existing assets record"; } }
        /// <summary>
        /// Keeps the same Next-then-Back order as Import_CSV_Footer.
        /// </summary>
        public override string Import_Backup_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to import data.\n\nClick on \"" + DorvetecLocale.Current.Wizard_Back + "\" to change kind of import source."; } }
        /// <summary>
        /// The file name fills {0}. Formatting with "old.bak" gives "File old.bak does not seems to
        /// be valid assets backup.".
        /// </summary>
        public override string Import_Backup_Invalid { get { return "File {0} does not seems to be valid assets backup."; } }
        /// <summary>
        /// The three SGT import pages return the shared NotUsed placeholder.
        /// </summary>
        public override string Import_SGT_Title { get { return NotUsed; } }
        public override string Import_SGT_Description { get { return NotUsed; } }
        public override string Import_SGT_Footer { get { return NotUsed; } }
        public override string Import_XLS_Title { get { return "Assets import - Excep spreadsheet"; } }
        public override string Import_XLS_Description { get { return "Select source file and source sheet, from which you want to import data. If data are contained in multiple sheets, you have to repeat process for every one of them."; } }
        /// <summary>
        /// Next comes first and then Back, the same order as the other import source pages.
        /// </summary>
        public override string Import_XLS_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to see content of selected sheet.\n\nClick on \"" + DorvetecLocale.Current.Wizard_Back + "\" to change kind of import source."; } }
        public override string Import_XLS_XLSX { get { return "Import from XLSX file"; } }
        public override string Import_XLS_Spreadsheet { get { return "Sheet"; } }
        public override string Import_XLS_Reading { get { return "Retrieving sheets list"; } }
        /// <summary>
        /// The double \n leaves a blank line before the caller-supplied error description in {0}.
        /// </summary>
        public override string Import_XLS_Invalid { get { return "Selected file doesn't seems to be valid Microsoft Excel spreadsheet or is used by another program.\n\nError description: {0}"; } }
        public override string Import_XLS_MissingFile { get { return "Before starting you have to select source file."; } }
        public override string Import_XLS_MissingSheet { get { return "Before starting you have to select source sheet."; } }

        // Clone

        public override string Clone_Title { get { return "Clone asset"; } }
        /// <summary>
        /// Quotes Assets_Clone, the toolbar caption, so the description names the button as it
        /// appears. The double \n splits the text into two paragraphs.
        /// </summary>
        public override string Clone_Description { get { return "Using the \"" + Assets_Clone + "\" function you can quickly enter multiple similar assets. Before starting, you have to select at least one asset in assets record.\n\nSelected asses will be cloned given amount of times. Each new asset will have new, unique barcode, but all other informations will be copied from source asset."; } }
        public override string Clone_Count { get { return "Number of clones"; } }
        /// <summary>
        /// Back comes first and Next second. Back leads to the assets record rather than to an
        /// earlier wizard page.
        /// </summary>
        public override string Clone_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Back + "\" to go back to assets record.\n\nClick on \"" + DorvetecLocale.Current.Wizard_Next + "\" to clone assets."; } }

        // Batch collector

        public override string Collector_Preview_Title { get { return "Read data from batch collector"; } }
        /// <summary>
        /// Each colour line starts with \n - so that it renders as its own list line. The closing
        /// sentence quotes Asset_Name from this instance as the column to fill in for unrecognized
        /// codes.
        /// </summary>
        public override string Collector_Preview_Description { get { return "The following table contains data retrieved from batch collector along with informations from assets database. Color key:\n - green - matching assets\n - red - missing assets\n - blue - extra assets\n - black - unrecognized\nIn extra or missing assets you can change actual amount in the table. To add new assets based on unrecognized code, enter its name in \"" + Asset_Name + "\" column."; } }
        public override string Collector_Preview_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to import data."; } }
        public override string Collector_Preview_Updating { get { return "Updating assets database"; } }
        /// <summary>
        /// Uses a custom date pattern with a four-digit year, two-digit month and day, and a
        /// 24-hour time with minutes. Unlike {0:D}, it does not follow the culture's long date
        /// pattern.
        /// </summary>
        public override string Collector_Preview_Added { get { return "Added during inventory: {0:yyyy-MM-dd HH:mm}"; } }
        public override string Collector_Preview_Finished { get { return "Inventory database update finished successfully."; } }
        public override string Collector_Connecting_Title { get { return "Reading data from batch collector"; } }
        public override string Collector_Connecting_Description { get { return "Trying to communicate with batch collector.\n\nPower on the device and select transmission option. Depending on the device model, it can be named \"Send data\" or \"Synchronize\"."; } }
        /// <summary>
        /// Only Back is a button here. The second paragraph asks for an action on the device
        /// instead of a click.
        /// </summary>
        public override string Collector_Connecting_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Back + "\" to abort and change settings.\n\nTransmit data from batch collector to continue."; } }
        /// <summary>
        /// Two instruction lines, a blank line, then the caller's error text in {0}.
        /// </summary>
        public override string Collector_Connecting_Error { get { return "Error occurred during connection attempt.\nVerify settings and cable connection and try again.\n\n{0}"; } }
        public override string Collector_Parameters_Title { get { return "Read data from batch colelctor"; } }
        /// <summary>
        /// Quotes Collector_Parameters_Source_Manual, Sidebar_Inventory_New,
        /// Sidebar_Inventory_Finish and Sidebar_Inventory from this instance. Renaming any of those
        /// captions keeps these instructions in step.
        /// </summary>
        public override string Collector_Parameters_Description { get { return "Before starting, check the following communication parameters. If you want to synchronize data with Windows CE-based mobile terminal, you can use \"Synchronize\" option on the device without starting this process.\n\nTo enter barcodes using barcode scanner or computer keyboard, select \"" + Collector_Parameters_Source_Manual + "\" option.\n\nIf you have completed inventory earlier, you can delete its results (scanned amounts) using \"" + Sidebar_Inventory_New + "\" command in \"" + Sidebar_Inventory + "\" group.\n\nAfter importing data collected from all the inventory teams, use \"" + Sidebar_Inventory_Finish + "\" command in \"" + Sidebar_Inventory + "\" group."; } }
        public override string Collector_Parameters_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to begin transmission."; } }
        public override string Collector_Parameters_ReadNumber { get { return "Inventory team number"; } }
        public override string Collector_Parameters_CurrentValues { get { return "Current amounts"; } }
        public override string Collector_Parameters_Source { get { return "Data source"; } }
        public override string Collector_Parameters_Source_Collector { get { return "batch collector"; } }
        /// <summary>
        /// The source values are lowercase because they read as sentence fragments. Source_Manual
        /// is also quoted mid-sentence in Collector_Parameters_Description.
        /// </summary>
        public override string Collector_Parameters_Source_Manual { get { return "manual entry"; } }
        public override string Collector_Parameters_Assets { get { return "Send assets' database"; } }
        /// <summary>
        /// The replace and add options answer the Current amounts setting on the same page, so they
        /// are also phrased as lowercase fragments.
        /// </summary>
        public override string Collector_Parameters_CurrentValues_Replace { get { return "replace"; } }
        public override string Collector_Parameters_CurrentValues_Add { get { return "add to new"; } }
        public override string Collector_Parameters_Warning { get { return "Following settings should not be changed unless you know what you are doing or have been instructed to do so."; } }
        public override string Collector_Parameters_ManualInfo { get { return "In manual entry mode, you have to scan or enter assets' codes into window on following screen."; } }

        // Inventory wizard

        public override string Finishing_Title { get { return "Finishing inventory"; } }
        /// <summary>
        /// Quotes Finishing_Unscanned_LeaveUnchanged inside Finishing_Unscanned, so the advised
        /// option name always matches the labels on this page.
        /// </summary>
        public override string Finishing_Description { get { return "During this process, actual amount of each asset will be set. It is determined by amounts entered by each inventory team.\n\nIf inventory was made by more than one team (same assets were scanned a few times, each time by different team), differences between amounts have to be agreed.\n\nIf you are performing partial census, it is advised to select \"" + Finishing_Unscanned_LeaveUnchanged + "\" in \"" + Finishing_Unscanned + "\" field."; } }
        public override string Finishing_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to set new actual amounts."; } }
        public override string Finishing_Differences { get { return "In case of differences"; } }
        public override string Finishing_Unscanned { get { return "Skipped assets"; } }
        /// <summary>
        /// The three conflict rules are lowercase fragments that complete the Finishing_Differences
        /// caption.
        /// </summary>
        public override string Finishing_Differences_Last { get { return "use last team's amount"; } }
        public override string Finishing_Differences_Majority { get { return "use majority rule"; } }
        public override string Finishing_Differences_Sum { get { return "sum all reads"; } }
        /// <summary>
        /// Built from "mark as " and Asset_State_Liquidated, so it reads "mark as Liquidated" and
        /// follows that state's text.
        /// </summary>
        public override string Finishing_Unscanned_Liquidate { get { return "mark as " + Asset_State_Liquidated; } }
        public override string Finishing_Unscanned_LeaveUnchanged { get { return "leave unchanged"; } }
        public override string Finishing_Unscanned_SetZero { get { return "set actual amount to zero"; } }
        public override string Finishing_Filling { get { return "Setting amounts"; } }
        public override string Finishing_Finished { get { return "Process completed successfully."; } }
        /// <summary>
        /// The \n places the question on its own line below the explanation.
        /// </summary>
        public override string Finishing_NotStarted { get { return "There are no assets marked for census in database.\nDo you want to use all assets instead?"; } }
        public override string Starting_Title { get { return "Starting inventory"; } }
        /// <summary>
        /// The double \n separates the description from the backup advice.
        /// </summary>
        public override string Starting_Description { get { return "This process will clear all readings and actual amount of each asset. Current location and expected amount remains unchanged. If you want to perform census in only a few locations, check them in following list.\n\nBefore starting new inventory it is adviced to create backup of assets record."; } }
        public override string Starting_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to clear data from previous inventories."; } }
        public override string Starting_Clearing { get { return "Clearing data"; } }
        public override string Starting_Finished { get { return "Old inventory data has been cleared."; } }
        public override string Starting_CopyAmounts { get { return "Copy actual quantities to expected quantity column."; } }
        public override string Starting_All { get { return "Select all locations."; } }

        // Series wizard

        public override string Series_Setup_Title { get { return "Add series of locations"; } }
        /// <summary>
        /// The description points the user to leading zeros in the number fields as a way to set
        /// the generated number length.
        /// </summary>
        public override string Series_Setup_Description { get { return "This process allows you to create series of similarly named locations, for instance: rooms.\n\nSet up parameters for the process in form below. You may use zeros in first/last number fields to enforce appriopriate length."; } }
        public override string Series_Setup_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to see generated set of locations."; } }
        public override string Series_Setup_Name_Prefix { get { return "Name prefix"; } }
        public override string Series_Setup_Name_Suffix { get { return "Name suffix"; } }
        public override string Series_Setup_Code_Prefix { get { return "Code prefix"; } }
        public override string Series_Setup_Code_Suffix { get { return "Code suffix"; } }
        public override string Series_Setup_First { get { return "First number"; } }
        public override string Series_Setup_Last { get { return "Last number"; } }
        /// <summary>
        /// The field label fills {0} between quotes. Formatting with "First number" gives: Enter
        /// integer value in field "First number".
        /// </summary>
        public override string Series_Setup_RequiredInteger { get { return "Enter integer value in field \"{0}\"."; } }
        public override string Series_Setup_Progress { get { return "Generating numbers"; } }
        public override string Series_Preview_Title { get { return "Add series of locations - preview"; } }
        public override string Series_Preview_Description { get { return "Below are the names of generated locations. They are not yet written to the database."; } }
        /// <summary>
        /// Next comes first and Back second, because Back returns to the parameters page.
        /// </summary>
        public override string Series_Preview_Footer { get { return "Click on \"" + DorvetecLocale.Current.Wizard_Next + "\" to save those locations to the database.\n\nClick on \"" + DorvetecLocale.Current.Wizard_Back + "\" to change parameters."; } }

        // SGT Configuration window

        public override string SGT_Server { get { return NotUsed; } }
        public override string SGT_Login { get { return NotUsed; } }
        public override string SGT_Password { get { return NotUsed; } }
        public override string SGT_Authentication { get { return NotUsed; } }
        public override string SGT_Subject { get { return NotUsed; } }
        public override string SGT_Authentication_Windows { get { return NotUsed; } }
        public override string SGT_Authentication_SQL { get { return NotUsed; } }
        public override string SGT_Error_Connection { get { return NotUsed; } }


        // About window

        public override string About_Version { get { return "Version {0}"; } }
        public override string About_EULA { get { return "[International version of EULA not yet available]"; } }

        // Welcome window

        public override string Welcome_Info { get { return "Welcome to \"" + Common_Name + "\".\n\nTo see your assets record, make changes or print barcode labels, click on \"" + Sidebar_Assets_List + "\".\n\nIf you want to import data from other program or from Microsoft Excel spreadsheet, use the \"" + Sidebar_Assets_Import + "\" option.\n\nTo download readings from batch collector or print a inventory report, click on the \"" + Sidebar_Inventory + "\" group in the lower left corner of this window.\n\nTo see step-by-step tutorial how to perform various processes, click on \"" + Sidebar_Informations_Help + "\"."; } }
        /// <summary>
        /// Formats the expiry with the culture's long date pattern, in the same way as the report
        /// dates.
        /// </summary>
        public override string Welcome_License_Demo_Timed { get { return "Program works in trial mode and will expire on {0:D}."; } }
        public override string Welcome_License_Demo { get { return "Program works in trial mode."; } }
        /// <summary>
        /// Takes three arguments: two values for the licensee part and a date in {2}. The variant
        /// without "Timed" on the next line takes only the first two.
        /// </summary>
        public override string Welcome_License_Full_Timed { get { return "Program licensed to {0} ({1}). License will expire on {2:D}."; } }
        public override string Welcome_License_Full { get { return "Program licensed to {0} ({1})."; } }
        /// <summary>
        /// Welcome_Skip and Config_Skip present the same choice in opposite senses: this one hides
        /// the screen, while Config_Skip is worded as showing it.
        /// </summary>
        public override string Welcome_Skip { get { return "Don't show this screen again, go straight to the assets record."; } }

        // Sidebar

        public override string Sidebar_Assets { get { return "Assets"; } }
        /// <summary>
        /// Welcome_Info quotes this text. Assets_Header has the same wording but is a separate
        /// literal.
        /// </summary>
        public override string Sidebar_Assets_List { get { return "Assets list"; } }
        public override string Sidebar_Assets_Liquidated { get { return "Liquidated assets"; } }
        public override string Sidebar_Assets_Locations { get { return "Locations"; } }
        public override string Sidebar_Assets_Import { get { return "Import data"; } }
        public override string Sidebar_Assets_Print { get { return "Print assets list"; } }
        public override string Sidebar_Assets_Export { get { return "Export data"; } }
        public override string Sidebar_Assets_ChangeLocation { get { return "Change location"; } }

        /// <summary>
        /// Several composite texts quote this group name, including Asset_Reading_Hint,
        /// Collector_Parameters_Description and Welcome_Info.
        /// </summary>
        public override string Sidebar_Inventory { get { return "Inventory"; } }
        /// <summary>
        /// Collector_Parameters_Description quotes both the New inventory and Finish inventory
        /// captions.
        /// </summary>
        public override string Sidebar_Inventory_New { get { return "New inventory"; } }
        public override string Sidebar_Inventory_Retrieve { get { return "Download data"; } }
        public override string Sidebar_Inventory_Finish { get { return "Finish inventory"; } }
        public override string Sidebar_Inventory_Differences { get { return "Differences report"; } }
        public override string Sidebar_Inventory_Census { get { return "Inventory census"; } }

        public override string Sidebar_Management { get { return "Management"; } }
        /// <summary>
        /// Assets_Print_NoDefault quotes this caption together with Sidebar_Management.
        /// </summary>
        public override string Sidebar_Management_Label { get { return "Label designer"; } }
        public override string Sidebar_Management_Label_Asset { get { return "Assets' label designer"; } }
        public override string Sidebar_Management_Label_Location { get { return "Locations' label designer"; } }
        public override string Sidebar_Management_Configuration { get { return "Configuration"; } }
        public override string Sidebar_Management_Users { get { return "Users' management"; } }
        public override string Sidebar_Management_License { get { return "License"; } }
        public override string Sidebar_Management_Query { get { return "Execute query"; } }
        public override string Sidebar_Management_Clear { get { return "Clear database"; } }
        public override string Sidebar_Management_Branches { get { return "Branches"; } }
        public override string Sidebar_Management_Password { get { return "Change password"; } }

        public override string Sidebar_Informations { get { return "Informations"; } }
        /// <summary>
        /// Welcome_Info quotes this caption as the place to find the tutorial.
        /// </summary>
        public override string Sidebar_Informations_Help { get { return "Manual"; } }
        public override string Sidebar_Informations_Help_Missing { get { return "Manual file is missing. Try reinstalling the program again."; } }
        public override string Sidebar_Informations_ReportProblem { get { return "Report problem"; } }
        public override string Sidebar_Informations_Update { get { return "Check for updates"; } }
        public override string Sidebar_Informations_About { get { return "About program"; } }

        // Configuration window

        public override string Config_Skip { get { return "Show welcome screen on startup"; } }
        public override string Config_AnonymousStats { get { return "Report errors to the server"; } }
        public override string Config_HintName { get { return "Hint assets names"; } }
        public override string Config_AutoNumber { get { return "Autonumbering"; } }
        public override string Config_InstallID { get { return "Installation identifier"; } }
        /// <summary>
        /// The autonumbering settings configure the numbers shown through Common_Autonumber.
        /// </summary>
        public override string Config_AutoNumber_ByYear { get { return "Restart on new year"; } }
        public override string Config_AutoNumber_Next { get { return "Next numer"; } }
        public override string Config_AutoNumber_Sample { get { return "Sample number"; } }
        public override string Config_AutoNumber_Length { get { return "Number length"; } }
        public override string Config_Settings { get { return "Settings"; } }
        public override string Config_Database { get { return "Database"; } }
        public override string Config_Saved { get { return "Configuration saved."; } }
        public override string Config_Restored { get { return "Configuration restored to previous values."; } }

        // Designer window

        public override string Designer_Print { get { return "Print labels"; } }
        public override string Designer_Open { get { return "Open design"; } }
        public override string Designer_Save { get { return "Save as"; } }
        public override string Designer_Default { get { return "Make default"; } }
        /// <summary>
        /// Uses the file dialog filter format of alternating description|pattern pairs. It holds
        /// two pairs: *.label files and all files.
        /// </summary>
        public override string Designer_Fileter { get { return "Label designs (*.label)|*.label|All files|*.*"; } }
        /// <summary>
        /// The file name fills {0} at the start of the message.
        /// </summary>
        public override string Designer_Load_Error { get { return "Could not load {0}. File is corrupted or does not contain valid label design."; } }
        /// <summary>
        /// Both texts are yes-or-no questions, answered with Common_Yes and Common_No style
        /// choices.
        /// </summary>
        public override string Designer_Replace { get { return "Are you sure you want to replace default label design?"; } }
        public override string Designer_Changed { get { return "Label design has been changed. Do you want to revert all changes?"; } }

        // Location window

        public override string Location_AddSeries { get { return "Add series of location"; } }
        public override string Location_AddSeries_ToolTip { get { return "Allows to quickly enter many locations with similar names."; } }
        public override string Location_Census { get { return "Start census"; } }
        public override string Location_Census_ToolTip { get { return "Starts new census for selected locations."; } }
        public override string Location_Code { get { return "Code"; } }
        public override string Location_Name { get { return "Name"; } }
        public override string Location_Title { get { return "Location"; } }
        public override string Location_Print_Labels { get { return "Print labels"; } }
        /// <summary>
        /// This and Assets_Print_NoData explain why a print would be empty instead of producing a
        /// blank page.
        /// </summary>
        public override string Location_Print_Label_NoData { get { return "There are no locations in database - this print would be empty."; } }
        public override string Location_Print_Hint { get { return "Prints labels with barcodes for all or selected locations."; } }
        public override string Location_NoRights { get { return "You don't have permission to use this location."; } }
        public override string Location_ShowAssets { get { return "Show assets"; } }
        public override string Location_ShowAssets_Hint { get { return "Shows assets from selected locations."; } }
        public override string Location_HasAssets { get { return "There are assets assigned to this location."; } }
        /// <summary>
        /// The branch captions below share the Branch_ prefix even though they sit in the location
        /// group.
        /// </summary>
        public override string Location_Select { get { return "Select branch you wish to work in."; } }
        public override string Branch_HasAssets { get { return "There are assets assigned to this branch."; } }
        public override string Branch_Name { get { return "Branch name"; } }
        /// <summary>
        /// The four prefix captions correspond to the three asset kinds plus locations.
        /// </summary>
        public override string Branch_Prefix_Assets { get { return "Assets' prefix"; } }
        public override string Branch_Prefix_LowValue { get { return "Low value prefix"; } }
        public override string Branch_Prefix_Intangible { get { return "Intangible prefix"; } }
        public override string Branch_Prefix_Location { get { return "Location prefix"; } }
        public override string Branch { get { return "Branch"; } }

        // Problem window

        public override string Problem_Name { get { return "Your name"; } }
        public override string Problem_Contact { get { return "Contact"; } }
        /// <summary>
        /// The hint text sits inside the contact field to show the accepted forms.
        /// </summary>
        public override string Problem_Contact_Hint { get { return "e-mail or phone"; } }
        public override string Problem_Description { get { return "Problem description"; } }
        public override string Problem_Description_Hint { get { return "Click, to enter suggestion, problem description or ask question."; } }
        /// <summary>
        /// This is the validation message for an empty description.
        /// </summary>
        public override string Problem_Description_Empty { get { return "Problem description can't be empty."; } }
        public override string Problem_Sent { get { return "Your report has been sent. Thank you."; } }

        // Database clear window

        public override string Clear_Warning { get { return "Warning!\nThis process will DELETE ALL DATA from the assets record.\nAre you sure you want to continue?"; } }
        public override string Clear_Yes { get { return "Yes, delete all data"; } }
        /// <summary>
        /// The five-second and two-second texts are identical and both use "seconds". The
        /// one-second variant uses the singular, so 1 gives "...in 1 second.".
        /// </summary>
        public override string Clear_Standby_5 { get { return "All data will be deleted in {0} seconds. You can still abort the process."; } }
        public override string Clear_Standby_2 { get { return "All data will be deleted in {0} seconds. You can still abort the process."; } }
        public override string Clear_Standby_1 { get { return "All data will be deleted in {0} second. You can still abort the process."; } }
        public override string Clear_Deleting { get { return "Deleting data"; } }
        public override string Clear_Deleted { get { return "All asset records have been deleted."; } }

        // Assets window

        public override string Assets_Print_NoData { get { return "There are no active assets in database - this print would be empty."; } }
        /// <summary>
        /// Quotes Sidebar_Management_Label inside Sidebar_Management, so the instructions name the
        /// real menu entries.
        /// </summary>
        public override string Assets_Print_NoDefault { get { return "There is no default label design defined. Before you can print labels, use \"" + Sidebar_Management_Label + "\" command in \"" + Sidebar_Management + "\" group."; } }
        public override string Assets_Print_Range { get { return "Select data range"; } }
        public override string Assets_Print_Selected { get { return "Selected records"; } }
        /// <summary>
        /// Differs from Assets_Print_Selected only by "each once", which describes printing a
        /// single label for each selected record.
        /// </summary>
        public override string Assets_Print_Selected_Once { get { return "Selected records, each once"; } }
        public override string Assets_Print_All { get { return "All records"; } }
        public override string Assets_Print_Labels { get { return "Print labels"; } }
        /// <summary>
        /// Quotes Assets_Print_All so that the suggested range matches the range option caption.
        /// </summary>
        public override string Assets_Print_Label_NoData { get { return "There are no labels to print. Select assets in list or choose \"" + Assets_Print_All + "\" range."; } }
        public override string Assets_Print_Hint { get { return "Prints labels with barcodes for all or selected assets."; } }
        public override string Assets_Differences { get { return "Differences"; } }
        public override string Assets_Differences_Hint { get { return "Switches list to showing only assets with difference between actual quantity and one of the readings."; } }
        public override string Assets_ChangeState { get { return "Change state"; } }
        public override string Assets_ChangeState_Hint { get { return "Causes all of selected assets to change state to specified one."; } }
        /// <summary>
        /// The \n splits the prompt over two lines.
        /// </summary>
        public override string Assets_ChangeState_Select { get { return "Select new state to be set\nin all selected assets."; } }
        public override string Assets_ChangeState_Done { get { return "State change completed successfully."; } }
        public override string Assets_Clone { get { return "Clone"; } }
        public override string Assets_Clone_Hint { get { return "Clones selected assets specified number of times."; } }
        public override string Assets_Census { get { return "Start census"; } }
        public override string Assets_Census_ToolTip { get { return "Start new census for selected assets."; } }
        /// <summary>
        /// The short button caption "Move" pairs with the longer tooltip on the next line, which
        /// names both location and branch.
        /// </summary>
        public override string Assets_ChangeLocation { get { return "Move"; } }
        public override string Assets_ChangeLocation_ToolTip { get { return "Moves selected assets to new location or branch."; } }

        // History

        public override string History_Time { get { return "Time"; } }
        /// <summary>
        /// The history columns are Time, Operator, Description, New value and Previous value.
        /// </summary>
        public override string History_Operator { get { return "Operator"; } }
        public override string History_Description { get { return "Description"; } }
        public override string History_NewValue { get { return "New value"; } }
        public override string History_OldValue { get { return "Previous value"; } }

        // Query

        public override string Query_Warning { get { return "Warning! This command should be only used by program administrator or when asked by consultant. Careless use of this command can cause data corruption or loss."; } }

        // Move Report

        public override string Move_Header { get { return "Asset movement, {0:D}"; } }
        public override string Move_Description { get { return "Prints asset's movement document"; } }
        public override string Move_Name { get { return "Moves"; } }
        /// <summary>
        /// The two location captions label the before and after columns of the movement document.
        /// </summary>
        public override string Move_Previous { get { return "Previous location"; } }
        public override string Move_Current { get { return "Current location"; } }
    }
}
