using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using Dorvetec.Authentication;
using Dorvetec.CallHome;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>Modules switched on for these tests: update check and loans (the shipped code turns none on).</summary>
	public class ModulyAdministracji : Modules
	{
		public override bool Aktualizacje { get { return true; } }
		public override bool Wypozyczenia { get { return true; } }
	}

	/// <summary>
	/// Administration, information and start-up jobs behind the licence check, with
	/// LocalCallHome as the program registers it when anonymous statistics are off. Users and branches named T15*.
	/// </summary>
	public class AdminStartTests : IDisposable
	{
		static readonly Program program = ProgramStart.Start();
		static readonly string log = DorvetecEnv.WritableDataDir + "logs/callhome-" + Environment.MachineName + ".txt";
		readonly IAuthentication auth = Services.Get<IAuthentication>();
		readonly IGUI gui = Services.Get<IGUI>();

		public AdminStartTests()
		{
			if (!(Services.Get<ICallHome>() is LocalCallHome))
			{
				Services.Unregister<ICallHome>();
				Services.Register<LocalCallHome>();
			}
			TestGUI.Messages.Clear();
		}

		public void Dispose()
		{
			auth.Logout();
			foreach (IUser u in auth.GetUsers())
				if (u.Name.StartsWith("T15"))
					auth.RemoveUser(u);
			Services.Get<ITypeFactory>().Register<Modules, Modules>();
			Consts.Filia = null;
		}

		static object Field(object o, string name)
		{
			for (Type t = o.GetType(); ; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
				if (f != null) return f.GetValue(o);
			}
		}

		static void Click(object o, string handler, params object[] args)
		{
			for (Type t = o.GetType(); ; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
				if (m == null) continue;
				try { m.Invoke(o, args.Length > 0 || m.GetParameters().Length == 0 ? args : new object[] { null, EventArgs.Empty }); }
				catch (TargetInvocationException e) { throw e.InnerException; }
				return;
			}
		}

		IUser User(string name, params string[] roles)
		{
			IRole[] r = Array.ConvertAll(roles, n => { auth.RequireRole(n); return auth.GetRole(n); });
			auth.AddUser(name, "haslo", r);
			return auth.Login(name, "haslo");
		}

		static IItem Item(ISidebar sidebar, string name)
		{
			foreach (IGroup g in sidebar.Groups)
				foreach (IItem i in g.Items)
					if (i.Name == name) return i;
			return null;
		}

		static InwentaryzacjaParams Reloaded
		{
			get { var pc = Services.Get<IParameters<InwentaryzacjaParams>>(); pc.Load(); return pc.Get; }
		}

		[Fact]
		public void LoginFailsOnBadNameAndBadPasswordAndTheAccessRoleDecides()
		{
			// The first start: no account yet, so Login lets the administrator in without one, to create them.
			Assert.Empty(auth.GetUsers());
			Assert.True(auth.Login());
			Assert.Null(DorvetecEnv.IUser);
			User("T15-bez");
			User("T15-user", Consts.ROLE_UZYTWKOWNIK);
			Assert.Equal(DorvetecLocale.Current.Authentication_InvalidLogin, Assert.Throws<LoginException>(() => auth.Login("T15-nikt", "haslo")).Message);
			Assert.Equal(DorvetecLocale.Current.Authentication_InvalidPassword, Assert.Throws<LoginException>(() => auth.Login("T15-user", "zle")).Message);
			Assert.False(auth.Login("T15-bez", "haslo").IsInRole(Consts.ROLE_UZYTWKOWNIK));
			Assert.True(auth.Login("T15-user", "haslo").IsInRole(Consts.ROLE_UZYTWKOWNIK));
			Assert.Equal("T15-user", DorvetecEnv.IUser.Name);
		}

		[Fact]
		public void SidebarItemsDemandTheRolesOfTheirHandlers()
		{
			User("T15-user", Consts.ROLE_UZYTWKOWNIK);
			ISidebar sidebar = new InwentaryzacjaSidebar().Get;
			Assert.Null(Item(sidebar, Localization.Locale.Current.Sidebar_Management_Users));
			Assert.True(Item(sidebar, Localization.Locale.Current.Sidebar_Management_Password).Visible);
			Assert.Throws<SecurityException>(() => Item(sidebar, Localization.Locale.Current.Sidebar_Management_License).PerformClick());
			Assert.Throws<SecurityException>(() => Item(sidebar, Localization.Locale.Current.Sidebar_Management_Configuration).PerformClick());
			// no manual beside the program, so the program's error message.
			Item(sidebar, Localization.Locale.Current.Sidebar_Informations_Help).PerformClick();
			Assert.Contains(Localization.Locale.Current.Sidebar_Informations_Help_Missing, TestGUI.Messages);

			User("T15-admin", Consts.ROLE_UZYTWKOWNIK, Consts.ROLE_ADMINISTRATOR);
			sidebar = new InwentaryzacjaSidebar().Get;
			// the licence window shows the state and refuses every key.
			Item(sidebar, Localization.Locale.Current.Sidebar_Management_License).PerformClick();
			Assert.IsType<Dorvetec.License.LicenseWindow>(gui.Content);
			((TextBox)Field(gui.Content, "txtKey")).Text = "ABCD-EFGH-IJKL-MNOP";
			Click(gui.Content, "btnEnter_Click");
			Assert.Equal(DorvetecLocale.Current.License_Invalid, ((Label)Field(gui.Content, "lblKindValue")).Text);
			Assert.False(Services.Get<ILicense>().Valid);
			// the administration panel.
			Item(sidebar, Localization.Locale.Current.Sidebar_Management_Users).PerformClick();
			Assert.IsType<AdminPanel>(gui.Content);
		}

		[Fact]
		public void OwnPasswordChangesThroughThePasswordForm()
		{
			User("T15-user", Consts.ROLE_UZYTWKOWNIK);
			using (PasswordForm f = new PasswordForm())
			{
				((TextBox)Field(f, "txtStare")).Text = "zle";
				((TextBox)Field(f, "txtNowe")).Text = ((TextBox)Field(f, "txtPowtorz")).Text = "nowe";
				Click(f, "btnOk_Click");
				Assert.NotEqual(DialogResult.OK, f.DialogResult);
				((TextBox)Field(f, "txtStare")).Text = "haslo";
				Click(f, "btnOk_Click");
				Assert.Equal(DialogResult.OK, f.DialogResult);
				// What ShowChangePasswordForm does on OK.
				DorvetecEnv.IUser.Password = f.Nowe;
				auth.UpdateUser(DorvetecEnv.IUser);
			}
			Assert.Throws<LoginException>(() => auth.Login("T15-user", "haslo"));
			Assert.Equal("T15-user", auth.Login("T15-user", "nowe").Name);
		}

		[Fact]
		public void ConfigurationIsSavedAndReadBackOnTheNextStart()
		{
			var pc = Services.Get<IParameters<InwentaryzacjaParams>>();
			bool sufler = pc.Get.SuflerNazw;
			string wlasne = pc.Get.Wlasne1;
			try
			{
				Konfiguracja k = new Konfiguracja();
				Click(k, "Wczytaj");
				Assert.Equal(pc.Get.InstallID.ToString(), ((TextBox)Field(k, "txtInstallID")).Text);
				((CheckBox)Field(k, "chkSuflerNazw")).Checked = !sufler;
				((Control)k.Controls.Find("txtWlasne1", true)[0]).Text = "T15 numer inwentarzowy";
				NumericUpDown nastepny = (NumericUpDown)Field(k, "numNastepny");
				nastepny.Value++;
				Click(k, "btnZapisz_Click");
				Assert.Contains(Localization.Locale.Current.Config_Saved, TestGUI.Messages);

				pc.Get.Wlasne1 = "niezapisane";
				Assert.Equal(!sufler, Reloaded.SuflerNazw);
				Assert.Equal("T15 numer inwentarzowy", Reloaded.Wlasne1);
				Click(k, "Wczytaj");
				Assert.Equal("T15 numer inwentarzowy", ((Control)k.Controls.Find("txtWlasne1", true)[0]).Text);
				Assert.Equal(nastepny.Value, ((NumericUpDown)Field(k, "numNastepny")).Value);
			}
			finally
			{
				pc.Get.SuflerNazw = sufler;
				pc.Get.Wlasne1 = wlasne;
				pc.Save();
			}
		}

		[Fact]
		public void SqlConsoleShowsRowsAndCommitsNonQueries()
		{
			ProgramStart.Run(p => SrodekTrwalyZmiana.Dodaj("T15 konsola"));
			SQLConsole c = new SQLConsole();
			TextBox sql = (TextBox)Field(c, "txtSQL");
			sql.Text = "SELECT stz_opis FROM srodektrwalyzmiana WHERE stz_opis LIKE 'T15 konsola%'";
			Click(c, "btnExecute_Click");
			Assert.Equal(string.Format(DorvetecLocale.Current.SQL_Result, 1), ((Label)Field(c, "lblStatus")).Text);
			Assert.Equal("T15 konsola", ((System.Data.DataTable)((DataGridView)Field(c, "dgvResult")).DataSource).Rows[0][0]);
			sql.Text = "UPDATE srodektrwalyzmiana SET stz_opis = 'T15 konsola 2' WHERE stz_opis = 'T15 konsola'";
			Click(c, "btnExecuteNonQuery_Click");
			Assert.Equal(string.Format(DorvetecLocale.Current.SQL_Result_NonQuery, 1), ((Label)Field(c, "lblStatus")).Text);
			Assert.Equal(1L, ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM srodektrwalyzmiana WHERE stz_opis = 'T15 konsola 2'")[0]));
		}

		[Fact]
		public void ClearDatabaseDeletesOnlyWhenConfirmedAfterItsCountdown()
		{
			SrodekTrwalyZmiana.Dodaj("T15 przed czyszczeniem");
			Func<long> historia = () => (long)ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM srodektrwalyzmiana")[0]);
			TestGUI.ButtonAnswer = 0;
			InwentaryzacjaSidebar.WyczyscBaze(null);
			Assert.NotEqual(0L, historia());
			TestGUI.ButtonAnswer = 1;
			DateTime start = DateTime.Now;
			InwentaryzacjaSidebar.WyczyscBaze(null);
			Assert.True(DateTime.Now - start >= TimeSpan.FromSeconds(10));
			Assert.Equal(0L, historia());
			Assert.Equal(0, ProgramStart.Read(p => p.GetAll<SrodekTrwaly>().Length));
			Assert.Contains(Localization.Locale.Current.Clear_Deleted, TestGUI.Messages);
			TestGUI.ButtonAnswer = -1;
		}

		[Fact]
		public void InformationJobsAboutUpdateCheckAndProblemReport()
		{
			Assert.Contains(typeof(Program).Assembly.GetName().Version.Major.ToString(), ((Label)Field(new AboutBox(), "lblWersja")).Text);

			Services.Get<ITypeFactory>().Register<ModulyAdministracji>();
			Item(new InwentaryzacjaSidebar().Get, Localization.Locale.Current.Sidebar_Informations_Update).PerformClick();
			program.Update();
			Assert.Empty(TestGUI.Messages);

			Problem problem = new Problem();
			Assert.Throws<ApplicationWarning>(() => Click(problem, "btnWyslij_Click"));
			((TextBox)Field(problem, "txtNazwa")).Text = "T15 Jan";
			((TextBox)Field(problem, "txtOpis")).Text = "T15 etykiety nie drukują się " + Guid.NewGuid();
			string opis = ((TextBox)Field(problem, "txtOpis")).Text;
			Click(problem, "btnWyslij_Click");
			Assert.Contains(opis, File.ReadAllText(log));
			Assert.Contains(Localization.Locale.Current.Problem_Sent, TestGUI.Messages);
		}

		[Fact]
		public void CallHomeOncePerCalendarMonthAndLaunchesCounted()
		{
			var pc = Services.Get<IParameters<InwentaryzacjaParams>>();
			MethodInfo zglos = typeof(Program).GetMethod("ZglosUruchomienie", BindingFlags.NonPublic | BindingFlags.Instance);
			DateTime teraz = DateTime.Now, miesiac = new DateTime(teraz.Year, teraz.Month, 1);
			Func<DateTime, bool> wyslane = ostatni =>
			{
				pc.Get.OstatniKontakt = ostatni;
				long przed = File.Exists(log) ? new FileInfo(log).Length : 0;
				int uruchomienia = pc.Get.IloscUruchomien;
				zglos.Invoke(program, new object[] { Services.Get<ICallHome>() });
				Assert.Equal(uruchomienia + 1, Reloaded.IloscUruchomien);
				return File.Exists(log) && new FileInfo(log).Length > przed;
			};
			Assert.True(wyslane(miesiac.AddTicks(-1)));
			Assert.Equal(teraz.Month, Reloaded.OstatniKontakt.Month);
			Assert.False(wyslane(miesiac));
			Assert.True(wyslane(miesiac.AddYears(-1)));
			Assert.True(wyslane(new DateTime(teraz.Year - 1, 12, 31, 23, 59, 0)));
			Assert.False(wyslane(Reloaded.OstatniKontakt));
		}

		[Fact]
		public void StartScreenButtonsAndDontShowAgainSaved()
		{
			// the start screen while EkranStartowy is on, as InitializeUI chooses.
			Assert.True(InwentaryzacjaParams.Get.EkranStartowy);
			EkranPowitalny ekran = new EkranPowitalny();
			Click(ekran, "EkranPowitalny_Load");
			Assert.NotEqual("", ((Label)Field(ekran, "lblLicencja")).Text);
			foreach (string b in new[] { "btnPomoc", "btnKartoteka", "btnEtykiety", "btnUstawienia", "btnImport" })
				Assert.True(((Button)Field(ekran, b)).Enabled);
			Click(ekran, "btnUstawienia_Click");
			Assert.IsType<Konfiguracja>(gui.Content);
			try
			{
				((CheckBox)Field(ekran, "cbNiePokazuj")).Checked = true;
				Assert.False(Reloaded.EkranStartowy);
			}
			finally
			{
				((CheckBox)Field(ekran, "cbNiePokazuj")).Checked = false;
			}
			Assert.True(Reloaded.EkranStartowy);
		}

		[Fact]
		public void BranchChooserGrantsOnlyTheUsersBranchesAndWorkWithoutABranch()
		{
			ProgramStart.Run(p =>
			{
				foreach (string n in new[] { "T15-A", "T15-B" })
					if (p.GetFirstBy<Filia>("fil_Nazwa", n) == null) { var f = p.New<Filia>(); f.Nazwa = n; p.Insert(f); }
			});
			Filia a = ProgramStart.Read(p => p.GetFirstBy<Filia>("fil_Nazwa", "T15-A")), b = ProgramStart.Read(p => p.GetFirstBy<Filia>("fil_Nazwa", "T15-B"));
			User("T15-oddzial", Consts.ROLE_UZYTWKOWNIK, Consts.ROLE_FILIA + "T15-A");
			Assert.False(DorvetecEnv.IUser.IsInRole(Consts.ROLE_WSZYSTKIE_FILIE));
			Assert.True(a.CzySaUprawnienia);
			Assert.False(b.CzySaUprawnienia);

			// the forced choice, then picking a branch without rights warns, with rights sets it.
			gui.Title = "Inwentaryzacja";
			InwentaryzacjaSidebar.ZmianaFilii(null);
			ZmianaFilii zmiana = Assert.IsType<ZmianaFilii>(gui.Content);
			FiliaBrowser bro = (FiliaBrowser)Field(zmiana, "bro");
			Click(bro, "OnLoad", EventArgs.Empty);
			bro.CurrentRecord = b;
			Click(zmiana, "bro_Selected", bro);
			Assert.Contains(Localization.Locale.Current.Location_NoRights, TestGUI.Messages);
			Assert.Null(Consts.Filia);
			bro.CurrentRecord = a;
			Click(zmiana, "bro_Selected", bro);
			Assert.Equal("T15-A", Consts.Filia.Nazwa);
			Assert.Equal("Inwentaryzacja (T15-A)", gui.Title);
			Assert.IsType<EkranPowitalny>(gui.Content);

			// without a user the chooser offers work without a branch.
			auth.Logout();
			ZmianaFilii bez = new ZmianaFilii();
			Click(bez, "OnLoad", EventArgs.Empty);
			foreach (object akcja in (System.Collections.IEnumerable)Field(Field(bez, "bro"), "actions"))
				if (akcja is PracaBezFiliiAction) Assert.True(((PracaBezFiliiAction)akcja).Run());
			Assert.Null(Consts.Filia);
			Assert.IsAssignableFrom<SrodekTrwalyBrowser>(gui.Content);
		}

		[Fact]
		public void SidebarFillsThePaneOfAResizedMainWindow()
		{
			using (MainForm f = new MainForm())
			{
				f.Sidebar = new InwentaryzacjaSidebar().Get;
				f.Show();
				f.ClientSize = new System.Drawing.Size(900, 800);
				Application.DoEvents();
				Control bar = f.Controls.Find("sideBar", true)[0];
				Assert.Equal(bar.Parent.Height, bar.Height);
				Control last = bar.Controls.Find("Sidebar.Header." + f.Sidebar.Groups[f.Sidebar.Groups.Count - 1].Name, true)[0];
				Assert.True(last.Bottom <= bar.Height);
			}
		}

		[Fact]
		public void LoansArgumentSidebarAndWorkHistory()
		{
			// with the loans module the "wypozyczenia" start keeps the loans group and opens the loan screen.
			Services.Get<ITypeFactory>().Register<ModulyAdministracji>();
			IGroup wypozyczenia = null;
			foreach (IGroup g in new InwentaryzacjaSidebar().Get.Groups)
				if (g.Name == "Wypożyczenia") wypozyczenia = g;
			gui.Sidebar = new Sidebar(wypozyczenia);
			InwentaryzacjaSidebar.Wypozyczenie();
			Assert.IsType<UI.Wypozyczenia.Wypozyczenie>(gui.Content);

			// the start and end of work in the history.
			SrodekTrwalyZmiana.Dodaj("Początek pracy");
			SrodekTrwalyZmiana.Dodaj("Koniec pracy");
			Assert.Equal(2L, ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM srodektrwalyzmiana WHERE stz_opis IN ('Początek pracy', 'Koniec pracy') AND stz_czas > now() - interval '1 minute'")[0]));
		}
	}
}
