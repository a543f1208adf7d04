using System;
using System.Linq;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Amortyzacja;
using Inwentaryzacja.DB;
using Xunit;
using ST = Inwentaryzacja.Amortyzacja.SrodekTrwaly;
using TabelaAmortyzacji = Inwentaryzacja.Amortyzacja.Wydruki.TabelaAmortyzacji;

namespace Inwentaryzacja.Tests
{
	/// <summary>Records of the module: kept out of the test class's signatures, which xunit reads before the program
	/// has started (loading the module then would run its Bootstrap too early).</summary>
	internal static class Amort
	{
		/// <summary>Removes the rows of this test class (codes T8-...).</summary>
		internal static void Skasuj()
		{
			ProgramStart.Run(p =>
			{
				foreach (ST s in p.GetWhere<ST>("ST_Kod LIKE @P0", "T8-%"))
				{
					p.DeleteBy<PlanAmortyzacji>("SrodekTrwaly", s);
					p.DeleteBy<ZmianaWartosci>("SrodekTrwaly", s);
					p.Delete(s);
				}
				p.Delete(p.GetWhere<MPK>("MPK_Konto LIKE @P0", "T8-%"));
			});
		}

		internal static ST Nowy(IPersistence p, string kod, decimal wartosc, decimal stopa, DateTime przyjecie)
		{
			ST s = p.New<ST>();
			s.Kod = kod; s.Nazwa = kod; s.Ilosc = 1; s.Wartosc = wartosc;
			s.CzyAmortyzowany = true; s.RodzajAmortyzacji = RodzajAmortyzacji.Liniowa; s.Stopa = stopa; s.DataPrzyjecia = przyjecie;
			p.Insert(s);
			return s;
		}

		internal static PlanAmortyzacji[] Plan(IPersistence p, ST s) => p.GetBy<PlanAmortyzacji>(-1, "SrodekTrwaly", s, "Rok");

		internal static PlanAmortyzacji[] Przelicz(IPersistence p, ST s)
		{
			Kalkulacja k = ServicesHelper.Create<Kalkulacja>();
			k.p = p;
			k.Przelicz(s);
			return Amort.Plan(p, s);
		}

	}

	/// <summary>The depreciation module (002, group L), switched on by the test's own Modules.</summary>
	public class DepreciationTests : IDisposable
	{
		public class ModulyAmortyzacja : Modules
		{
			public override bool Amortyzacja { get { return true; } }
		}

		public DepreciationTests()
		{
			ProgramStart.Start();
			Services.Get<ITypeFactory>().Register<ModulyAmortyzacja>();
			Amort.Skasuj();
		}

		public void Dispose()
		{
			Services.Get<ITypeFactory>().Register<Modules, Modules>();
			TestGUI.ButtonAnswer = -1;
		}

		/// <summary>Opens the asset card of a new asset with no dates on each of its tabs, as the user clicks them.</summary>
		static void KartaZakladki()
		{
			using (Transaction t = Services.BeginTransaction())
			{
				ST s = Amort.Nowy(t.Get<IPersistence>(), "T8-KARTA", 100, 10, DateTime.Today);
				s.DataPrzyjecia = null;
				using (SrodekTrwalyForm f = ServicesHelper.Create<SrodekTrwalyForm>())
				{
					f.ParentTransaction = t;
					f.Record = s;
					f.Show();
					TabControl tabs = (TabControl)f.Controls.Find("tabControl1", true)[0];
					foreach (TabPage tp in tabs.TabPages) { tabs.SelectedTab = tp; Application.DoEvents(); }
					f.Close();
				}
				Assert.Null(s.DataPrzyjecia);
				Assert.Null(s.DataLikwidacji);
			}
		}

		/// <summary>Runs a job that ends in a modal print preview, closing the preview once it shows.</summary>
		static void ZamykajPodglad(Action job)
		{
			using (Timer timer = new Timer { Interval = 300 })
			{
				timer.Tick += (o, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f.Modal) f.Close(); };
				timer.Start();
				job();
			}
		}

