using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.Localization;
using Inwentaryzacja.UI.Importer;
using Inwentaryzacja.UI.Subiekt;
using Npgsql;
using Xunit;
using static Inwentaryzacja.Tests.ImportExportTests;

namespace Inwentaryzacja.Tests
{
	class SubiektModules : Modules
	{
		public override bool Subiekt { get { return true; } }
	}

	/// <summary>
	/// The SQL Server stand-in (stubs/SqlServer) started as its README says, with settings of the tests' own: port
	/// 24330+N and its databases under the prefix mssqltestN_, made anew from its script.
	/// </summary>
	public class SqlServerStandIn : IDisposable
	{
		internal static readonly int Port = 24330 + ProgramStart.N;
		internal static readonly string Prefix = "mssqltest" + ProgramStart.N + "_"; // not under the default prefix "mssql_"
		readonly Process serwer;

		public SqlServerStandIn()
		{
			using (var conn = new NpgsqlConnection(ProgramStart.Server + "Database=postgres"))
			{
				conn.Open();
				var bazy = new NpgsqlCommand("SELECT datname FROM pg_database WHERE left(datname, length(@p)) = @p", conn);
				bazy.Parameters.AddWithValue("p", Prefix);
				var nazwy = new System.Collections.Generic.List<string>();
				using (var r = bazy.ExecuteReader())
					while (r.Read())
						nazwy.Add(r.GetString(0));
				foreach (string n in nazwy)
					new NpgsqlCommand("DROP DATABASE \"" + n + "\" WITH (FORCE)", conn).ExecuteNonQuery();
			}
			string dir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../../stubs/SqlServer/bin/Debug/net48/");
			string settings = Path.Combine(Path.GetTempPath(), "sqlserver-" + ProgramStart.N + ".xml");
			File.WriteAllText(settings, File.ReadAllText(dir + "settings.xml").Replace("\"14330\"", "\"" + Port + "\"")
				.Replace("\"mssql_\"", "\"" + Prefix + "\"").Replace("\"subiekt.sql\"", "\"" + dir + "subiekt.sql\""));
			serwer = Process.Start(new ProcessStartInfo("mono", dir + "SqlServer.exe " + settings) { UseShellExecute = false, RedirectStandardOutput = true });
			string line;
			while ((line = serwer.StandardOutput.ReadLine()) != null && !line.StartsWith("SQL Server stand-in on"))
			{
			}
			Assert.NotNull(line);
		}

		internal static object Sql(string sql)
		{
			using (var conn = new NpgsqlConnection(ProgramStart.Server + "Database=" + Prefix + "Subiekt_Demo"))
			{
				conn.Open();
				return new NpgsqlCommand(sql, conn).ExecuteScalar();
			}
		}

		public void Dispose()
		{
			serwer.Kill();
		}
	}

	/// <summary>
	/// The Subiekt GT jobs, import of goods and export of differences, with the Subiekt module on, through
	/// their wizard panels and the connection panel against the SQL Server stand-in.
	/// </summary>
	public class SubiektTests : IClassFixture<SqlServerStandIn>, IDisposable
	{
		public SubiektTests()
		{
			ProgramStart.Start();
			Services.Get<ITypeFactory>().Register<Modules, SubiektModules>();
			TestGUI.Messages.Clear();
		}

		public void Dispose()
		{
			Services.Get<ITypeFactory>().Register<Modules, Modules>();
		}

		/// <summary>The connection panel of a shown wizard screen (its Load reads the settings), filled in as a user does.</summary>
		static Polaczenie Polacz(Control panel, int autentykacja, string haslo)
		{
			Services.Get<IGUI>().Form.Show();
			Application.DoEvents();
			Polaczenie p = (Polaczenie)Field(panel, "polaczenie1");
			((TextBox)Field(p, "txtSerwer")).Text = "127.0.0.1," + SqlServerStandIn.Port;
			((ComboBox)Field(p, "cbAutentykacja")).SelectedIndex = autentykacja;
			((TextBox)Field(p, "txtLogin")).Text = "sa";
			((TextBox)Field(p, "txtHaslo")).Text = haslo;
			((ComboBox)Field(p, "cbPodmiot")).Text = "Subiekt_Demo";
			return p;
		}

