/*
 * Runs the program after Bootstrap. Initialize calls four steps in a fixed order, and they share
 * the ui field. InitializeServices registers localization, parameters, call-home, licence, a
 * database backend chosen from "dbprovider", persistence and printing. InitializeExpanders loads
 * plugin assemblies and registers authentication. InitializeDB registers the entity types, builds
 * the schema and declares roles. InitializeUI reports the launch, checks the licence, logs the
 * user in and builds the sidebar and content. Run wraps the GUI loop with log entries and an
 * optional backup, and Update only asks call-home for updates.
 */
using System;
using Dorvetec.Core;
using Dorvetec.ServiceProvider;
using Dorvetec.Parameters;
using Dorvetec.Print;
using Inwentaryzacja.Localization;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using License = Dorvetec.License.License;
using LAuthentication = Dorvetec.Authentication.Authentication;
using Numerator = Dorvetec.Numerator.Numerator;

namespace Inwentaryzacja
{
	public class Program
	{
		IGUI ui;
		
		public Program()
		{
		}
		
		/// <summary>
		/// ui is set first because every step writes LoaderMessage to it. InitializeExpanders must
		/// come before InitializeDB, because it registers the authentication service that
		/// InitializeDB and InitializeUI fetch.
		/// </summary>
		public virtual void Initialize()
		{
			ui = Services.Get<IGUI>();
			InitializeServices();
			InitializeExpanders();
			InitializeDB();
			InitializeUI();
		}
		
		protected virtual void InitializeServices()
		{
			var localization = Services.Get<ILocalization>();
			// Both locales are registered before Language is set. The configured "language" falls
			// back to "pl_PL", and Locale.Current is read right after.
			localization.Register<Locale>(new Localization.pl_PL());
			localization.Register<Locale>(new Localization.en_GB());
			localization.Language = Services.Get<IConfiguration>().GetString("language", "pl_PL");
			
			ui.LoaderMessage = Locale.Current.Loader_Services;
			
			Services.Register<FileParametersProvider>();
			Services.Register<FileParameters<InwentaryzacjaParams>>();

			var par = InwentaryzacjaParams.Get;
			// WlaczCHS chooses between the web and local call-home services. Both get the same
			// InstallID.
			if (par.WlaczCHS)
				Services.Register<Dorvetec.CallHome.WebCallHome>();
			else
				Services.Register<Dorvetec.CallHome.LocalCallHome>();

			var callhome = Services.Get<ICallHome>();
			callhome.InstallID = par.InstallID;
			
			Services.Register<License>();

			// "sql" selects SQL Server, the PostgreSQL names select PGSQLDB, any other value OLE DB.
			var provider = Services.Get<IConfiguration>()["dbprovider"].ToLower();

			if (provider == "sql")
				Services.Register<Dorvetec.DB.SQLDB>();
			else if (provider == "pgsql" || provider == "postgre" || provider == "postgres" || provider == "postgresql")
				Services.Register<Dorvetec.DB.PGSQLDB>();
			else
			{
				// The flag is set before OLEDB is registered.
				Dorvetec.DB.OLEDB.CREATE_IF_MISSING = false;
				Services.Register<Dorvetec.DB.OLEDB>();
			}
			
			Services.Register<Dorvetec.Persistence.DynamicPersistence>();
			
			Services.Register<Printer>();
			Services.Register<Numerator>();
		}
			
		
		protected virtual void InitializeDB()
		{
			ui.LoaderMessage = Locale.Current.Loader_Database;
			// All entity types are registered inside one transaction, and CreateStructure runs
			// before the commit.
			using (Transaction trans = Services.BeginTransaction())
			{
				var persistence = trans.Get<IPersistence>();
				persistence.Register<Akceptacja>();
				persistence.Register<AkceptacjaSrodka>();
				persistence.Register<Filia>();
				persistence.Register<Lokalizacja>();
				persistence.Register<SrodekTrwaly>();
				persistence.Register<SrodekTrwalyZmiana>();
				persistence.Register<Plik>();
				persistence.Register<Zawartosc>();
				persistence.Register<Naprawa>();
				persistence.Register<Osoba>();
				persistence.Register<SzablonWydruku>();
				persistence.Register<RodzajWlasny>();
				
				persistence.CreateStructure();
				trans.Commit();
			}
			
			// Roles are declared only when the user module is on. The Filie, Audyt and
			// Wypozyczenia modules add more. InitializeUI checks "Dostęp do programu" and
			// "Kartoteka wszystkich filii" by these exact strings.
			if (Modules.Current.Uzytkownicy)
			{
				var authentication = Services.Get<IAuthentication>();
				authentication.RequireRole("Zarządzanie programem");
				authentication.RequireRole("Dostęp do programu");
				authentication.RequireRole("Podgląd kartoteki środków");
				authentication.RequireRole("Edycja kartoteki środków");
				authentication.RequireRole("Bezpośrednia edycja kartoteki środków");
				authentication.RequireRole("Dodawanie pozycji do kartoteki środków");
				authentication.RequireRole("Kasowanie z kartoteki środków");
				authentication.RequireRole("Eksport kartoteki środków");
				authentication.RequireRole("Import kartoteki środków");
				authentication.RequireRole("Zmiana lokalizacji środków");
				authentication.RequireRole("Przeprowadzanie inwentaryzacji");
				authentication.RequireRole("Wydruk etykiet i raportów");
				authentication.RequireRole("Zmiana wzoru etykiet");
				authentication.RequireRole("Zarządzanie lokalizacjami");
				authentication.RequireRole("Dostęp do konfiguracji");
				
				if (Modules.Current.Filie)
				{
					authentication.RequireRole("Zarządzanie filiami");
					authentication.RequireRole("Kartoteka wszystkich filii");
				}

				if (Modules.Current.Audyt)
					authentication.RequireRole("Audyt");
				
				if (Modules.Current.Wypozyczenia)
					authentication.RequireRole("Wypożyczenia");
			}
			
			// One default kind with prefix "ST" is seeded only when the table is empty. Only that
			// branch commits, so an existing table is never written.
			if (Modules.Current.WlasneRodzaje)
				using (Transaction trans = Services.BeginTransaction())
				{
					var persistence = trans.Get<IPersistence>();
					if (!persistence.GetAll<RodzajWlasny>().Any())
					{
						var r = persistence.New<RodzajWlasny>();
						r.Nazwa = Inwentaryzacja.Localization.Locale.Current.Asset_Kind_Asset;
						r.Prefiks = "ST";
						persistence.Insert<RodzajWlasny>(r);
						trans.Commit();
					}
				}
		}
		