		[Fact]
		public void L1_BootstrapCreatesTablesAndReplacesTypes()
		{
			string tables = ProgramStart.Read(p => (string)p.DB.ExecuteQueryFirst("SELECT string_agg(table_name, ',') FROM information_schema.tables WHERE table_schema = 'public'")[0]);
			foreach (string t in new[] { "grupa", "mpk", "kst", "planamortyzacji", "zmianawartosci" })
				Assert.Contains(t, tables.Split(','));
			Assert.Equal(typeof(ST), Services.Get<ITypeFactory>().Get<Inwentaryzacja.DB.SrodekTrwaly>());
			Assert.True(Modules.Current.Amortyzacja);
		}

		[Fact]
		public void L2_SidebarSeedsStandardKstWithUniqueCodes()
		{
			ISidebar sb = new AmortyzacjaSidebar().Get;
			Assert.Equal("Amortyzacja", sb.Groups[2].Name);
			KST[] ksts = ProgramStart.Read(p => p.GetAll<KST>());
			Assert.True(ksts.Length > 100);
			Assert.Equal(ksts.Length, ksts.Select(k => k.Kod).Distinct().Count());
		}

		[Fact]
		public void L3_AssetCardDepreciationTabOpensWithEmptyDates() => KartaZakladki();

		[Fact]
		public void PrzeliczStraightLineGivesMonthlyWriteOffsAndYearBalances()
		{
			ProgramStart.Run(p =>
			{
				ST s = Amort.Nowy(p, "T8-LIN", 1200, 50, new DateTime(2024, 3, 15));
				PlanAmortyzacji[] plan = Amort.Przelicz(p, s);
				Assert.Equal(new[] { 2024, 2025, 2026 }, plan.Select(r => r.Rok));
				Assert.Equal(new decimal?[] { null, null, null, 50, 50 }, new[] { plan[0].Styczen, plan[0].Luty, plan[0].Marzec, plan[0].Kwiecien, plan[0].Grudzien });
				Assert.Equal(new[] { 450m, 600m, 150m }, plan.Select(r => r.Suma));
				Assert.Equal(1200m, plan[0].BO);
				foreach (PlanAmortyzacji r in plan)
					Assert.Equal(r.BO - r.Suma + (r.ZmianyWartosci ?? 0), r.BZ);
				Assert.Equal(0m, plan[2].BZ);

				ZmianaWartosci z = p.New<ZmianaWartosci>();
				z.SrodekTrwaly = s; z.DataZmiany = new DateTime(2025, 1, 10); z.Zmiana = 600; z.RodzajZmiany = RodzajZmiany.Zmiana;
				p.Insert(z);
				plan = Amort.Przelicz(p, s);
				Assert.Equal(450m, plan[0].Suma);
				Assert.Equal(600m, plan[1].ZmianyWartosci);
				Assert.True(plan[1].Grudzien > 50);
				Assert.Equal(1800m, plan[0].Suma + plan[1].Suma + plan[2].Suma + (plan.Length > 3 ? plan[3].Suma : 0));
				foreach (PlanAmortyzacji r in plan)
					Assert.Equal(r.BO - r.Suma + (r.ZmianyWartosci ?? 0), r.BZ);
			});
		}

