/*
 * Holds one abstract catalogue of read-only string properties, one per program text, plus a static
 * accessor that hands out the catalogue in use. Callers read every text through Locale.Current.
 * When the environment's Design flag is set, Current builds a fresh pl_PL instance. Otherwise it
 * asks the registered ILocalization service for a Locale once and keeps the answer in a shared
 * static field. The Current setter can replace or clear that cached instance, so the order of
 * assignments and reads decides which catalogue later callers see.
 */
namespace Inwentaryzacja.Localization {
	/// <summary>
	/// This is the base of every language version of the program's texts. Each language subclass
	/// must override every abstract property below, so adding a property here breaks every existing
	/// language until each one supplies the text. The class also satisfies the Dorvetec locale
	/// contract, which lets the framework's localization service hand out instances of it.
	/// </summary>
	public abstract class Locale: Dorvetec.ServiceProvider.ILocale {

		/// <summary>
		/// Process-wide cache behind Current, shared by every subclass and every caller because it
		/// is static. Null means no catalogue has been resolved yet. The getter fills it on first
		/// use outside design mode, and assigning null through the setter makes the next read ask
		/// the localization service again.
		/// </summary>
		private static Locale locale = null;

		/// <summary>
		/// Używany język
		/// </summary>
		public abstract string Language { get; }
		
		/// <summary>
		/// Loader.Services
		/// </summary>
		public abstract string Loader_Services { get; }
		/// <summary>
		/// Loader.Database
		/// </summary>
		public abstract string Loader_Database { get; }
		/// <summary>
		/// Loader.Expanders
		/// </summary>
		public abstract string Loader_Expanders { get; }
		/// <summary>
		/// Loader.UI
		/// </summary>
		public abstract string Loader_UI { get; }
		
		/// <summary>
		/// Nazwa kolumny w tabeli
		/// </summary>
		public abstract string Common_Name { get; }
		/// <summary>
		/// Like every member above and below, these are get-only with no body. The base class
		/// supplies no fallback text, and the compiler rejects any non-abstract subclass that
		/// leaves one out. The Common_ group has ten members here, counting Common_Name above.
		/// </summary>
		public abstract string Common_RetrievingData { get; }
		public abstract string Common_Processing { get; }
		public abstract string Common_SavingData { get; }
		public abstract string Common_Save { get; }
		public abstract string Common_Cancel { get; }
		public abstract string Common_No { get; }
		public abstract string Common_Yes { get; }
		public abstract string Common_Autonumber { get; }
		public abstract string Common_NotAuthrized { get; }
		/// <summary>
		/// The two License_ texts sit among the general ones. Nothing in this class reads them or
		/// ties them to any check; they are only declared.
		/// </summary>
		public abstract string License_key_invalid { get; }
		public abstract string License_timed_expired { get; }
		
		/// <summary>
		/// Two title variants, plain and _demo, are separate members. The base class never chooses
		/// between them, so the reading code has to pick one.
		/// </summary>
		public abstract string Program_title { get; }
		public abstract string Program_title_demo{ get; }

		/// <summary>
		/// The Asset_ (singular) block starts here. Asset_Quantity has two related variants, _DB
		/// and _Inventory, declared as separate properties, so each language has to supply all
		/// three even if some share wording.
		/// </summary>
		public abstract string Asset_Code { get; }
		public abstract string Asset_Number { get; }
		public abstract string Asset_Name { get; }
		public abstract string Asset_Quantity { get; }
		public abstract string Asset_Quantity_DB { get; }
		public abstract string Asset_Quantity_Inventory { get; }
		public abstract string Asset_RealQuantity { get; }
		public abstract string Asset_Value { get; }
		public abstract string Asset_Location { get; }
		public abstract string Asset_Description { get; }
		