		protected virtual void InitializeExpanders()
		{
			ui.LoaderMessage = Locale.Current.Loader_Expanders;
			var factory = Services.Get<ITypeFactory>();
			factory.Load("Inwentaryzacja.RPC.dll");
			factory.Load("expander.dll");
			factory.Load("Inwentaryzacja.Amortyzacja.dll");
			factory.Load("expander.dll");

			// This registers authentication only when the user module is on. InitializeDB and
			// InitializeUI fetch it under the same condition.
			if (Modules.Current.Uzytkownicy)
				Services.Register<LAuthentication>();
		}
		
		/// <summary>
		/// Shows the licence entry form in a modal dialog with an OK button. When the dialog
		/// closes, the process exits with code 0 if the key is still invalid or expired.
		/// </summary>
		private void ShowLicenseForm()
		{
			var f = new System.Windows.Forms.Form();
			f.Text = "Licencja";
			f.Size = new System.Drawing.Size(100, 100);
			f.AutoSize = true;
			f.MinimizeBox = false;
			f.MaximizeBox = false;
			f.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			
			var license = Services.Get<ILicense>();
			
			var flpanel = new System.Windows.Forms.FlowLayoutPanel();
			flpanel.AutoSize = true;
			flpanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			var licenseSettings = license.EntryForm;
			var button = new System.Windows.Forms.Button();
			button.Text = "Ok";
			button.DialogResult = System.Windows.Forms.DialogResult.OK;
			flpanel.Controls.Add(licenseSettings);
			flpanel.Controls.Add(button);
			
			f.Controls.Add(flpanel);
			f.ShowDialog();
			
			if (!license.Valid || license.ExpireDate < DateTime.Now)
				Environment.Exit(0);
		}
		
