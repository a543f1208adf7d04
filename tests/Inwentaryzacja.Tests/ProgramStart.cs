using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Dorvetec.ServiceProvider;
using Npgsql;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>
	/// The program's own start, once per test run, up to its licence check: Bootstrap, then Program's
	/// InitializeServices, InitializeExpanders and InitializeDB as Program.Initialize calls them, on the
	/// PostgreSQL that CI starts (127.0.0.1:54329, database inw_test_N, made anew), its RPC server on TCP 19455+N with a
	/// pre-shared key, in English. Its data folder (App_Data beside the tests) starts empty on each run, as on a
	/// fresh machine, and its config.xml sets LocalData before the program's first data path, so the licence,
	/// parameters, backups and logs stay there.
	/// </summary>
	internal static class ProgramStart
	{
		internal const string Server = "Host=127.0.0.1;Port=54329;Username=postgres;Pooling=false;";
		// N from the test's folder, so that test runs of several checkouts on one machine keep apart
		internal static readonly int N = (int)((uint)AppDomain.CurrentDomain.BaseDirectory.GetHashCode() % 500);
		internal static readonly int RpcPort = 19455 + N;
		internal const string RpcPsk = "haslo terminala";
		static Program program;
		/// <summary>The program's own licence service, as the start leaves it at the licence check.</summary>
		internal static ILicense ProgramLicence;

		internal static Program Start()
		{
			if (program != null)
				return program;
			using (var conn = new NpgsqlConnection(Server + "Database=postgres"))
			{
				conn.Open();
				new NpgsqlCommand("DROP DATABASE IF EXISTS inw_test_" + N + " WITH (FORCE)", conn).ExecuteNonQuery();
			}
			// No entry assembly in xunit's AppDomain: DorvetecEnv.AppDir takes the web host's application
			// path, here the test's own folder (data in its App_Data).
			AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
			string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
			if (Directory.Exists(data))
				Directory.Delete(data, true);
			Directory.CreateDirectory(data);
			File.WriteAllText(Path.Combine(data, "config.xml"), "<configuration><add key=\"LocalData\" value=\"true\"/></configuration>");
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Bootstrap bootstrap = new Bootstrap();
			Services.Unregister<IGUI>();
			Services.Register<TestGUI>();
			IConfiguration conf = Services.Get<IConfiguration>();
			conf["dbprovider"] = "pgsql";
			conf["language"] = "en_GB"; // unlike the texts the terminal script carries
			conf["db"] = Server + "Database=inw_test_" + N;
			conf["rpc-port"] = RpcPort.ToString();
			conf["rpc-udp"] = "false";
			conf["rpc-psk"] = RpcPsk;
			program = bootstrap.Load();
			typeof(Program).GetField("ui", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(program, Services.Get<IGUI>());
			foreach (string step in new[] { "InitializeServices", "InitializeExpanders", "InitializeDB" })
				typeof(Program).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(program, null);
			LicenceKind();
			// the tests work behind the licence check, as a licensed program, whose lists have no trial's cap
			ProgramLicence = Services.Get<ILicense>();
			Licence<FullLicense>();
			return program;
		}

		/// <summary>
		/// What Program.InitializeUI does before its licence check: a licence of no program kind is read as
		/// one for Inwentaryzacja.
		/// </summary>
		internal static void LicenceKind()
		{
			ILicense license = Services.Get<ILicense>();
			if (license.Program == ProgramKind.None)
				license.Program = ProgramKind.Inwentaryzacja;
		}

		/// <summary>Puts a licence service of the test's own in the program's place.</summary>
		internal static void Licence<T>() where T : ILicense, new()
		{
			Services.Unregister<ILicense>();
			Services.Register<T>();
			LicenceKind();
		}

		internal static void Run(Action<IPersistence> body)
		{
			using (Transaction t = Services.BeginTransaction())
			{
				body(t.Get<IPersistence>());
				t.Commit();
			}
		}

		internal static T Read<T>(Func<IPersistence, T> body)
		{
			using (Transaction t = Services.BeginTransaction())
				return body(t.Get<IPersistence>());
		}
	}

	/// <summary>
	/// The program's licence service answering as a full licence, not a trial, as for the tests behind the licence check.
	/// </summary>
	class FullLicense : Dorvetec.License.License, ILicense
	{
		public new bool Demo { get { return false; } }
	}

	/// <summary>
	/// The program's GUI service, its message boxes and questions answered by the test instead of a person. Its
	/// progress shows no window: the program's progress window runs on a thread of its own, and libgdiplus
	/// (text through Pango, whose font map is not thread-safe) corrupts its heap when two threads draw text at once.
	/// </summary>
	internal class TestGUI : Dorvetec.GUI.GUIService, IGUI
	{
		static readonly Dorvetec.GUI.EmptyGUIService BezOkien = new Dorvetec.GUI.EmptyGUIService();
		internal static readonly List<string> Messages = new List<string>();
		internal static bool ConfirmAnswer;
		internal static int ButtonAnswer = -1;
		internal static string PromptAnswer;

		public new void MessageBox(string message, MessageBoxIcon icon) { Messages.Add(message); }
		public new int MessageBox(string message, MessageBoxIcon icon, params string[] buttons) { Messages.Add(message); return ButtonAnswer; }
		public new int SelectBox(string message, params string[] options) { Messages.Add(message); return ButtonAnswer; }
		public new string Prompt(string message, string title, string defvalue, bool password) { Messages.Add(message); return PromptAnswer; }
		public new bool Confirm(string message) { Messages.Add(message); return ConfirmAnswer; }
		public new IProgressBar StartProgressBar(string message, int maxvalue) { return BezOkien.StartProgressBar(message, maxvalue); }
		public new IProgressCounter StartCounter(string message) { return BezOkien.StartCounter(message); }
		public new IProgressMessage StartMessage(string message) { return BezOkien.StartMessage(message); }
	}

	public class StartTests
	{
		[Fact]
		public void StartCreatesTablesAndRolesAndStopsAtTheLicence()
		{
			ProgramStart.Start();
			string tables = ProgramStart.Read(p => (string)p.DB.ExecuteQueryFirst("SELECT string_agg(table_name, ',' ORDER BY table_name) FROM information_schema.tables WHERE table_schema = 'public'")[0]);
			foreach (string t in new[] { "filia", "lokalizacja", "osoba", "rodzajwlasny", "roles", "srodektrwaly", "srodektrwalyzmiana", "szablonwydruku", "users" })
				Assert.Contains(t, tables.Split(','));
			Assert.Equal(15L, ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM roles WHERE rol_name IN ('Zarządzanie programem', 'Dostęp do programu', 'Podgląd kartoteki środków', 'Edycja kartoteki środków',"
				+ " 'Bezpośrednia edycja kartoteki środków', 'Dodawanie pozycji do kartoteki środków', 'Kasowanie z kartoteki środków', 'Eksport kartoteki środków', 'Import kartoteki środków',"
				+ " 'Zmiana lokalizacji środków', 'Przeprowadzanie inwentaryzacji', 'Wydruk etykiet i raportów', 'Zmiana wzoru etykiet', 'Zarządzanie lokalizacjami', 'Dostęp do konfiguracji')")[0]));
			Assert.Equal(1, ProgramStart.Read(p => p.GetAll<Inwentaryzacja.DB.RodzajWlasny>().Length));
			Assert.False(ProgramStart.ProgramLicence.Valid);
		}
	}
}