		public abstract string Asset_State { get; }
		public abstract string Asset_Kind { get; }
		public abstract string Asset_Difference { get; }
		/// <summary>
		/// Asset_Reading_1 to Asset_Reading_5 are five separate properties rather than an indexed
		/// list. Code that wants the text for reading n has to map n to a member itself, and adding
		/// a sixth reading means a new abstract member here and in every language class.
		/// </summary>
		public abstract string Asset_Reading_1 { get; }
		public abstract string Asset_Reading_2 { get; }
		public abstract string Asset_Reading_3 { get; }
		public abstract string Asset_Reading_4 { get; }
		public abstract string Asset_Reading_5 { get; }
		
		/// <summary>
		/// Seven Asset_State_ texts are followed by three Asset_Kind_ texts. This class holds no
		/// mapping from a stored value or enum to any of them, so it cannot turn a state into its
		/// text on its own.
		/// </summary>
		public abstract string Asset_State_Active { get; }
		public abstract string Asset_State_Inventoried { get; }
		public abstract string Asset_State_Liquidated { get; }
		public abstract string Asset_State_Inactive { get; }
		public abstract string Asset_State_Census { get; }
		public abstract string Asset_State_Transferred { get; }
		public abstract string Asset_State_Transferred2 { get; }
		public abstract string Asset_Kind_Asset { get; }
		public abstract string Asset_Kind_LowValue { get; }
		public abstract string Asset_Kind_Intangible { get; }
		
		/// <summary>
		/// Sixteen numbered custom-field captions, from Asset_Custom_field_1 to
		/// Asset_Custom_field_16. As with the readings, each is a distinct member, so this
		/// declaration fixes the count. Code indexing them by number needs its own switch or
		/// lookup.
		/// </summary>
		public abstract string Asset_Custom_field_1 { get; }
		public abstract string Asset_Custom_field_2 { get; }
		public abstract string Asset_Custom_field_3 { get; }
		public abstract string Asset_Custom_field_4 { get; }
		public abstract string Asset_Custom_field_5 { get; }
		public abstract string Asset_Custom_field_6 { get; }
		public abstract string Asset_Custom_field_7 { get; }
		public abstract string Asset_Custom_field_8 { get; }
		public abstract string Asset_Custom_field_9 { get; }
		public abstract string Asset_Custom_field_10 { get; }
		public abstract string Asset_Custom_field_11 { get; }
		public abstract string Asset_Custom_field_12 { get; }
		public abstract string Asset_Custom_field_13 { get; }
		public abstract string Asset_Custom_field_14 { get; }
		public abstract string Asset_Custom_field_15 { get; }
		public abstract string Asset_Custom_field_16 { get; }
		
		/// <summary>
		/// Asset_Reading_Hint is declared apart from the numbered Asset_Reading_ members and is not
		/// part of that five-member series. A loop over readings should not include it.
		/// </summary>
		public abstract string Asset_Label_Printed { get; }
		public abstract string Asset_Title { get; }
		public abstract string Asset_Basic { get; }
		public abstract string Asset_Set { get; }
		public abstract string Asset_Readings { get; }
		public abstract string Asset_Custom { get; }
		public abstract string Asset_History { get; }
		public abstract string Asset_Reading_Hint { get; }
		
		public abstract string Asset_Set_None { get; }
		public abstract string Asset_Set_Part { get; }
		public abstract string Asset_Set_Main { get; }
		
		public abstract string Asset_Owner { get; }
		
		/// <summary>
		/// History_Created and History_Deleted are declared here, while the other History_ members
		/// come much further down. Grouping by prefix is not contiguous in this class, so a search
		/// by prefix is more reliable than reading one block.
		/// </summary>
		public abstract string History_Created { get; }
		public abstract string History_Deleted { get; }
		
		public abstract string Assets_Header { get; }
		
