/*
 * Defines the contract for one language's user-facing texts. Each text is an abstract read-only
 * string property, so a concrete subclass per language supplies every value. Callers reach the
 * active instance through the static Current property. Current asks the service registry for
 * ILocalization and then asks that for a DorvetecLocale, so which subclass is returned is decided
 * outside this class. Property names are grouped by a prefix naming the area that uses them, and
 * each group's order has no meaning to the code.
 */
namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// Class for easier access to Dorvetec localizaion.
	/// </summary>
	public abstract class DorvetecLocale: ILocale {
		/// <summary>
		/// Current locale
		/// </summary>
		public static DorvetecLocale Current {
			// Resolves the locale anew on every read, with no caching or null check here. Whatever
			// the registry returns, including a changed locale or a failure, reaches the caller
			// directly.
			get { return Services.Get<ILocalization>().Get<DorvetecLocale>(); }
		}

		/// <summary>
		/// Each subclass reports its own value here. Nothing in this class reads it, so any
		/// matching against it happens in callers.
		/// </summary>
		public abstract string Language { get; }

		/// <summary>
		/// Because every member is abstract, adding a property here breaks compilation of every
		/// concrete locale subclass until each one overrides it. Removing one breaks every override
		/// marked override.
		/// </summary>
		public abstract string Authentication_Native_Description { get; }
		public abstract string Authentication_InvalidLogin { get; }
		public abstract string Authentication_InvalidPassword { get; }
		public abstract string Authentication_NotInRole { get; }
		public abstract string Authentication_Logout { get; }
		public abstract string Authentication_Users { get; }
		public abstract string Authentication_Groups { get; }
		public abstract string Authentication_Password { get; }
		public abstract string Authentication_DBPassword_Description { get; }
		public abstract string Authentication_Group { get; }
		public abstract string Authentication_ChangePassword { get; }

		/// <summary>
		/// Texts for the update flow. The three members cover availability, download and applying
		/// the update, and callers choose which one to show.
		/// </summary>
		public abstract string Update_Available { get; }
		public abstract string Update_Downloading { get; }
		public abstract string Update_Updating { get; }

		/// <summary>
		/// Texts for the collector area. The File_ members cover upload, programming, download and
		/// retry, including a separate failure text for programming.
		/// </summary>
		public abstract string Collector_StartupFailed { get; }
		public abstract string Collector_DataFile { get; }
		public abstract string Collector_AssetsFile { get; }
		public abstract string Collector_Program { get; }
		public abstract string Collector_Port { get; }
		public abstract string Collector_File_Upload { get; }
		public abstract string Collector_File_Program { get; }
		public abstract string Collector_File_Program_Failed { get; }
		public abstract string Collector_File_Download { get; }
		public abstract string Collector_File_Retry { get; }
		/// <summary>
		/// Texts for the manual entry view. The Col members are column headers, kept apart from the
		/// field labels Code and Quantity, so each pair can be worded differently.
		/// </summary>
		public abstract string Collector_Manual_Title { get; }
		public abstract string Collector_Manual_Description { get; }
		public abstract string Collector_Manual_Code { get; }
		public abstract string Collector_Manual_Quantity { get; }
		public abstract string Collector_Manual_Finish { get; }
		public abstract string Collector_Manual_Delete { get; }
		public abstract string Collector_Manual_ColCode { get; }
		public abstract string Collector_Manual_ColQuantity { get; }
		public abstract string Collector_Manual_ColName { get; }
		public abstract string Collector_Manual_ColTimestamp { get; }
		/// <summary>
		/// A single collector text tied to the Argox name. Its wording is entirely up to the
		/// subclass.
		/// </summary>
		public abstract string Collector_Argox_MissingDLL { get; }

		/// <summary>
		/// The only text in its group. Callers must supply any error detail themselves, since this
		/// class defines no parameters.
		/// </summary>
		public abstract string DB_Error { get; }

		/// <summary>
		/// Labels for the designer's panels and property editor. Each property such as Height,
		/// Rotation or Wrap has its own text rather than one derived from a shared name.
		/// </summary>
		public abstract string Designer_Toolbox { get; }
		public abstract string Designer_Selected { get; }
		public abstract string Designer_Properties { get; }
		public abstract string Designer_None { get; }
		public abstract string Designer_Height { get; }
		public abstract string Designer_Width { get; }
		public abstract string Designer_DontScale { get; }
		public abstract string Designer_DontRotate { get; }
		public abstract string Designer_Snap { get; }
		public abstract string Designer_Name { get; }
		public abstract string Designer_Color { get; }
		public abstract string Designer_Background { get; }
		public abstract string Designer_Font { get; }
		public abstract string Designer_IncludeContent { get; }
		public abstract string Designer_Path { get; }
		public abstract string Designer_Alignment { get; }
		public abstract string Designer_Source { get; }
		public abstract string Designer_Text { get; }
		public abstract string Designer_Field { get; }
		public abstract string Designer_Rotation { get; }
		public abstract string Designer_Stretch { get; }
		public abstract string Designer_Wrap { get; }
		public abstract string Designer_Thickness { get; }
		/// <summary>
		/// One label per designer tool. A new tool needs a new abstract member here, and therefore
		/// an override in every subclass.
		/// </summary>
		public abstract string Designer_Tool_Text { get; }
		public abstract string Designer_Tool_Rectangle { get; }
		public abstract string Designer_Tool_Image { get; }
		public abstract string Designer_Tool_Line { get; }
		public abstract string Designer_Tool_Barcode { get; }

		/// <summary>
		/// General error texts. Title and Message are separate members, so dialogs can take them
		/// independently.
		/// </summary>
		public abstract string Error_Title { get; }
		public abstract string Error_Message { get; }
		public abstract string Error_Unhandled { get; }
		public abstract string Error_Abort { get; }
		
		/// <summary>
		/// Browser toolbar actions, each paired with a _Hint member. Changing an action's label
		/// does not change its hint, so both must be kept in step by the subclass.
		/// </summary>
		public abstract string Browser_Insert { get; }
		public abstract string Browser_View { get; }
		public abstract string Browser_Modify { get; }
		public abstract string Browser_Delete { get; }
		public abstract string Browser_View_Hint { get; }
		public abstract string Browser_Insert_Hint { get; }
		public abstract string Browser_Modify_Hint { get; }
		public abstract string Browser_Delete_Hint { get; }
		public abstract string Browser_Search { get; }
		public abstract string Browser_Search_Hint { get; }
		public abstract string Browser_Excel { get; }
		public abstract string Browser_Excel_Hint { get; }
		/// <summary>
		/// Filter texts for the Excel and CSV exports sit beside their actions. Any particular
		/// syntax these strings need is set by their callers, not by this class.
		/// </summary>
		public abstract string Browser_Excel_Filter { get; }
		public abstract string Browser_CSV { get; }
		public abstract string Browser_CSV_Hint { get; }
		public abstract string Browser_CSV_Filter { get; }
		public abstract string Browser_Reports { get; }
		public abstract string Browser_Reports_Hint { get; }
		public abstract string Browser_Reports_Designer { get; }
		public abstract string Browser_Reports_Designer_Hint { get; }
		public abstract string Browser_Filter { get; }
		public abstract string Browser_Filter_Hint { get; }
		public abstract string Browser_Help { get; }
		public abstract string Browser_Help_Hint { get; }

		/// <summary>
		/// Status texts for the browser view. Count and Count_Limit are separate members, and which
		/// one is shown is decided by callers.
		/// </summary>
		public abstract string Browser_NoMatching { get; }
		public abstract string Browser_Filtered { get; }
		public abstract string Browser_Count { get; }
		public abstract string Browser_Count_Limit { get; }
		public abstract string Browser_Selected { get; }
		public abstract string Browser_Loading { get; }
		public abstract string Browser_Help_Content { get; }
		public abstract string Browser_Demo_Limit { get; }
		public abstract string Browser_NoCurrent { get; }

		/// <summary>
		/// Singular and multi-row delete confirmations are separate properties, so languages with
		/// different plural forms can word each one fully.
		/// </summary>
		public abstract string Browser_Delete_Confirm { get; }
		public abstract string Browser_Delete_Confirm_Multi { get; }

		/// <summary>
		/// Operator labels for the browser filter. There is one text per comparison, plus Any and
		/// Empty.
		/// </summary>
		public abstract string Browser_Filter_Prompt { get; }
		public abstract string Browser_Filter_Filtering { get; }
		public abstract string Browser_Filter_Equal { get; }
		public abstract string Browser_Filter_NotEqual { get; }
		public abstract string Browser_Filter_Greater { get; }
		public abstract string Browser_Filter_Less { get; }
		public abstract string Browser_Filter_Contains { get; }
		public abstract string Browser_Filter_Empty { get; }
		public abstract string Browser_Filter_StartsWith { get; }
		public abstract string Browser_Filter_EndsWith { get; }
		public abstract string Browser_Filter_Any { get; }

		/// <summary>
		/// Texts for the search prompt and its progress and selection states.
		/// </summary>
		public abstract string Browser_Search_Searching { get; }
		public abstract string Browser_Search_All { get; }
		public abstract string Browser_Search_Prompt { get; }
		public abstract string Browser_Search_Select { get; }

		/// <summary>
		/// Column and view settings texts for the browser, such as sort, freeze, reset and lock.
		/// </summary>
		public abstract string Browser_Voc { get; }
		public abstract string Browser_Visible { get; }
		public abstract string Browser_Sort { get; }
		public abstract string Browser_AddToSort { get; }
		public abstract string Browser_Font { get; }
		public abstract string Browser_Freeze { get; }
		public abstract string Browser_ShowAll { get; }
		public abstract string Browser_Reset { get; }
		public abstract string Browser_Open { get; }
		public abstract string Browser_Open_Hint { get; }
		public abstract string Browser_Locked { get; }

		/// <summary>
		/// Label and hint for inline editing, following the same action and hint pairing as the
		/// toolbar group.
		/// </summary>
		public abstract string Browser_InlineEdit { get; }
		public abstract string Browser_InlineEdit_Hint { get; }

		/// <summary>
		/// Aggregate names for the totals feature. Each statistic has its own text, plus a
		/// working-state text and a selection-related text.
		/// </summary>
		public abstract string Browser_Totals { get; }
		public abstract string Browser_Totals_Working { get; }
		public abstract string Browser_Totals_Count { get; }
		public abstract string Browser_Totals_Min { get; }
		public abstract string Browser_Totals_Max { get; }
		public abstract string Browser_Totals_Sum { get; }
		public abstract string Browser_Totals_Average { get; }
		public abstract string Browser_Totals_Median { get; }
		public abstract string Browser_Totals_Distinct { get; }
		public abstract string Browser_Totals_Selected { get; }

		/// <summary>
		/// Name and hint for the import feature. The groups that follow cover its successive pages:
		/// source, params and mapping.
		/// </summary>
		public abstract string Browser_Import_Name { get; }
		public abstract string Browser_Import_Hint { get; }

		/// <summary>
		/// Source selection page texts. There is one label per source kind, plus the Next button
		/// text.
		/// </summary>
		public abstract string Browser_Import_Source_Title { get; }
		public abstract string Browser_Import_Source_Description { get; }

		public abstract string Browser_Import_Source_Excel { get; }
		public abstract string Browser_Import_Source_SQL { get; }
		public abstract string Browser_Import_Source_CSV { get; }
		public abstract string Browser_Import_Source_Clipboard { get; }
		public abstract string Browser_Import_Source_Next { get; }

		/// <summary>
		/// Params page texts. Each page carries its own Next label rather than sharing Wizard_Next,
		/// so a subclass may word them differently.
		/// </summary>
		public abstract string Browser_Import_Params_Processing { get; }
		public abstract string Browser_Import_Params_FileName { get; }
		public abstract string Browser_Import_Params_Encoding { get; }
		public abstract string Browser_Import_Params_Separator { get; }
		public abstract string Browser_Import_Params_Sheet { get; }
		public abstract string Browser_Import_Params_Header { get; }
		public abstract string Browser_Import_Params_Has_Header { get; }
		public abstract string Browser_Import_Params_Driver { get; }
		public abstract string Browser_Import_Params_Error { get; }
		public abstract string Browser_Import_Params_Title { get; }
		public abstract string Browser_Import_Params_Description { get; }
		public abstract string Browser_Import_Params_Next { get; }

		/// <summary>
		/// Mapping page texts. These include separate outcome texts for errors, success and invalid
		/// mappings.
		/// </summary>
		public abstract string Browser_Import_Mapping_Title { get; }
		public abstract string Browser_Import_Mapping_Description { get; }
		public abstract string Browser_Import_Mapping_Mapping { get; }
		public abstract string Browser_Import_Mapping_Name { get; }
		public abstract string Browser_Import_Mapping_Next { get; }
		public abstract string Browser_Import_Mapping_Importing { get; }
		public abstract string Browser_Import_Mapping_Errors { get; }
		public abstract string Browser_Import_Mapping_Success { get; }
		public abstract string Browser_Import_Mapping_Invalid { get; }


		/// <summary>
		/// Writer error texts. DataError and WriteError are separate, so a subclass can word each
		/// kind of failure differently.
		/// </summary>
		public abstract string Browser_Import_Writer_Errors { get; }
		public abstract string Browser_Import_Writer_DataError { get; }
		public abstract string Browser_Import_Writer_WriteError { get; }

		/// <summary>
		/// Texts for shared UI components. Each one is named after the component that uses it.
		/// </summary>
		public abstract string Components_File_AllFiles { get; }
		public abstract string Components_DateTimePicker_Filled { get; }
		public abstract string Components_Voc_Hint { get; }
		
		/// <summary>
		/// Generic wizard navigation labels, separate from the import pages' own Next texts.
		/// </summary>
		public abstract string Wizard_Back { get; }
		public abstract string Wizard_Next { get; }

		/// <summary>
		/// Validation messages for RecEdit. Unique and UniqueBool are separate members, so each
		/// case can have its own wording.
		/// </summary>
		public abstract string RecEdit_Required { get; }
		public abstract string RecEdit_Unique { get; }
		public abstract string RecEdit_UniqueBool { get; }
		public abstract string RecEdit_Invalid { get; }

		/// <summary>
		/// Shared buttons and answers. UI_Abort and Error_Abort are distinct members and may differ
		/// in wording.
		/// </summary>
		public abstract string UI_Quit { get; }
		public abstract string UI_Abort { get; }
		public abstract string Common_Ok { get; }
		public abstract string Common_Cancel { get; }
		public abstract string Common_Yes { get; }
		public abstract string Common_No { get; }

		/// <summary>
		/// License dialog texts. Demo, Full, Lifetime and Timed are labels for license kinds, and
		/// callers choose which one to show.
		/// </summary>
		public abstract string License_Title { get; }
		public abstract string License_Company { get; }
		public abstract string License_ID { get; }
		public abstract string License_Key { get; }
		public abstract string License_Key_Enter { get; }
		public abstract string License_Kind { get; }
		public abstract string License_NewKey { get; }
		public abstract string License_NewKey_URL { get; }
		public abstract string License_Invalid { get; }
		public abstract string License_Demo { get; }
		public abstract string License_Full { get; }
		public abstract string License_Lifetime { get; }
		public abstract string License_Timed { get; }

		/// <summary>
		/// Print and preview texts. Page and Pages are separate members for singular and plural
		/// wording.
		/// </summary>
		public abstract string Print_Printing { get; }
		public abstract string Print_Empty { get; }
		public abstract string Print_Progress { get; }
		public abstract string Print_Preview_Page { get; }
		public abstract string Print_Preview_Pages { get; }
		public abstract string Print_Preview_Scale { get; }
		public abstract string Print_Preview_PDF { get; }
		public abstract string Print_Preview_XLS { get; }
		public abstract string Print_Preview_Print { get; }
		public abstract string Print_Preview_SavePDF { get; }
		public abstract string Print_Preview_SaveXLS { get; }
		public abstract string Print_Preview_Window { get; }

		/// <summary>
		/// Texts for the RPC area: one for a missing handler and one for a general error.
		/// </summary>
		public abstract string RPC_NoHandler { get; }
		public abstract string RPC_Error { get; }

		/// <summary>
		/// SQL execution texts. The query and NonQuery variants are separate members for both the
		/// action and the result.
		/// </summary>
		public abstract string SQL_Execute { get; }
		public abstract string SQL_Execute_NonQuery { get; }
		public abstract string SQL_Executing { get; }
		public abstract string SQL_Error { get; }
		public abstract string SQL_Result { get; }
		public abstract string SQL_Result_NonQuery { get; }

		/// <summary>
		/// Backup texts. Create and Restore each have matching title, filter, progress and done
		/// members.
		/// </summary>
		public abstract string Backup_Create_Title { get; }
		public abstract string Backup_Create_Filter { get; }
		public abstract string Backup_Create_Progress { get; }
		public abstract string Backup_Create_Done { get; }
		public abstract string Backup_Restore_Title { get; }
		public abstract string Backup_Restore_Filter { get; }
		public abstract string Backup_Restore_Progress { get; }
		public abstract string Backup_Restore_Done { get; }

		/// <summary>
		/// Startup step texts, one per stage, with separate invalid and expired texts for the
		/// license check.
		/// </summary>
		public abstract string Starter_Expanders { get; }
		public abstract string Starter_Expander { get; }
		public abstract string Starter_Services { get; }
		public abstract string Starter_DB { get; }
		public abstract string Starter_License { get; }
		public abstract string Starter_License_Invalid { get; }
		public abstract string Starter_License_Expired { get; }
		public abstract string Starter_Access { get; }
		public abstract string Starter_UI { get; }

		/// <summary>
		/// Progress texts for the cancelled state and for operations that cannot be cancelled.
		/// </summary>
		public abstract string Progress_Cancelled { get; }
		public abstract string Progress_Noncancellable { get; }
	}
}