		[Fact]
		public void L15_L16_OtAndLtNumberedThroughTheNumerator()
		{
			ST[] s = new ST[3];
			ProgramStart.Run(p => { for (int i = 0; i < 3; i++) s[i] = Amort.Nowy(p, "T8-OT" + i, 1200, 20, new DateTime(2025, 1, 5)); });
			TestGUI.ButtonAnswer = 1; // "Tak, wszystkie"
			ZamykajPodglad(() => Dokumenty.WystawOT(new DB.SrodekTrwaly[] { s[0], s[1] }));
			ZamykajPodglad(() => Dokumenty.WystawOT(new DB.SrodekTrwaly[] { s[2] }));
			ZamykajPodglad(() => Dokumenty.WystawLT(new DB.SrodekTrwaly[] { s[0], s[1] }));
			ST[] r = ProgramStart.Read(p => s.Select(x => p.GetById<ST>(x.ID)).ToArray());
			Assert.False(string.IsNullOrEmpty(r[0].NumerOT));
			Assert.Equal(r[0].NumerOT, r[1].NumerOT);
			Assert.NotEqual(r[0].NumerOT, r[2].NumerOT);
			Assert.Equal(STStan.Aktywny, r[2].Stan);
			Assert.Equal(6, ProgramStart.Read(p => Amort.Plan(p, r[2]).Length));
			Assert.NotEqual(r[0].NumerLT, r[1].NumerLT);
			Assert.Equal(STStan.Zlikwidowany, r[0].Stan);
			Assert.NotNull(r[1].DataLikwidacji);
		}

		[Fact]
		public void L12_PostingLinesPerCostCentre()
		{
			ProgramStart.Run(p =>
			{
				MPK a = p.New<MPK>(); a.Konto = "T8-A"; a.Nazwa = "Biuro"; a.KontoWN = "401"; a.KontoMA = "071"; p.Insert(a);
				MPK b = p.New<MPK>(); b.Konto = "T8-B"; b.Nazwa = "Hala"; p.Insert(b);
				ST s1 = Amort.Nowy(p, "T8-PK1", 1200, 50, new DateTime(2030, 1, 1));
				s1.MPK1 = a; s1.MPKUdzial1 = 25; s1.MPK2 = b; s1.MPKUdzial2 = 75; p.Update(s1);
				ST s2 = Amort.Nowy(p, "T8-PK2", 2400, 50, new DateTime(2030, 1, 1));
				s2.MPK1 = a; s2.MPKUdzial1 = 100; p.Update(s2);
				Amort.Przelicz(p, s1); Amort.Przelicz(p, s2);
			});
			PozycjaPK[] pk = Dokumenty.PrzygotujPK(new DateTime(2030, 3, 1)).Where(x => x.Kod.StartsWith("T8-")).ToArray();
			Assert.Equal(new[] { "T8-A", "T8-B" }, pk.Select(x => x.Kod));
			Assert.Equal(new[] { 1237.5m, 412.5m }, pk.Select(x => x.Kwota)); // PKRoczny: the whole year
			Assert.Equal("401", pk[0].KontoWN);
		}

		[Fact]
		public void L13_DepreciationTableTotals()
		{
			long[] ids = new long[2];
			ProgramStart.Run(p =>
			{
				ids[0] = Amort.Nowy(p, "T8-TA1", 1200, 50, new DateTime(2024, 6, 1)).ID;
				ids[1] = Amort.Nowy(p, "T8-TA2", 2400, 50, new DateTime(2025, 6, 1)).ID;
				foreach (long id in ids) Amort.Przelicz(p, p.GetById<ST>(id));
			});
			TabelaAmortyzacji tabela = ServicesHelper.Create<TabelaAmortyzacji>();
			tabela.Rok = 2025; tabela.ID = ids;
			using (IPrint pr = Services.Get<IPrint>())
			using (IPrintInstance ins = pr.Prepare(tabela))
				Assert.NotEmpty(ins.GetPages(null, 800, 1100));
			decimal[] sumy = (decimal[])typeof(TabelaAmortyzacji).GetField("sumy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tabela);
			Assert.Equal(900m, sumy[0]); // BO only of the asset taken in before 2025
			Assert.Equal(50m, sumy[1]);
			Assert.Equal(150m, sumy[12]);
			Assert.Equal(600m + 600m, sumy[13]);
			Assert.Equal(900m + 2400m - 1200m, sumy[14]);
		}
	}
}