		/// <summary>
		/// The Differences_ and Inventory_ groups each carry their own NoData text.
		/// Assets_Print_NoData, Location_Print_Label_NoData and others further down are separate
		/// members too, so one wording change may need edits in several places.
		/// </summary>
		public abstract string Differences_Header { get; }
		public abstract string Differences_ShouldBe { get; }
		public abstract string Differences_Found { get; }
		public abstract string Differences_NoData { get; }
		
		public abstract string Inventory_Header { get; }
		public abstract string Inventory_DatePrint { get; }
		public abstract string Inventory_DateInventory { get; }
		public abstract string Inventory_No { get; }
		public abstract string Inventory_Amount { get; }
		public abstract string Inventory_Members { get; }
		public abstract string Inventory_Members2 { get; }
		public abstract string Inventory_Head { get; }
		public abstract string Inventory_Unit { get; }
		public abstract string Inventory_NoData { get; }
		
		/// <summary>
		/// The Print_ texts are returned exactly as each language class defines them; the base
		/// class adds no formatting. Any placeholders in them have to match the code that formats
		/// them, in every language.
		/// </summary>
		public abstract string Print_PageNumber  { get; }
		public abstract string Print_EndOfRows { get; }
		public abstract string Print_PageSum { get; }
		public abstract string Print_PreviousSum { get; }
		public abstract string Print_TotalSum { get; }
		public abstract string Print_Footer { get; }

		/// <summary>
		/// RPC_ is the largest block, with 54 members running down to RPC_Browse_Sort. Similar
		/// names are still distinct: RPC_Browse, RPC_Main_Browse and RPC_Browse_Info are three
		/// separate members, and RPC_Edit heads its own RPC_Edit_ subgroup.
		/// </summary>
		public abstract string RPC_NotExists { get; }
		public abstract string RPC_AlreadyExists { get; }
		public abstract string RPC_InvalidLocation { get; }
		public abstract string RPC_Main_GoOnline { get; }
		public abstract string RPC_Main_GoOffline { get; }
		public abstract string RPC_Main_Title { get; }
		public abstract string RPC_Main_Scanning { get; }
		public abstract string RPC_Main_ScanningAmounts { get; }
		public abstract string RPC_Main_Browse { get; }
		public abstract string RPC_Main_Synchronize { get; }
		public abstract string RPC_Main_ReadNumber { get; }
		public abstract string RPC_Offline_Confirmed { get; }
		public abstract string RPC_Browse_Info { get; }
		public abstract string RPC_Browse_Unknown { get; }
		public abstract string RPC_Online_Abort { get; }
		public abstract string RPC_Online_Searching { get; }
		public abstract string RPC_Online_Connected { get; }
		public abstract string RPC_Scanning_CreateAsset { get; }
		public abstract string RPC_Scanning_Amount { get; }
		public abstract string RPC_Scanning_Title { get; }
		public abstract string RPC_Scanning_Location { get; }
		public abstract string RPC_Scanning_Code { get; }
		public abstract string RPC_Scanning_Enter { get; }
		public abstract string RPC_Scanning_Name { get; }
		public abstract string RPC_Scanning_State { get; }
		public abstract string RPC_Scanning_Code_Unknown { get; }
		public abstract string RPC_Scanning_Name_Unknown { get; }
		public abstract string RPC_Scanning_Location_Unknown { get; }
		public abstract string RPC_Scanning_Scanned_Location { get; }
		public abstract string RPC_Scanning_Location_Changed { get; }
		public abstract string RPC_Scanning_Recognized_Offline { get; }
		public abstract string RPC_Scanning_Recognized_Online { get; }
		public abstract string RPC_OK { get; }
		public abstract string RPC_LastSync { get; }
		public abstract string RPC_UnavailableOffline { get; }
		public abstract string RPC_Sending { get; }
		public abstract string RPC_ProgressDef { get; }
		public abstract string RPC_ProgressUndef { get; }
		public abstract string RPC_Downloading { get; }
		public abstract string RPC_Uploading { get; }
		public abstract string RPC_Finished { get; }
		public abstract string RPC_Assets { get; }
		public abstract string RPC_Locations { get; }
		public abstract string RPC_Branches { get; }
		public abstract string RPC_Edit_UpdateAsset { get; }
		public abstract string RPC_Edit_List { get; }
		public abstract string RPC_Edit_Saved { get; }
		public abstract string RPC_Edit_Branch { get; }
		public abstract string RPC_Edit_Location { get; }
		public abstract string RPC_Edit { get; }
		public abstract string RPC_Add { get; }
		public abstract string RPC_Browse { get; }
		public abstract string RPC_Browse_Unavailable { get; }
		public abstract string RPC_Browse_Sort { get; }

