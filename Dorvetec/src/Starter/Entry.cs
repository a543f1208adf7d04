/*
 * Starts the desktop program by building its service registry in a fixed order: configuration,
 * type factory, GUI, error handler and logging first, then expander assemblies, application
 * services, the database structure and the license check. Each stage reads services registered by
 * earlier stages through the static Services registry and raises before and after events on
 * Handlers so other code can hook in. Command-line arguments pick the next path: an update run, a
 * system-service run that can end startup, or the normal login and main window. Any exception is
 * reported by Handle and then rethrown out of Main.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Dorvetec;
using Dorvetec.ServiceProvider;
using Dorvetec.Configuration;
using Dorvetec.TypeFactory;
using Dorvetec.Parameters;
using Dorvetec.Numerator;
using Dorvetec.Cache;
using Dorvetec.Log;
using Dorvetec.CallHome;
using Dorvetec.ErrorHandler;
using Dorvetec.DB;
using Dorvetec.Persistence;
using Dorvetec.Print;
using Dorvetec.SystemService;
using Dorvetec.GUI;
using Dorvetec.Backup;
using Dorvetec.Authentication;

namespace Dorvetec.Starter
{
	/// <summary>
	/// Zawiera wejściową metodę.
	/// </summary>
	public static class Entry
	{
		[STAThread]
		public static void Main()
		{
			try
			{
				Start();
			}
			catch (Exception exc)
			{
				Handle(exc);
				// A bare throw rethrows the same exception with its original stack trace, so the
				// process still ends in failure after Handle has reported it.
				throw;
			}
			finally
			{
				// Runs on both success and failure, so trace output buffered during startup or
				// error handling is written out before the process ends.
				DorvetecTrace.Flush();
			}
		}

		private static void Start()
		{
			#region Args
			// Element 0 of the returned array is the program path; the loop copies the rest, so
			// ["app.exe", "update"] becomes args = ["update"].
			string[] allargs = Environment.GetCommandLineArgs();
			string[] args = new string[allargs.Length - 1];
			for (int i = 1; i < allargs.Length; i++)
				args[i - 1] = allargs[i];
			#endregion

			#region Working dir
			// Relative paths used later, such as "app.config" and "errors.txt", resolve next to
			// the entry assembly rather than wherever the process was launched.
			Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			#endregion

			#region Update
			// The match is exact and case-sensitive: "update" and "-update" qualify, "Update" does
			// not. An update run waits half a second before any initialization.
			bool isUpdate = args.Length > 0 && (args[0] == "update" || args[0] == "-update");
			if (isUpdate)
				Thread.Sleep(500);
			#endregion

			// The order matters because each step reads services the previous ones registered,
			// e.g. InitializeDB needs the persistence service registered in InitializeServices,
			// and InitializeLicense needs the license and call-home services.
			InitializeCore();
			InitializeExpanders();
			InitializeServices();
			InitializeDB();
			InitializeLicense();
			if(isUpdate)
			{
				InitializeUpdate(args);
			}
			else
			{
				if (args.Length > 0)
				{
					// A true result means a system service consumed the arguments, so startup ends
					// here without login or main window.
					bool handled = InitializeSystemServices(args);
					if (handled)
						return;
				}
				InitializeAuthentication();
				InitializeUI();
			}
		}

		/// <summary>
		/// Chooses the configuration source by file presence: config.xml in the read-only data
		/// directory wins, then app.config or any *.config in the app directory, otherwise an
		/// in-memory configuration. All later lookups depend on this choice, so it must come first.
		/// </summary>
		internal static void InitializeCore()
		{
			Handlers.OnInitializeCore();

			// register core functionality
			if (File.Exists(Path.Combine(DorvetecEnv.ReadOnlyDataDir, "config.xml")))
				Services.Register<XMLConfiguration>();
			else if (File.Exists("app.config") || Directory.GetFiles(DorvetecEnv.AppDir, "*.config").Length > 0)
				Services.Register<NETConfiguration>();
			else
				Services.Register<MemoryConfiguration>();
			Services.Register<TypeFactory.TypeFactory>();
			ITypeFactory typeFactory = Services.Get<ITypeFactory>();
			Handlers.OnInitializeConfiguration(Services.Get<IConfiguration>());
			#region GUI
			// The GUI is registered this early because the loader title below and every later
			// LoaderMessage update go through IGUI.
			RegisterGUI();
			#endregion

			#region Errors handler
			// The key is lowercased after a null check, so a missing key or any unknown value
			// falls through to TraceErrorHandler.
			string errors = Services.Get<IConfiguration>()["errorhandler"];
			if (errors != null) errors = errors.ToLower();
			if (errors == "eventlog")
				Services.Register<EventLogErrorHandler>();
			else if (errors == "classic" || errors == "old")
				Services.Register<Dorvetec.ErrorHandler.ErrorHandler>();
            else
                Services.Register<TraceErrorHandler>();
			#endregion

			#region Loader
			string title = Services.Get<IConfiguration>()["title"];
			if (!string.IsNullOrEmpty(title))
				Services.Get<IGUI>().LoaderTitle = title;
			#endregion

			#region AppDir ACL modification
			// Defaults to true when the key is missing. Writing and deleting a probe file tests
			// write access to the writable data directory; any failure on the way triggers the
			// permission change.
			if(Services.Get<IConfiguration>().GetBool("checkacl", true))
			{
				try
				{
					Directory.CreateDirectory(DorvetecEnv.WritableDataDir);
					System.IO.File.WriteAllText(DorvetecEnv.WritableDataDir + "writecheck.txt", "");
					System.IO.File.Delete(DorvetecEnv.WritableDataDir + "writecheck.txt");
				}
				catch
				{
					Entry.SetACL(DorvetecEnv.WritableDataDir);
				}
			}
			#endregion

			#region Core log
			// Logging is set up after the write check so the log files land in a directory that
			// has just been created and made writable. Two files per machine are kept, one for
			// application trace and one for database trace, both named with the machine name.
			Services.Register<GenericLog>();
			ILog _log = Services.Get<ILog>();
			DorvetecTrace.App.Listeners.Add(_log.FileLog(DorvetecEnv.WritableDataDir + "logs" + Path.DirectorySeparatorChar + "log-" + Environment.MachineName + ".txt", true).WithTimestamp().Listener);
			DorvetecTrace.DB.Listeners.Add(_log.FileLog(DorvetecEnv.WritableDataDir + "logs" + Path.DirectorySeparatorChar + "db-" + Environment.MachineName + ".txt", true).WithTimestamp().Listener);
			#endregion

			DorvetecTrace.App.TraceVerbose("Core: initialized");
			Handlers.OnInitializedCore();
		}

		/// <summary>
		/// Runs icacls on the directory, granting the built-in Users group modify rights inherited
		/// by files and subfolders, and waits for it to finish. Any failure, including a declined
		/// elevation prompt, is swallowed, so the caller cannot tell whether rights changed.
		/// </summary>
		public static void SetACL(string dir)
		{
			try
			{
#pragma warning disable S2689 // Files should not be opened without using "FileShare.None"
				// A trailing backslash is trimmed before quoting, since "C:\dir\" inside quotes
				// would end with an escaped quote on the command line.
				ProcessStartInfo p = new ProcessStartInfo(Path.Combine(Environment.SystemDirectory, "icacls.exe"), "\"" + dir.TrimEnd('\\') + "\" /GRANT BUILTIN\\Users:(OI)(CI)M /inheritance:e");
#pragma warning restore S2689 // Files should not be opened without using "FileShare.None"
				p.CreateNoWindow = true;
				p.Verb = "runas";
				using (Process proc = new Process())
				{
					proc.StartInfo = p;
					proc.EnableRaisingEvents = true;
					proc.Start();
					proc.WaitForExit();
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Loads every assembly in the app directory whose name matches expander*.dll into the type
		/// factory, in the order Directory.GetFiles returns them, firing a per-assembly event
		/// before and after each load.
		/// </summary>
		internal static void InitializeExpanders()
		{
			DorvetecTrace.App.TraceVerbose("Expanders: initializing");
			Services.Get<IGUI>().LoaderMessage = DorvetecLocale.Current.Starter_Expanders;
			ITypeFactory typeFactory = Services.Get<ITypeFactory>();
			Handlers.OnInitializeExpanders(typeFactory);
			// load assemblies with expanders
			string[] expanders = Directory.GetFiles(DorvetecEnv.AppDir, "expander*.dll");
			foreach (string expander in expanders)
			{
				Handlers.OnInitializeExpander(expander);
				Services.Get<IGUI>().LoaderMessage = Expanders.F(DorvetecLocale.Current.Starter_Expander, expander);
				DorvetecTrace.App.TraceVerbose("Expanders: loading " + expander);
				typeFactory.Load(expander);
				Handlers.OnInitializedExpander(expander);
            }
			Handlers.OnInitializedExpanders();
			DorvetecTrace.App.TraceVerbose("Expanders: initialized");
		}

        /// <summary>
        /// Registers one implementation per service from configuration keys. Only the database and
        /// UI keys are lowercased; authentication and parameters are compared as written, so
        /// "Windows" registers the default Authentication.
        /// </summary>
        internal static void InitializeServices()
        {
            Handlers.OnInitializeServices();
            // Tworzenie serwisów aplikacji.
            Services.Get<IGUI>().LoaderMessage = DorvetecLocale.Current.Starter_Services;
            DorvetecTrace.App.TraceVerbose("Services: initializing");

            #region License
            // A non-empty license key in configuration selects ConfigLicense; a missing or empty
            // key selects License.
            if (string.IsNullOrEmpty(Services.Get<IConfiguration>().GetString("license", "")))
				Services.Register<Dorvetec.License.License>();
            else
                Services.Register<Dorvetec.License.ConfigLicense>();
            DorvetecTrace.App.TraceVerbose("Services: license initialized");
            #endregion

            #region DB
            string dbprovider = Services.Get<IConfiguration>()["dbprovider"];
            if (dbprovider != null) dbprovider = dbprovider.ToLower();
            // Example: "PostgreSQL" becomes "postgresql" and selects PGSQLDB. A missing key or any
            // unlisted value registers OLEDB.
            if (dbprovider == "sql")
            {
                Services.Register<SQLDB>();
            }
            else if (dbprovider == "oracle")
            {
                Services.Register<OracleDB>();
            }
            else if (dbprovider == "fb" || dbprovider == "firebird")
            {
                Services.Register<FirebirdDB>();
            }
            else if (dbprovider == "pgsql" || dbprovider == "postgre" || dbprovider == "postgres" || dbprovider == "postgresql")
            {
                Services.Register<PGSQLDB>();
            }
            else if (dbprovider == "empty" || dbprovider == "none")
            {
                Services.Register<EmptyDB>();
            }
            else
            {
                Services.Register<OLEDB>();
            }
            DorvetecTrace.App.TraceVerbose("Services: DB initialized");
            #endregion

            #region Cache

            Services.Register<MemoryCache>();
            DorvetecTrace.App.TraceVerbose("Services: Cache initialized");
            #endregion

            #region Persistence

            Services.Register<DynamicPersistence>();
            DorvetecTrace.App.TraceVerbose("Services: Persistence initialized");
            #endregion

            #region CHS
            // Defaults to false, so the web call-home service is only used when the key is
            // explicitly enabled.
            bool chs = Services.Get<IConfiguration>().GetBool("chs", false);
            if (chs)
                Services.Register<WebCallHome>();
            else
                Services.Register<LocalCallHome>();
            DorvetecTrace.App.TraceVerbose("Services: CHS initialized");
            #endregion

            #region Authentication
            string auth = Services.Get<IConfiguration>().GetString("authentication", "dorvetec");
			if (auth == "windows" || auth == "domain")
				Services.Register<WindowsAuthentication>();
            else if (auth == "web")
                Services.Register<WebAuthentication>();
            else
                Services.Register<Authentication.Authentication>();
            DorvetecTrace.App.TraceVerbose("Services: Authentication initialized");
            #endregion

            #region Parameters
            string parameters = Services.Get<IConfiguration>().GetString("parameters", "file");
			if (parameters == "db")
				Services.Register<DBParametersProvider>();
			else
				Services.Register<FileParametersProvider>();
            DorvetecTrace.App.TraceVerbose("Services: Parameters initialized");
            #endregion

            #region Numerator
            Services.Register<Dorvetec.Numerator.Numerator>();
            DorvetecTrace.App.TraceVerbose("Services: Numerator initialized");
            #endregion

            #region Printing
            Services.Register<Printer>();
            DorvetecTrace.App.TraceVerbose("Services: Printer initialized");
            #endregion

            #region Backup
            // Without an interactive UI the silent backup is registered instead of the GUI one.
            if (DorvetecEnv.UIAvailable)
                Services.Register<Dorvetec.GUI.Backup>();
			else
                Services.Register<SilentBackup>();
            DorvetecTrace.App.TraceVerbose("Services: Backup initialized");
            #endregion

            Handlers.OnInitializedServices();
			DorvetecTrace.App.TraceVerbose("Services: initialized");
		}
		
		/// <summary>
		/// Structure creation runs inside one transaction and is committed only after
		/// CreateStructure returns; with createdb set to false the transaction is still opened and
		/// committed, but only the handler event runs.
		/// </summary>
		internal static void InitializeDB()
		{
			DorvetecTrace.App.TraceVerbose("DB: initializing");
			Services.Get<IGUI>().LoaderMessage = DorvetecLocale.Current.Starter_DB;
			bool createStructure = Services.Get<IConfiguration>().GetBool("createdb", true);
			using (Transaction t = Services.BeginTransaction())
			{
				IPersistence persistence = t.Get<IPersistence>();
				Handlers.OnInitializeDB(persistence);
				DorvetecTrace.App.TraceVerbose("DB: creating");
				if (createStructure)
					persistence.CreateStructure();
				t.Commit();
			}
			Handlers.OnInitializedDB();
			DorvetecTrace.App.TraceVerbose("DB: initialized");
		}

        internal static void InitializeLicense()
		{
			DorvetecTrace.App.TraceVerbose("License: initializing");
			Services.Get<IGUI>().LoaderMessage = DorvetecLocale.Current.Starter_License;
			ILicense license = Services.Get<ILicense>();
			ICallHome ch = Services.Get<ICallHome>();
			Handlers.OnInitializeLicense(license);
			// Invalid and expired are checked separately, so a key that is both triggers two
			// reports and possibly two forms. Without a UI both are only traced and reported, and
			// startup continues.
			if (!license.Valid)
			{
				DorvetecTrace.App.TraceWarning("License: invalid");
				ch.Send("Klucz: " + license.Key + "\r\nBłąd: klucz niepoprawny");
				if (DorvetecEnv.UIAvailable)
				{
					ShowLicenseForm(false);
					DorvetecTrace.App.TraceInformation("License: replaced");
				}
			}
			if (license.ExpireDate < DateTime.Now)
			{
				DorvetecTrace.App.TraceWarning("License: expired");
				ch.Send("Klucz: " + license.Key + "\r\nBłąd: klucz wygasł " + license.ExpireDate);
				if (DorvetecEnv.UIAvailable)
				{
					ShowLicenseForm(true);
					DorvetecTrace.App.TraceInformation("License: replaced");
				}
			}
			Handlers.OnInitializedLicense(license);
			DorvetecTrace.App.TraceVerbose("License: initialized");
		}

        /// <summary>
        /// Shows an error message box, then a modal dialog holding the license entry control
        /// supplied by the license service and an OK button. After the dialog closes the license is
        /// checked again; if still invalid or expired the process exits with code 0.
        /// </summary>
        private static void ShowLicenseForm(bool expired)
        {
            string text;
            if (expired)
                text = DorvetecLocale.Current.Starter_License_Expired;
            else
                text = DorvetecLocale.Current.Starter_License_Invalid;
            Services.Get<IGUI>().MessageBox(text, MessageBoxIcon.Error);
            BrandedForm f = new BrandedForm();
            f.Text = text;
            f.Size = new Size(100, 100);
            f.AutoSize = true;
            f.MinimizeBox = false;
            f.MaximizeBox = false;
            f.FormBorderStyle = FormBorderStyle.FixedSingle;
            ILicense license = Services.Get<ILicense>();
            FlowLayoutPanel fp = new FlowLayoutPanel();
            fp.AutoSize = true;
            fp.FlowDirection = FlowDirection.TopDown;
            Control lp = license.EntryForm;
            Button button = new Button();
            button.Text = "Ok";
            button.DialogResult = DialogResult.OK;
            fp.Controls.Add(lp);
            fp.Controls.Add(button);
            f.Controls.Add(fp);
            f.ShowDialog();
            // DateTime.Now is read again here, so a key entered in the dialog is judged against
            // the current time.
            if (!license.Valid || license.ExpireDate < DateTime.Now)
            {
                DorvetecTrace.App.TraceWarning("License: failed");
                DorvetecTrace.App.Flush();
                Environment.Exit(0);
            }
        }

        private static void InitializeUpdate(string[] args)
        {
            DorvetecTrace.App.TraceVerbose("Update: initializing");
            // update aplikacji
            if (args.Length > 0 || Services.Get<IConfiguration>().GetBool("update", false))
            {
                // Passes the entry assembly version; the second argument is true whenever
                // command-line arguments were given.
                Services.Get<ICallHome>().CheckForUpdates(Assembly.GetEntryAssembly().GetName().Version, args.Length > 0);
            }
            DorvetecTrace.App.TraceVerbose("Update: initialized");
        }

        /// <summary>
        /// Removes the GUI registrations so system services run without an interface, then hands
        /// the arguments to SystemServiceStarter. If the arguments were not handled the GUI is
        /// registered again so the normal login and main window can follow.
        /// </summary>
        private static bool InitializeSystemServices(string[] args)
        {
            DorvetecTrace.App.TraceVerbose("SystemServices: initializing");
            Services.Unregister<IGUI>();
            Services.Unregister<Dorvetec.GUI.GUIService>();

            List<SystemServiceBase> services = new List<SystemServiceBase>();
            Handlers.OnInitializeSystemServices(services);
            SystemServiceStarter ss = new SystemServiceStarter(services.ToArray());

            bool r = ss.ProcessCommandLine(args);
            if (!r)
                RegisterGUI();
            Handlers.OnInitializedSystemServices();

            DorvetecTrace.App.TraceVerbose("SystemServices: closing");
            DorvetecTrace.App.Flush();
            return r;
        }

        /// <summary>
        /// Selects the GUI service from the ui key, lowercased. A missing key registers GUIService;
        /// "wpf" registers nothing here.
        /// </summary>
        private static void RegisterGUI()
        {
            string gui = Services.Get<IConfiguration>()["ui"];
            if (gui != null) gui = gui.ToLower();
            if (gui == "macos")
                Services.Register<MacOSGUIService>();
            else if (gui == "empty" || gui == "none")
                Services.Register<EmptyGUIService>();
            else if (gui == "classic")
                Services.Register<ClassicGUIService>();
            else if (gui != "wpf")
                Services.Register<GUIService>();
        }

        /// <summary>
        /// Login is prompted only when no user is set yet and a UI is available; a failed login
        /// exits with code 1. With no UI and no user, startup continues without login.
        /// </summary>
        internal static void InitializeAuthentication()
        {
            DorvetecTrace.App.TraceVerbose("Authentication: initializing");
            Services.Get<IGUI>().LoaderMessage = DorvetecLocale.Current.Starter_Access;
            IAuthentication authentication = Services.Get<IAuthentication>();
            Handlers.OnInitializeAuthentication(authentication);
            if (DorvetecEnv.IUser == null)
            {
                if (DorvetecEnv.UIAvailable)
                    if (!authentication.Login())
                    {
                        DorvetecTrace.App.TraceWarning("Authentication: failed");
                        DorvetecTrace.App.Flush();
                        Environment.Exit(1);
                    }
            }
            DynamicAuthentication.WaitForVisiting();
            Handlers.OnInitializedAuthentication(authentication);
            DorvetecTrace.App.TraceVerbose("Authentication: initialized");
        }
		
		private static void InitializeUI()
		{
			DorvetecTrace.App.TraceVerbose("UI: initializing");
			Services.Get<IGUI>().LoaderMessage = DorvetecLocale.Current.Starter_UI;
			IGUI gui = Services.Get<IGUI>();
			// The window title comes from the license's Program value, so InitializeLicense must
			// have run first.
			gui.Title = Services.Get<ILicense>().Program.ToString();
			Handlers.OnInitializeUI(gui);
			gui.Show();
			Handlers.OnInitializedUI(gui);
			DorvetecTrace.App.TraceVerbose("UI: initialized");
			Handlers.OnRun();
			// Run is where the main window runs; the closing events and the final flush follow
			// only after it returns.
			gui.Run();
			DorvetecTrace.App.TraceVerbose("UI: closing");
			Handlers.OnClosing();
			DorvetecTrace.App.Flush();
		}
		
		/// <summary>
		/// Writes the exception to the critical trace and notifies handlers, then tries a message
		/// box. If the box cannot be shown, the details are appended to errors.txt, relative to the
		/// current directory; a failure there is ignored too, so Handle does not throw from its own
		/// reporting.
		/// </summary>
		private static void Handle(Exception exc)
		{
			DorvetecTrace.App.TraceCritical("Error: " + exc.ToString());
			Handlers.OnError(exc);
			try
			{
				MessageBox.Show(exc.ToString());
			}
			catch
			{
				try
				{
					// If Start had already changed the working directory this file sits beside the
					// executable, otherwise in the launch directory.
					string file = "errors.txt";
#pragma warning disable S2465 // Location information should not be passed to 'System.Windows.Forms.Control'
					File.AppendAllText(file, "---------------------------------\n");
#pragma warning restore S2465 // Location information should not be passed to 'System.Windows.Forms.Control'
					File.AppendAllText(file, "Błąd startera\n");
					File.AppendAllText(file, "Czas: " + DateTime.Now.ToString());
					File.AppendAllText(file, "Błąd: " + exc.GetType().FullName + ": " + exc.Message);
					File.AppendAllText(file, "Miejsce: " + exc.StackTrace);
					File.AppendAllText(file, "=================================\n");
				}
				catch { }
			}
			Handlers.OnAfterError(exc);
        }
		
	}
}
