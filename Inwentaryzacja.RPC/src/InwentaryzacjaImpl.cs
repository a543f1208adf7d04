/*
 * Serves terminal-wide data over RPC. One call builds the screen-text bundle from the server's
 * current locale and the configured custom-field captions. Another reports the enabled modules and
 * the default branch, and a third builds per-field suggestion lists from all stored assets. Every
 * value is read from global singletons (Locale.Current, InwentaryzacjaParams.Get, Modules.Current,
 * Consts.Filia) at call time, so a change to them shows on the next call. The class has no fields,
 * its lifecycle hooks are empty, and the suggestion call opens and disposes its own persistence,
 * so calls share no state.
 */
namespace Inwentaryzacja.RPC
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
    using Inwentaryzacja.DB;

    using Dorvetec.ServiceProvider;

    using Inwentaryzacja.Localization;
    using Inwentaryzacja.Terminal;

	/// <summary>
	/// Main RPC handler for terminal-wide data: screen texts, module options and suggestion lists.
	/// </summary>
	public class InwentaryzacjaImpl : IRPCHandler, IInwentaryzacja
	{
        /// <summary>
        /// Nothing to release here, because the handler keeps no fields and each method builds what
        /// it needs within the call.
        /// </summary>
        public void Cleanup()
        {
        }

        /// <summary>
        /// Exceptions are passed back unchanged to the RPC layer.
        /// </summary>
        public virtual Exception HandleException(Exception exc)
        {
            // Virtual, so a subclass can wrap or translate exceptions before they reach the RPC
            // layer; this base version adds no logging or wrapping.
            return exc;
        }

        /// <summary>
        /// The client endpoint is ignored, so every terminal gets the same answers; a subclass can
        /// override this for per-client setup.
        /// </summary>
        public virtual void Prepare(IPEndPoint client)
        {
        }

        /// <summary>
        /// Empty because the handler owns no disposable resources; the persistence in
        /// PobierzSufflery is disposed by its own using block.
        /// </summary>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Builds every screen text for the terminal from the current server locale, so terminals
        /// show the server's language.
        /// </summary>
        public virtual Inwentaryzacja.Terminal.Locale PobierzLocale()
        {
            // Localized strings come from Locale.Current, while the Asset_Custom1..16 captions
            // come from InwentaryzacjaParams, the configured names of the custom fields. Some
            // terminal keys share a source: Browse_UnknownCode and Scanning_Code_Unknown both take
            // RPC_Scanning_Code_Unknown, and Asset_Name, Asset_Code and Asset_State take the
            // RPC_Scanning_* texts.
            return new Inwentaryzacja.Terminal.Locale()
            {
                LastSync = Inwentaryzacja.Localization.Locale.Current.RPC_LastSync,
                UnavailableInOffline = Inwentaryzacja.Localization.Locale.Current.RPC_UnavailableOffline,
                Sending = Inwentaryzacja.Localization.Locale.Current.RPC_Sending,
                ProgressDef = Inwentaryzacja.Localization.Locale.Current.RPC_ProgressDef,
                ProgressUndef = Inwentaryzacja.Localization.Locale.Current.RPC_ProgressUndef,
                Downloading = Inwentaryzacja.Localization.Locale.Current.RPC_Downloading,
                Uploading = Inwentaryzacja.Localization.Locale.Current.RPC_Uploading,
                Finished = Inwentaryzacja.Localization.Locale.Current.RPC_Finished,
                Assets = Inwentaryzacja.Localization.Locale.Current.RPC_Assets,
                Locations = Inwentaryzacja.Localization.Locale.Current.RPC_Locations,
                Branches = Inwentaryzacja.Localization.Locale.Current.RPC_Branches,

                Main_GoOnline = Inwentaryzacja.Localization.Locale.Current.RPC_Main_GoOnline,
                Main_GoOffline = Inwentaryzacja.Localization.Locale.Current.RPC_Main_GoOffline,
                Main_Title = Inwentaryzacja.Localization.Locale.Current.RPC_Main_Title,
                Main_Scanning = Inwentaryzacja.Localization.Locale.Current.RPC_Main_Scanning,
                Main_ScanningAmounts = Inwentaryzacja.Localization.Locale.Current.RPC_Main_ScanningAmounts,
                Main_Browse = Inwentaryzacja.Localization.Locale.Current.RPC_Main_Browse,
                Main_Synchronize = Inwentaryzacja.Localization.Locale.Current.RPC_Main_Synchronize,
                Main_ReadNumber = Inwentaryzacja.Localization.Locale.Current.RPC_Main_ReadNumber,

                Asset_Name = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Name,
                Asset_Code = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Code,

                Asset_State = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_State,
                Asset_Value = Inwentaryzacja.Localization.Locale.Current.Asset_Value,
                Asset_Amount = Inwentaryzacja.Localization.Locale.Current.Asset_Quantity,
                Asset_ActualAmount = Inwentaryzacja.Localization.Locale.Current.Asset_Quantity_Inventory,
                Asset_Description = Inwentaryzacja.Localization.Locale.Current.Asset_Description,

                Asset_Custom1 = InwentaryzacjaParams.Get.Wlasne1,
                Asset_Custom2 = InwentaryzacjaParams.Get.Wlasne2,
                Asset_Custom3 = InwentaryzacjaParams.Get.Wlasne3,
                Asset_Custom4 = InwentaryzacjaParams.Get.Wlasne4,
                Asset_Custom5 = InwentaryzacjaParams.Get.Wlasne5,
                Asset_Custom6 = InwentaryzacjaParams.Get.Wlasne6,
                Asset_Custom7 = InwentaryzacjaParams.Get.Wlasne7,
                Asset_Custom8 = InwentaryzacjaParams.Get.Wlasne8,
                Asset_Custom9 = InwentaryzacjaParams.Get.Wlasne9,
                Asset_Custom10 = InwentaryzacjaParams.Get.Wlasne10,
                Asset_Custom11 = InwentaryzacjaParams.Get.Wlasne11,
                Asset_Custom12 = InwentaryzacjaParams.Get.Wlasne12,
                Asset_Custom13 = InwentaryzacjaParams.Get.Wlasne13,
                Asset_Custom14 = InwentaryzacjaParams.Get.Wlasne14,
                Asset_Custom15 = InwentaryzacjaParams.Get.Wlasne15,
                Asset_Custom16 = InwentaryzacjaParams.Get.Wlasne16,

                Scanning_CreateAsset = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_CreateAsset,
                Scanning_Amount = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Amount,
                Asset_Location = Inwentaryzacja.Localization.Locale.Current.Asset_Location,
                Asset_Branch = Inwentaryzacja.Localization.Locale.Current.Branch,

                Edit_UpdateAsset = Inwentaryzacja.Localization.Locale.Current.RPC_Edit_UpdateAsset,
                Edit_List = Inwentaryzacja.Localization.Locale.Current.RPC_Edit_List,
                Edit_Saved = Inwentaryzacja.Localization.Locale.Current.RPC_Edit_Saved,
                Edit_Branch = Inwentaryzacja.Localization.Locale.Current.RPC_Edit_Branch,
                Edit_Location = Inwentaryzacja.Localization.Locale.Current.RPC_Edit_Location,
                Edit = Inwentaryzacja.Localization.Locale.Current.RPC_Edit,
                Add = Inwentaryzacja.Localization.Locale.Current.RPC_Add,

                Browse_Info = Inwentaryzacja.Localization.Locale.Current.RPC_Browse_Info,
                Browse_Unknown = Inwentaryzacja.Localization.Locale.Current.RPC_Browse_Unknown,
                Browse = Inwentaryzacja.Localization.Locale.Current.RPC_Browse,
                Browse_UnknownCode = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Code_Unknown,
                Browse_Unavailable = Inwentaryzacja.Localization.Locale.Current.RPC_Browse_Unavailable,
                Browse_Sort = Inwentaryzacja.Localization.Locale.Current.RPC_Browse_Sort,

                Scanning_Title = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Title,
                Scanning_Enter = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Enter,
                Scanning_Scanned_Location = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Scanned_Location,
                Scanning_Location_Unknown = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Location_Unknown,
                Scanning_Location_Changed = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Location_Changed,

                Scanning_Recognized = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Recognized_Online,

                Offline_Confirmed = Inwentaryzacja.Localization.Locale.Current.RPC_Offline_Confirmed,

                Online_Abort = Inwentaryzacja.Localization.Locale.Current.RPC_Online_Abort,
                Online_Searching = Inwentaryzacja.Localization.Locale.Current.RPC_Online_Searching,
                Online_Connected = Inwentaryzacja.Localization.Locale.Current.RPC_Online_Connected,
                OK = Inwentaryzacja.Localization.Locale.Current.RPC_OK,
                Scanning_Code_Unknown = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Code_Unknown,
                Scanning_Name_Unknown = Inwentaryzacja.Localization.Locale.Current.RPC_Scanning_Name_Unknown
            };
        }

        /// <summary>
        /// Tells the terminal which optional modules are on and which branch is the default.
        /// </summary>
        public Inwentaryzacja.Terminal.Opcje PobierzOpcje()
        {
            // The module flags are read on every call. The default branch goes through
            // FilieImpl.DoTranslate, so a null Consts.Filia reaches the terminal as a null filia
            // rather than failing.
            return new Inwentaryzacja.Terminal.Opcje()
            {
                dodatkowe16 = Inwentaryzacja.DB.Modules.Current.Dodatkowe16,
                filie = Inwentaryzacja.DB.Modules.Current.Filie,

                filia = FilieImpl.DoTranslate(Inwentaryzacja.DB.Consts.Filia)
            };
        }

        /// <summary>
        /// Number of custom fields Wlasne1..Wlasne16; the arrays below are indexed 0..15 for them.
        /// </summary>
        const int LICZBA_POL_WLASNYCH = 16;

        /// <summary>
        /// Returns one sorted list of distinct non-empty values per custom field, used as
        /// suggestions on the terminal. Index i holds values of Wlasne(i+1); a field with no values
        /// gives an empty array, never null.
        /// </summary>
        public string[][] PobierzSufflery()
        {
            // Dictionaries serve as sets, so a value seen on many assets is listed once; the bool
            // is unused.
            var wlasne = new Dictionary<string, bool>[LICZBA_POL_WLASNYCH];
            // Every slot must hold a dictionary before the asset loop writes into it by index, or
            // the first non-empty value would hit a null slot.
            for (int i = 0; i < wlasne.Length; i++)
                wlasne[i] = new Dictionary<string, bool>();

            // The assets are enumerated inside this block, before the persistence is disposed at
            // its end.
            using (var p = Services.Get<IPersistence>())
            {
                // Reads every asset, so the cost grows with the whole asset table.
                var assets = p.GetAll<Inwentaryzacja.DB.SrodekTrwaly>();
                // Each asset contributes up to sixteen values, one per slot. The dictionary
                // indexer overwrites an existing key instead of throwing. For example, Wlasne2
                // values "Biuro", "Biuro" and "" across three assets leave slot 1 with the single
                // key "Biuro".
                foreach (var asset in assets)
                {
                    // IsNullOrEmpty skips null and "" but keeps whitespace-only values. Keys use
                    // the default case-sensitive comparer, so "biuro" and "Biuro" are listed as
                    // two suggestions.
                    if(!string.IsNullOrEmpty(asset.Wlasne1))
                    wlasne[0][asset.Wlasne1] = true;

                    if (!string.IsNullOrEmpty(asset.Wlasne2))
                    wlasne[1][asset.Wlasne2] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne3))
                    wlasne[2][asset.Wlasne3] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne4))
                    wlasne[3][asset.Wlasne4] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne5))
                    wlasne[4][asset.Wlasne5] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne6))
                    wlasne[5][asset.Wlasne6] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne7))
                    wlasne[6][asset.Wlasne7] = true;

                    // The pattern is the same for every field: WlasneN goes into slot N-1, so
                    // Wlasne8 lands at index 7.
                    if (!string.IsNullOrEmpty(asset.Wlasne8))
                        wlasne[7][asset.Wlasne8] = true;

                    if (!string.IsNullOrEmpty(asset.Wlasne9))
                        wlasne[8][asset.Wlasne9] = true;

                    if (!string.IsNullOrEmpty(asset.Wlasne10))
                        wlasne[9][asset.Wlasne10] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne11))
                        wlasne[10][asset.Wlasne11] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne12))
                        wlasne[11][asset.Wlasne12] = true;

                    if (!string.IsNullOrEmpty(asset.Wlasne13))
                        wlasne[12][asset.Wlasne13] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne14))
                        wlasne[13][asset.Wlasne14] = true;
                    
                    if (!string.IsNullOrEmpty(asset.Wlasne15))
                        wlasne[14][asset.Wlasne15] = true;
                    
                    // Wlasne16 fills index 15, the last slot allowed by LICZBA_POL_WLASNYCH.
                    // Adding a custom field needs both a larger constant and another branch here.
                    if (!string.IsNullOrEmpty(asset.Wlasne16))
                        wlasne[15][asset.Wlasne16] = true;
                }
            }

            // One entry per slot, and the loop below fills every one, so callers never see a null
            // inner array.
            var result = new string[LICZBA_POL_WLASNYCH][];
            for (int i = 0; i < wlasne.Length; i++)
            {
                // This is the set for field i+1.
                var icbi = wlasne[i];
                // The keys are copied into a list because dictionary enumeration order is not
                // defined; sorting gives the terminal a stable order.
                var cbi = new List<string>();
                // Each key is already distinct, so the list gets no duplicates.
                foreach (var ss in icbi.Keys)
                {
                    cbi.Add(ss);
                }
                // Sorted with the current culture's default string comparison, e.g. "B", "a", "A"
                // becomes "a", "A", "B" in a typical culture.
                cbi.Sort();

                // A field that no asset filled gives a zero-length array here.
                result[i] = cbi.ToArray();
            }

            // For example, if assets hold Wlasne1 values "Kuchnia" and "Biuro" and nothing else,
            // result[0] is {"Biuro", "Kuchnia"} and result[1] through result[15] are empty arrays.
            return result;
        }
    }
}