		/// <summary>
		/// The general Export_ texts come first. Then come the Export_CSV_, Export_Backup_ and
		/// Export_SGT_ sub-blocks, and each of the four parts has its own _Footer member.
		/// Export_SGT_NoDocument comes after its block's footer.
		/// </summary>
		public abstract string Export_Exporting { get; }
		public abstract string Export_Exported { get; }
		public abstract string Export_Title { get; }
		public abstract string Export_Error { get; }
		public abstract string Export_Destination { get; }
		public abstract string Export_Kind { get; }
		public abstract string Export_CSV { get; }
		public abstract string Export_Backup { get; }
		public abstract string Export_SQL { get; }
		public abstract string Export_SGT { get; }
		public abstract string Export_Terminal { get; }
		public abstract string Export_Footer { get; }
		public abstract string Export_CSV_Description { get; }
		public abstract string Export_CSV_OnlyStatus { get; }
		public abstract string Export_CSV_SkipMatching { get; }
		public abstract string Export_CSV_SkipMissing { get; }
		public abstract string Export_CSV_SkipExtra { get; }
		public abstract string Export_CSV_Separator { get; }
		public abstract string Export_CSV_Encoding { get; }
		public abstract string Export_CSV_Footer { get; }
		public abstract string Export_Backup_Title { get; }
		public abstract string Export_Backup_FileMissing { get; }
		public abstract string Export_Backup_Description { get; }
		public abstract string Export_Backup_Footer { get; }
		public abstract string Export_SGT_Title { get; }
		public abstract string Export_SGT_Description { get; }
		public abstract string Export_SGT_Footer { get; }
		public abstract string Export_SGT_NoDocument { get; }
		