		/// <summary>Import: the source "Subiekt GT", which the module enables, and "Next".</summary>
		static PanelZrodloSGT ZrodloSGT()
		{
			var zrodlo = new PanelZrodlo();
			((RadioButton)Field(zrodlo, "rbSGT")).Checked = true;
			Click(zrodlo);
			return Shown<PanelZrodloSGT>();
		}

		static string[] Firmy(Polaczenie p)
		{
			ComboBox cb = (ComboBox)Field(p, "cbPodmiot");
			cb.Items.Clear();
			p.GetType().GetMethod("CbPodmiotDropDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(p, new object[] { cb, EventArgs.Empty });
			string[] firmy = new string[cb.Items.Count];
			cb.Items.CopyTo(firmy, 0);
			return firmy;
		}

		[Fact]
		public void CompanyListLeavesOutSystemDatabasesAndWrongLoginsShowTheConnectionError()
		{
			PanelZrodloSGT sgt = ZrodloSGT();

			Polaczenie polaczenie = Polacz(sgt, 1, "Subiekt1");
			Assert.Equal(new[] { "Subiekt_Demo" }, Firmy(polaczenie));
			Assert.Empty(TestGUI.Messages);
			// the list's drop-down button lies inside the panel, also with Mono's wider font
			ComboBox podmiot = (ComboBox)Field(polaczenie, "cbPodmiot");
			Assert.InRange(polaczenie.PointToClient(podmiot.PointToScreen(new System.Drawing.Point(podmiot.Width, 0))).X, 0, polaczenie.ClientSize.Width);

			string blad = Locale.Current.SGT_Error_Connection.Split('{')[0];
			foreach (int autentykacja in new[] { 1, 0 }) // a wrong SQL password; Windows authentication
			{
				TestGUI.Messages.Clear();
				Polaczenie p = Polacz(sgt, autentykacja, "zle");
				Assert.Null(p.Polacz(false));
				Assert.Empty(Firmy(p));
				Assert.Equal(2, TestGUI.Messages.Count);
				Assert.All(TestGUI.Messages, m => Assert.StartsWith(blad, m));
			}
		}

		[Fact]
		public void GoodsOfTheCompanyAreImportedWithStockWarehouseAndPrice()
		{
			PanelZrodloSGT sgt = ZrodloSGT();
			Polacz(sgt, 1, "Subiekt1");
			Click(sgt);
			Wait(sgt, "bgOdczyt");

			PanelPodglad podglad = Shown<PanelPodglad>();
			DataTable t = (DataTable)Field(podglad, "tabela");
			Assert.Equal(3, t.Rows.Count);
			Assert.Equal("tw_PodstKodKresk", podglad.ColKod);
			Assert.Equal("tw_Pole6", podglad.ColWlasne6);
			Check(podglad, "chkUzupelnij", true); // warehouses added as locations
			Click(podglad);
			try
			{
				SrodekTrwaly st = ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("ST_Kod", "5900000000024"));
				Assert.Equal("Krzesło obrotowe", st.Nazwa);
				Assert.Equal("Krzesło z podłokietnikami", st.Opis);
				Assert.Equal(10, st.Ilosc); // 4 + 6 in two warehouses
				Assert.Equal("Sklep", LokalizacjaOf(st.Kod)); // where most of it is
				Assert.Equal(307.50m, st.Wartosc); // gross
				Assert.Equal(new[] { "tkanina", "czarny", "", "Meblex", "2020", "" }, new[] { st.Wlasne1, st.Wlasne2, st.Wlasne3, st.Wlasne4, st.Wlasne5, st.Wlasne6 });
				Assert.Equal("Magazyn główny", LokalizacjaOf("5900000000017"));
			}
			finally
			{
				// the export test's goods carry their symbols: these would stand for the same goods
				ProgramStart.Run(p => p.Delete(p.GetWhere<SrodekTrwaly>("ST_Kod LIKE @P0", "59000000000%")));
			}
		}

