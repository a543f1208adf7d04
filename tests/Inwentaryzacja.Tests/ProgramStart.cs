using System;
using System.Reflection;
using Dorvetec.ServiceProvider;
using Npgsql;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>
	/// The program's own start, once per test run, up to its licence check: Bootstrap, then Program's
	/// InitializeServices, InitializeExpanders and InitializeDB as Program.Initialize calls them, on the
	/// PostgreSQL that CI starts (127.0.0.1:54329, database inw_test, made anew), its RPC server on TCP 19455 with a
	/// pre-shared key, in English.
	/// </summary>
	internal static class ProgramStart
	{
		internal const string Server = "Host=127.0.0.1;Port=54329;Username=postgres;Pooling=false;";
		internal const int RpcPort = 19455;
		internal const string RpcPsk = "haslo terminala";
		static Program program;

		internal static Program Start()
		{
			if (program != null)
				return program;
			using (var conn = new NpgsqlConnection(Server + "Database=postgres"))
			{
				conn.Open();
				new NpgsqlCommand("DROP DATABASE IF EXISTS inw_test WITH (FORCE)", conn).ExecuteNonQuery();
			}
			// No entry assembly in xunit's AppDomain: DorvetecEnv.AppDir takes the web host's application
			// path, here the test's own folder (data in its App_Data, where no config.xml or licence is).
			AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Bootstrap bootstrap = new Bootstrap();
			IConfiguration conf = Services.Get<IConfiguration>();
			conf["LocalData"] = "true";
			conf["dbprovider"] = "pgsql";
			conf["language"] = "en_GB"; // unlike the texts the terminal script carries
			conf["db"] = Server + "Database=inw_test";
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