		/// <summary>
		/// The Import_ texts are not ordered by sub-prefix. Import_CSV_ members appear in two
		/// places, a short run here and a longer run after the Import_Source_ block, and a language
		/// class has to supply both.
		/// </summary>
		public abstract string Import_Done { get; }
		public abstract string Import_Skipped { get; }
		public abstract string Import_Error { get; }
		public abstract string Import_MissingSource { get; }
		public abstract string Import_File { get; }
		public abstract string Import_CSV_NoSeparator { get; }
		public abstract string Import_CSV_InvalidHeader { get; }
		public abstract string Import_CSV_Column { get; }
		public abstract string Import_XLS_Error { get; }
		public abstract string Import_Preview_Title { get; }
		public abstract string Import_Preview_Description { get; }
		public abstract string Import_Preview_Columns { get; }
		public abstract string Import_Preview_Options { get; }
		public abstract string Import_Preview { get; }
		public abstract string Import_Preview_SkipExisting { get; }
		public abstract string Import_Preview_UpdateExisting { get; }
		public abstract string Import_Preview_AddExisting { get; }
		public abstract string Import_Preview_Sum { get; }
		public abstract string Import_Preview_SkipUnknown { get; }
		public abstract string Import_Preview_AddMissing { get; }
		public abstract string Import_Preview_Footer { get; }
		public abstract string Import_Source_Title { get; }
		public abstract string Import_Source_Description { get; }
		public abstract string Import_Source_CSV { get; }
		public abstract string Import_Source_XLS { get; }
		public abstract string Import_Source_SQL { get; }
		public abstract string Import_Source_Backup { get; }
		public abstract string Import_Source_SGT { get; }
		public abstract string Import_Source_Footer { get; }
		public abstract string Import_CSV_Title { get; }
		public abstract string Import_CSV_Description { get; }
		public abstract string Import_CSV_Encoding { get; }
		public abstract string Import_CSV_Header { get; }
		public abstract string Import_CSV_HeaderLines { get; }
		public abstract string Import_CSV_Separator { get; }
		public abstract string Import_CSV_SepComma { get; }
		public abstract string Import_CSV_SepSemicolon { get; }
		public abstract string Import_CSV_SepTab { get; }
		public abstract string Import_CSV_SepPipe { get; }
		public abstract string Import_CSV_Quote { get; }
		public abstract string Import_CSV_Footer { get; }
		public abstract string Import_CSV_MissingFile { get; }
		public abstract string Import_Backup_Title { get; }
		public abstract string Import_Backup_Description { get; }
		public abstract string Import_Backup_Replace { get; }
		public abstract string Import_Backup_Footer { get; }
		public abstract string Import_Backup_Invalid { get; }
		public abstract string Import_SGT_Title { get; }
		public abstract string Import_SGT_Description { get; }
		public abstract string Import_SGT_Footer { get; }
		public abstract string Import_XLS_Title { get; }
		public abstract string Import_XLS_Description { get; }
		public abstract string Import_XLS_Footer { get; }
		public abstract string Import_XLS_Spreadsheet { get; }
		public abstract string Import_XLS_XLSX { get; }
		public abstract string Import_XLS_Reading { get; }
		public abstract string Import_XLS_Invalid { get; }
		public abstract string Import_XLS_MissingFile { get; }
		public abstract string Import_XLS_MissingSheet { get; }

		/// <summary>
		/// From Clone_ through Series_Preview_, each group has the same Title, Description and
		/// Footer trio, and most add their own members beside it. A new group following this
		/// pattern needs at least those three new abstract members in every language.
		/// </summary>
		public abstract string Clone_Title { get; }
		public abstract string Clone_Description { get; }
		public abstract string Clone_Count { get; }
		public abstract string Clone_Footer { get; }
		
		public abstract string Collector_Preview_Title { get; }
		public abstract string Collector_Preview_Description { get; }
		public abstract string Collector_Preview_Footer { get; }
		public abstract string Collector_Preview_Updating { get; }
		public abstract string Collector_Preview_Added { get; }
		public abstract string Collector_Preview_Finished { get; }
		
		public abstract string Collector_Connecting_Title { get; }
		public abstract string Collector_Connecting_Description { get; }
		public abstract string Collector_Connecting_Footer { get; }
		public abstract string Collector_Connecting_Error { get; }
		
		/// <summary>
		/// Collector_Parameters_CurrentValues and Collector_Parameters_Source each have two
		/// suffixed variants declared separately. The base class does not link a variant to its
		/// parent text, so choosing the right one is up to the reader.
		/// </summary>
		public abstract string Collector_Parameters_Title { get; }
		public abstract string Collector_Parameters_Description { get; }
		public abstract string Collector_Parameters_Footer { get; }
		public abstract string Collector_Parameters_ReadNumber { get; }
		public abstract string Collector_Parameters_CurrentValues { get; }
		public abstract string Collector_Parameters_Source { get; }
		public abstract string Collector_Parameters_Source_Collector { get; }
		public abstract string Collector_Parameters_Source_Manual { get; }
		public abstract string Collector_Parameters_Assets { get; }
		public abstract string Collector_Parameters_CurrentValues_Replace { get; }
		public abstract string Collector_Parameters_CurrentValues_Add { get; }
		public abstract string Collector_Parameters_Warning { get; }
		public abstract string Collector_Parameters_ManualInfo { get; }
		