		[Fact]
		public void CountedDifferenceIsWrittenIntoTheInventoryDocumentOnceAndNeedsTheDocument()
		{
			ProgramStart.Run(p =>
			{
				SrodekTrwaly st = p.New<SrodekTrwaly>();
				st.Kod = "KRZ-02";
				st.Nazwa = "Krzesło obrotowe";
				st.Ilosc = 10;
				st.IloscFaktyczna = 7;
				st.Wartosc = 307.50m;
				p.Insert(st);
			});
			try
			{
				var typ = (WizardScreen)Activator.CreateInstance(typeof(UI.Eksporter.PanelCSV).Assembly.GetType("Inwentaryzacja.UI.Eksporter.PanelTyp"), true);
				((RadioButton)Field(typ, "rbSubiektGT")).Checked = true;
				Click(typ);
				UI.Eksporter.PanelSGT sgt = Shown<UI.Eksporter.PanelSGT>();
				Polacz(sgt, 1, "Subiekt1");
				string linie = "SELECT string_agg(concat_ws(' ', ob_Id, ob_DokMagId, ob_TowId, ob_Ilosc, ob_CenaNetto, ob_CenaBrutto, ob_WartNetto, ob_WartVat, ob_WartBrutto, ob_VatId, ob_VatProc), ', ') FROM dok_Pozycja";
				string licznik = "SELECT ido_Wartosc FROM ins_ident";

				Click(sgt);
				Assert.Equal(new[] { Locale.Current.Export_Exported }, TestGUI.Messages.ToArray());
				// counted 7 against 10: 3 issued, at 307.50 net with 22% VAT, into document 2 (type 29) as line 100
				Assert.Equal("100 2 2 3.0000 307.50 375.15 922.50 202.95 1125.45 1 22.00", SqlServerStandIn.Sql(linie));
				Assert.Equal(101, SqlServerStandIn.Sql(licznik));
				Click(sgt);
				Assert.Equal("101 2 2 3.0000 307.50 375.15 922.50 202.95 1125.45 1 22.00", SqlServerStandIn.Sql(linie));
				Assert.Equal(102, SqlServerStandIn.Sql(licznik));

				SqlServerStandIn.Sql("UPDATE dok__Dokument SET dok_Typ = 30 WHERE dok_Typ = 29");
				TestGUI.Messages.Clear();
				Click(sgt);
				Assert.Equal(new[] { Locale.Current.Export_SGT_NoDocument }, TestGUI.Messages.ToArray());
				Assert.Equal("101 2 2 3.0000 307.50 375.15 922.50 202.95 1125.45 1 22.00", SqlServerStandIn.Sql(linie));
				Assert.Equal(102, SqlServerStandIn.Sql(licznik));

				// a second asset of the same product, counted in the shop: each keeps its line, in its own warehouse
				SqlServerStandIn.Sql("UPDATE dok__Dokument SET dok_Typ = 29 WHERE dok_Id = 2");
				ProgramStart.Run(p =>
				{
					Lokalizacja l = p.New<Lokalizacja>();
					l.Nazwa = "Sklep";
					p.Insert(l);
					SrodekTrwaly st = p.New<SrodekTrwaly>();
					st.Kod = "5900000000024";
					st.Nazwa = "Krzesło obrotowe";
					st.Ilosc = 6;
					st.IloscFaktyczna = 4;
					st.Wartosc = 307.50m;
					st.Lokalizacja = l;
					p.Insert(st);
				});
				Click(sgt);
				Assert.Equal("1 3.0000, 2 2.0000", SqlServerStandIn.Sql("SELECT string_agg(concat_ws(' ', ob_MagId, ob_Ilosc), ', ' ORDER BY ob_MagId) FROM dok_Pozycja"));
			}
			finally
			{
				SqlServerStandIn.Sql("UPDATE dok__Dokument SET dok_Typ = 29 WHERE dok_Id = 2");
				ProgramStart.Run(p =>
				{
					p.Delete(p.GetWhere<SrodekTrwaly>("ST_Kod = @P0 OR ST_Kod = @P1", "KRZ-02", "5900000000024"));
					p.Delete(p.GetWhere<Lokalizacja>("LOK_Nazwa = @P0", "Sklep"));
				});
			}
		}
	}
}