		/// <summary>
		/// Call-home gets a report at most once per calendar month, judged by comparing month and
		/// year. For example, a last contact in March and a launch in April sends a report and
		/// moves OstatniKontakt to now, while a second April launch only increments the counter.
		/// The counter rises on every launch, and Save stores it together with the new contact
		/// time.
		/// </summary>
		private void ZglosUruchomienie(ICallHome callhome)
		{
			var pc = Services.Get<IParameters<InwentaryzacjaParams>>();
			var par = pc.Get;
			
			if (par.OstatniKontakt.Month != DateTime.Now.Month || par.OstatniKontakt.Year != DateTime.Now.Year)
			{
				callhome.Send("Ostatni kontakt: " + par.OstatniKontakt.ToString("yyyy-MM-dd HH:mm")
					+ "\r\nIlość uruchomień: " + par.IloscUruchomien);
				par.OstatniKontakt = DateTime.Now;
			}
			par.IloscUruchomien++;
			pc.Save();
		}
		
		protected virtual void InitializeUI()
		{
			ui.LoaderMessage = Locale.Current.Loader_UI;

			var callhome = Services.Get<ICallHome>();
			ZglosUruchomienie(callhome);
			
			var license = Services.Get<ILicense>();
			// A licence with no program kind defaults to Inwentaryzacja. That value decides the
			// title and the content below.
			if (license.Program == ProgramKind.None)
				license.Program = ProgramKind.Inwentaryzacja;
			license.KeyURL = "http://keys.example/inwentaryzacja/klucz-demo/?InstId={0}";
			// The invalid-key and expired-key checks are separate, so one launch can show the
			// licence form twice. The form itself ends the process if the key stays unusable.
			if (!license.Valid)
			{
				callhome.Send("Klucz: " + license.Key + "\r\nBłąd: klucz niepoprawny");
				ui.MessageBox(Locale.Current.License_key_invalid, System.Windows.Forms.MessageBoxIcon.Error);
				ShowLicenseForm();
			}

			if (license.ExpireDate < DateTime.Now)
			{
				callhome.Send("Klucz: " + license.Key + "\r\nBłąd: klucz wygasł " + license.ExpireDate);
				ui.MessageBox(Locale.Current.License_timed_expired, System.Windows.Forms.MessageBoxIcon.Error);
				ShowLicenseForm();
			}

			if (license.Program == ProgramKind.Inwentaryzacja)
				ui.Title = Locale.Current.Program_title;
			
			if (Modules.Current.Uzytkownicy)
			{
				// A failed login ends the process with code 1. If a user is then set, that user
				// also needs the "Dostęp do programu" role.
				if (!Services.Get<IAuthentication>().Login())
					Environment.Exit(1);
				
				if (DorvetecEnv.IUser != null)
					if (!DorvetecEnv.IUser.IsInRole("Dostęp do programu"))
					{
						ui.MessageBox(Locale.Current.Common_NotAuthrized, System.Windows.Forms.MessageBoxIcon.Error);
						Environment.Exit(1);
					}
			}
			
			// A startup backup runs only when AutoBackupTylkoKoniec is off. Run's closing backup
			// ignores that flag, and AutoBackup skips days that already have a file.
			if (Modules.Current.AutoBackup && !Modules.Current.AutoBackupTylkoKoniec
				&& Services.Get<IConfiguration>().GetBool("backup-auto", true))
				AutoBackup();

			// This is the default sidebar. The branch and loan checks below may replace it.
			ui.Sidebar = ServicesHelper.Create<InwentaryzacjaSidebar>().Get;
			
			if (license.Program == ProgramKind.Inwentaryzacja || license.Program == ProgramKind.Majatek)
			{
				if (InwentaryzacjaParams.Get.EkranStartowy)
					ui.Content = ServicesHelper.Create<EkranPowitalny>();
				else
					ui.Content = ServicesHelper.Create<SrodekTrwalyBrowser>();
			}
			else if (license.Program == ProgramKind.EtykietyTowarowe)
			{
				ui.Title = "Etykiety towarowe";
				ui.Content = new SrodekTrwalyBrowser();
			}
			
			// If the user module is off or the user lacks the all-branches role, and at least one
			// branch exists, the sidebar is cut to a single change-branch item. ZmianaFilii is
			// then called at once with null. The persistence is disposed in finally even when
			// GetAll throws.
			if (Modules.Current.Filie)
				if (DorvetecEnv.IUser == null || !DorvetecEnv.IUser.IsInRole("Kartoteka wszystkich filii"))
				{
					var persistence = Services.Get<IPersistence>();
					try
					{
						if (persistence.GetAll<Filia>().Length > 0)
						{
							ui.Sidebar = new Sidebar(
								new Group("",
									new Item(Locale.Current.Sidebar_Assets_ChangeLocation,
										Dorvetec.Core.Resources.Icons.favorite,
										Inwentaryzacja.UI.InwentaryzacjaSidebar.ZmianaFilii
							)));
							InwentaryzacjaSidebar.ZmianaFilii(null);
						}
					}
					finally
					{
						if (persistence != null) persistence.Dispose();
					}
				}
			
			// The first argument "wypozyczenia", compared ignoring case, narrows the sidebar to
			// the group named "Wypożyczenia" and opens the loan view. If no group has that name,
			// only TylkoWypozyczenia is set.
			if (Modules.Current.Wypozyczenia)
				if (Environment.GetCommandLineArgs().Length > 1)
					if (string.Compare(Environment.GetCommandLineArgs()[1], "wypozyczenia", StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						Modules.Current.TylkoWypozyczenia = true;
						foreach (var g in ui.Sidebar.Groups)
							if (g.Name == "Wypożyczenia")
							{
								ui.Sidebar = new Sidebar(g);
								InwentaryzacjaSidebar.Wypozyczenie();
								break;
							}
					}
				
			// The demo format is applied last, so it wraps whichever title was set above.
			if (license.Demo)
				ui.Title = Locale.Current.Program_title_demo.F(ui.Title);
		}
		
		/// <summary>
		/// The backup file is named after today's date with the .lbak extension. If that file
		/// already exists or the user declines, nothing happens. Otherwise a change-log entry is
		/// added and the export is written through EksporterNatywny with a BinaryFormatter. Any
		/// error is passed to the error handler and also shown.
		/// </summary>
		private void AutoBackup()
		{
			string catalog = DorvetecEnv.WritableDataDir + "Backup";
			string filename =
				System.IO.Path.Combine(catalog,DateTime.Now.ToString("yyyy-MM-dd")+".lbak");
			if (System.IO.File.Exists(filename)) return;
			if (!Services.Get<IGUI>().Confirm("Dziś jeszcze nie była tworzona kopia bezpieczeństwa. Czy chcesz utworzyć ją teraz?"))
				return;
			
			try 
			{
				System.IO.Directory.CreateDirectory(catalog);					
				Inwentaryzacja.DB.SrodekTrwalyZmiana.Dodaj("Automatyczny eksport danych do pliku " + filename);

				using (var persistence = Services.Get<IPersistence>())
				{
					using (var msg = Services.Get<IGUI>().StartMessage(
						Locale.Current.Common_RetrievingData))
					{
						var eksporter = ServicesHelper.Create<Inwentaryzacja.UI.Eksporter.EksporterNatywny>();
						using (var stream = new System.IO.FileStream(filename, System.IO.FileMode.Create))
						{
							var bin = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
							eksporter.Zapisz(persistence, bin, stream, msg);
						}
					}
					
					Services.Get<IGUI>().MessageBox(
						"Kopia bezpieczeństwa ({0}) została utworzona.".F(filename),
						System.Windows.Forms.MessageBoxIcon.Information);
				}
			}
			catch (Exception e)
			{
				Services.Get<IErrorHandler>().Handle(e, false, true);
				Services.Get<IGUI>().MessageBox(Inwentaryzacja.Localization.Locale.Current.Export_Error.F(e.Message), System.Windows.Forms.MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// "Koniec pracy" is logged only after ui.Run returns, and then the closing backup follows.
		/// </summary>
		public void Run()
		{
			SrodekTrwalyZmiana.Dodaj("Początek pracy");
			ui.Show();
			ui.Run();
			SrodekTrwalyZmiana.Dodaj("Koniec pracy");
			
			if (Modules.Current.AutoBackup)
				if (Services.Get<IConfiguration>().GetBool("backup-auto", true))
					AutoBackup();
		}
		
		public void Update()
		{
			var callhome = Services.Get<ICallHome>();
			// The version comes from the entry assembly. When that is null, it falls back to this
			// assembly.
			callhome.CheckForUpdates((System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Program).Assembly).GetName().Version);
		}
	}
}