		/// <summary>
		/// Finishing_Differences_ has three suffixed texts and Finishing_Unscanned_ three more.
		/// This class only declares them and holds no rule that links a text to an action.
		/// </summary>
		public abstract string Finishing_Title { get; }
		public abstract string Finishing_Description { get; }
		public abstract string Finishing_Footer { get; }
		public abstract string Finishing_Differences { get; }
		public abstract string Finishing_Unscanned { get; }
		public abstract string Finishing_Differences_Last { get; }
		public abstract string Finishing_Differences_Majority { get; }
		public abstract string Finishing_Differences_Sum { get; }
		public abstract string Finishing_Unscanned_Liquidate { get; }
		public abstract string Finishing_Unscanned_LeaveUnchanged { get; }
		public abstract string Finishing_Unscanned_SetZero { get; }
		public abstract string Finishing_Filling { get; }
		public abstract string Finishing_Finished { get; }
		public abstract string Finishing_NotStarted { get; }

		public abstract string Starting_Title { get; }
		public abstract string Starting_Description { get; }
		public abstract string Starting_Footer { get; }
		public abstract string Starting_Clearing { get; }
		public abstract string Starting_Finished { get; }
		public abstract string Starting_CopyAmounts { get; }
		public abstract string Starting_All { get; }

		public abstract string Series_Setup_Title { get; }
		public abstract string Series_Setup_Description { get; }
		public abstract string Series_Setup_Footer { get; }
		public abstract string Series_Setup_Code_Prefix { get; }
		public abstract string Series_Setup_Code_Suffix { get; }
		public abstract string Series_Setup_Name_Prefix { get; }
		public abstract string Series_Setup_Name_Suffix { get; }
		public abstract string Series_Setup_First { get; }
		public abstract string Series_Setup_Last { get; }
		public abstract string Series_Setup_RequiredInteger { get; }
		public abstract string Series_Setup_Progress { get; }
		
		public abstract string Series_Preview_Title { get; }
		public abstract string Series_Preview_Description { get; }
		public abstract string Series_Preview_Footer { get; }
		
		/// <summary>
		/// SGT_ is a prefix of its own, apart from the Export_SGT_ and Import_SGT_ blocks above.
		/// All three sets are independent members, and changing one does not affect the others.
		/// </summary>
		public abstract string SGT_Server { get; }
		public abstract string SGT_Login { get; }
		public abstract string SGT_Password { get; }
		public abstract string SGT_Authentication { get; }
		public abstract string SGT_Subject { get; }
		public abstract string SGT_Authentication_Windows { get; }
		public abstract string SGT_Authentication_SQL { get; }
		public abstract string SGT_Error_Connection { get; }
		
		public abstract string About_Version { get; }
		public abstract string About_EULA { get; }
		
		/// <summary>
		/// Four Welcome_License_ texts cover each pairing of Demo or Full with a _Timed variant or
		/// none. The base class does not pick one, so the caller has to test both conditions to
		/// choose.
		/// </summary>
		public abstract string Welcome_Info { get; }
		public abstract string Welcome_License_Demo_Timed { get; }
		public abstract string Welcome_License_Demo { get; }
		public abstract string Welcome_License_Full_Timed { get; }
		public abstract string Welcome_License_Full { get; }
		public abstract string Welcome_Skip { get; }
		
