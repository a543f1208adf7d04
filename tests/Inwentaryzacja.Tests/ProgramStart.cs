using System;
using System.Collections.Generic;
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
	/// pre-shared key, in English.
	/// </summary>
	internal static class ProgramStart
	{
		internal const string Server = "Host=127.0.0.1;Port=54329;Username=postgres;Pooling=false;";
		// N from the test's folder, so that test runs of several checkouts on one machine keep apart
		static readonly int N = (int)((uint)AppDomain.CurrentDomain.BaseDirectory.GetHashCode() % 500);
		internal static readonly int RpcPort = 19455 + N;
		internal const string RpcPsk = "haslo terminala";
		static Program program;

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
			// path, here the test's own folder (data in its App_Data, where no config.xml or licence is).
			AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Bootstrap bootstrap = new Bootstrap();
			Services.Unregister<IGUI>();
			Services.Register<TestGUI>();
			IConfiguration conf = Services.Get<IConfiguration>();
			conf["LocalData"] = "true";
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
			return program;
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
	/// The program's GUI service, its message boxes and questions answered by the test instead of a person.
	/// </summary>
	internal class TestGUI : Dorvetec.GUI.GUIService, IGUI
	{
		internal static readonly List<string> Messages = new List<string>();
		internal static bool ConfirmAnswer;
		internal static int ButtonAnswer = -1;
		internal static string PromptAnswer;

		public new void MessageBox(string message, MessageBoxIcon icon) { Messages.Add(message); }
		public new int MessageBox(string message, MessageBoxIcon icon, params string[] buttons) { Messages.Add(message); return ButtonAnswer; }
		public new int SelectBox(string message, params string[] options) { Messages.Add(message); return ButtonAnswer; }
		public new string Prompt(string message, string title, string defvalue, bool password) { Messages.Add(message); return PromptAnswer; }
		public new bool Confirm(string message) { Messages.Add(message); return ConfirmAnswer; }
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
			Assert.False(Services.Get<ILicense>().Valid);
		}
	}
}