		/// <summary>
		/// The Sidebar_ texts pair each top-level heading (Assets, Inventory, Management,
		/// Informations) with its entries by name prefix only. Declaration order means nothing to
		/// the compiler, so any on-screen order comes from the code that reads these.
		/// </summary>
		public abstract string Sidebar_Assets { get; }
		public abstract string Sidebar_Assets_List { get; }
		public abstract string Sidebar_Assets_Liquidated { get; }
		public abstract string Sidebar_Assets_Locations { get; }
		public abstract string Sidebar_Assets_Import { get; }
		public abstract string Sidebar_Assets_Print { get; }
		public abstract string Sidebar_Assets_Export { get; }
		public abstract string Sidebar_Assets_ChangeLocation { get; }
		public abstract string Sidebar_Inventory { get; }
		public abstract string Sidebar_Inventory_New { get; }
		public abstract string Sidebar_Inventory_Retrieve { get; }
		public abstract string Sidebar_Inventory_Finish { get; }
		public abstract string Sidebar_Inventory_Differences { get; }
		public abstract string Sidebar_Inventory_Census { get; }
		public abstract string Sidebar_Management { get; }
		public abstract string Sidebar_Management_Label { get; }
		public abstract string Sidebar_Management_Label_Asset { get; }
		public abstract string Sidebar_Management_Label_Location { get; }
		public abstract string Sidebar_Management_Configuration { get; }
		public abstract string Sidebar_Management_Users { get; }
		public abstract string Sidebar_Management_Password { get; }
		public abstract string Sidebar_Management_License { get; }
		public abstract string Sidebar_Management_Query { get; }
		public abstract string Sidebar_Management_Clear { get; }
		public abstract string Sidebar_Management_Branches { get; }
		public abstract string Sidebar_Informations { get; }
		public abstract string Sidebar_Informations_Help { get; }
		public abstract string Sidebar_Informations_Help_Missing { get; }
		public abstract string Sidebar_Informations_ReportProblem { get; }
		public abstract string Sidebar_Informations_Update { get; }
		public abstract string Sidebar_Informations_About { get; }
		
		public abstract string Config_Skip { get; }
		public abstract string Config_AnonymousStats { get; }
		public abstract string Config_HintName { get; }
		public abstract string Config_AutoNumber { get; }
		public abstract string Config_InstallID { get; }
		public abstract string Config_AutoNumber_ByYear { get; }
		public abstract string Config_AutoNumber_Next { get; }
		public abstract string Config_AutoNumber_Sample { get; }
		public abstract string Config_AutoNumber_Length { get; }
		public abstract string Config_Settings { get; }
		public abstract string Config_Database { get; }
		public abstract string Config_Saved { get; }
		public abstract string Config_Restored { get; }

		public abstract string Designer_Print { get; }
		public abstract string Designer_Open { get; }
		public abstract string Designer_Save { get; }
		public abstract string Designer_Default { get; }
		public abstract string Designer_Fileter { get; }
		public abstract string Designer_Load_Error { get; }
		public abstract string Designer_Replace { get; }
		public abstract string Designer_Changed { get; }
		
		public abstract string Location_AddSeries { get; }
		public abstract string Location_AddSeries_ToolTip { get; }
		public abstract string Location_Census { get; }
		public abstract string Location_Census_ToolTip { get; }
		public abstract string Location_Code { get; }
		public abstract string Location_Name { get; }
		public abstract string Location_Title { get; }
		public abstract string Location_Print_Labels { get; }
		public abstract string Location_Print_Label_NoData { get; }
		public abstract string Location_Print_Hint { get; }
		public abstract string Location_NoRights { get; }
		public abstract string Location_ShowAssets { get; }
		public abstract string Location_ShowAssets_Hint { get; }
		
		/// <summary>
		/// Location_HasAssets and Branch_HasAssets are separate members with no shared base text,
		/// as are Location_Name and Branch_Name. Each language has to supply them one by one.
		/// </summary>
		public abstract string Location_HasAssets { get; }
		public abstract string Location_Select { get; }
		
		public abstract string Branch_HasAssets { get; }
		public abstract string Branch_Name { get; }
		public abstract string Branch_Prefix_Assets { get; }
		public abstract string Branch_Prefix_LowValue { get; }
		public abstract string Branch_Prefix_Intangible { get; }
		public abstract string Branch_Prefix_Location { get; }
		
		
		public abstract string Branch { get; }

		public abstract string Problem_Name { get; }
		public abstract string Problem_Contact { get; }
		public abstract string Problem_Contact_Hint { get; }
		public abstract string Problem_Description { get; }
		public abstract string Problem_Description_Hint { get; }
		public abstract string Problem_Description_Empty { get; }
		public abstract string Problem_Sent { get; }
		
		/// <summary>
		/// Clear_Standby_5, Clear_Standby_2 and Clear_Standby_1 are three separate members. Their
		/// numeric suffixes are part of the names only, and nothing in this class relates one to
		/// another.
		/// </summary>
		public abstract string Clear_Warning { get; }
		public abstract string Clear_Yes { get; }
		public abstract string Clear_Standby_5 { get; }
		public abstract string Clear_Standby_2 { get; }
		public abstract string Clear_Standby_1 { get; }
		public abstract string Clear_Deleting { get; }
		public abstract string Clear_Deleted { get; }

		/// <summary>
		/// Assets_ (plural) is a different prefix from the Asset_ block above, and both sets are
		/// required. A member can sit in either, for example Asset_Title and Assets_Header.
		/// </summary>
		public abstract string Assets_Print_NoData { get; }
		public abstract string Assets_Print_NoDefault { get; }
		public abstract string Assets_Print_Range { get; }
		public abstract string Assets_Print_Selected { get; }
		public abstract string Assets_Print_Selected_Once { get; }
		public abstract string Assets_Print_All { get; }
		public abstract string Assets_Print_Labels { get; }
		public abstract string Assets_Print_Label_NoData { get; }
		public abstract string Assets_Print_Hint { get; }
		public abstract string Assets_Differences { get; }
		public abstract string Assets_Differences_Hint { get; }
		public abstract string Assets_ChangeState { get; }
		public abstract string Assets_ChangeState_Hint { get; }
		public abstract string Assets_ChangeState_Select { get; }
		public abstract string Assets_ChangeState_Done { get; }
		public abstract string Assets_Clone { get; }
		public abstract string Assets_Clone_Hint { get; }
		public abstract string Assets_Census { get; }
		public abstract string Assets_Census_ToolTip { get; }
		public abstract string Assets_ChangeLocation { get; }
		public abstract string Assets_ChangeLocation_ToolTip { get; }
		
		/// <summary>
		/// These are the remaining History_ texts, declared apart from History_Created and
		/// History_Deleted above. All seven are independent members.
		/// </summary>
		public abstract string History_Time { get; }
		public abstract string History_Operator { get; }
		public abstract string History_Description { get; }
		public abstract string History_NewValue { get; }
		public abstract string History_OldValue { get; }
		
		public abstract string Query_Warning { get; }
		
		public abstract string Move_Header { get; }
		public abstract string Move_Description { get; }
		public abstract string Move_Name { get; }
		
		public abstract string Move_Previous { get; }
		public abstract string Move_Current { get; }

		/// <summary>
		/// Zwraca obiekt na aktualny język
		/// </summary>
		public static Locale Current {
			// The Design check runs first on every read. In design mode each access returns a new
			// pl_PL object and ignores both the cache and any value assigned through the setter,
			// so two reads give two different instances.
			get {
				if (Dorvetec.ServiceProvider.DorvetecEnv.Design)
					return new pl_PL();
				// Outside design mode, the first read with an empty cache gets the ILocalization
				// service from the service registry and requests a Locale from it. The result is
				// stored, so three reads in a row make one service call and return the same
				// object. If the service returns null, the field stays null and every later read
				// asks again.
				if (locale == null)
					locale = Dorvetec.ServiceProvider.Services.Get<Dorvetec.ServiceProvider.ILocalization>().Get<Locale>();
				return locale;
			}
			// Assigning replaces the cached catalogue for every later read outside design mode,
			// without going through the localization service. Assigning null clears it, so the
			// next read resolves through the service again. In design mode the assigned value is
			// stored but not returned.
			set {
				locale = value;
			}
		}
	}
}
