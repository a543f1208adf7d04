using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec.GUI;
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
				p.Delete(p.GetWhere<KST>("KST_Kod LIKE @P0", "T8%"));
				p.Delete(p.GetWhere<Grupa>("GRP_Nazwa LIKE @P0", "T8%"));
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

		internal static void Zmien(IPersistence p, ST s, RodzajZmiany rodzaj, DateTime data, decimal kwota)
		{
			ZmianaWartosci z = p.New<ZmianaWartosci>();
			z.SrodekTrwaly = s; z.DataZmiany = data; z.Zmiana = kwota; z.RodzajZmiany = rodzaj;
			p.Insert(z);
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

	/// <summary>The depreciation module (Inwentaryzacja.Amortyzacja), switched on by the test's own Modules.</summary>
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

		/// <summary>Runs a job that ends in a modal print preview, closing the preview once it shows; or a job that opens a
		/// modal form, filled (and accepted) once by wypelnij, closed if it stays open.</summary>
		static void ZamykajPodglad(Action job, Action<Form> wypelnij = null)
		{
			using (Timer timer = new Timer { Interval = 300 })
			{
				timer.Tick += (o, e) =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
						if (f.Modal) { Action<Form> w = wypelnij; wypelnij = null; if (w != null) w(f); else f.Close(); }
				};
				timer.Start();
				job();
			}
		}

		/// <summary>A field of a screen (its controls are designer fields).</summary>
		static T Pole<T>(object o, string nazwa)
		{
			for (Type t = o.GetType(); ; t = t.BaseType)
			{
				FieldInfo f = t.GetField(nazwa, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null) return (T)f.GetValue(o);
			}
		}

		/// <summary>Calls the (private) click handler of a screen, as its button does.</summary>
		static void Wywolaj(object o, string handler)
		{
			for (Type t = o.GetType(); ; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (m != null) { m.Invoke(o, new object[] { null, EventArgs.Empty }); return; }
			}
		}

		/// <summary>The screen the sidebar put into the GUI's content, in a window so its grid loads.</summary>
		static Form Pokaz(out Control c)
		{
			c = MasterDataLoansAuditTests.Shown<Control>();
			return c.FindForm();
		}

		/// <summary>Runs an insert/modify of the dictionary the sidebar shows, typing the given fields into its form.</summary>
		static void Wpisz(Func<Control, bool> akcja, params string[] pola)
		{
			Control b;
			using (Form host = Pokaz(out b))
			{
				ZamykajPodglad(() => Assert.True(akcja(b)), f =>
				{
					for (int i = 0; i < pola.Length; i += 2) Pole<TextBox>(f, pola[i]).Text = pola[i + 1];
					Pole<Button>(f, "btnOk").PerformClick();
				});
				host.Controls.Remove(b); // the screen stays for a next action
			}
		}

		[Fact]
		public void BootstrapCreatesTablesAndReplacesTypes()
		{
			string tables = ProgramStart.Read(p => (string)p.DB.ExecuteQueryFirst("SELECT string_agg(table_name, ',') FROM information_schema.tables WHERE table_schema = 'public'")[0]);
			foreach (string t in new[] { "grupa", "mpk", "kst", "planamortyzacji", "zmianawartosci" })
				Assert.Contains(t, tables.Split(','));
			Assert.Equal(typeof(ST), Services.Get<ITypeFactory>().Get<Inwentaryzacja.DB.SrodekTrwaly>());
			Assert.True(Modules.Current.Amortyzacja);
		}

		[Fact]
		public void SidebarSeedsStandardKstWithUniqueCodes()
		{
			ISidebar sb = new AmortyzacjaSidebar().Get;
			Assert.Equal("Amortyzacja", sb.Groups[2].Name);
			KST[] ksts = ProgramStart.Read(p => p.GetAll<KST>());
			Assert.True(ksts.Length > 100);
			Assert.Equal(ksts.Length, ksts.Select(k => k.Kod).Distinct().Count());
		}

		[Fact]
		public void AssetCardDepreciationTabOpensWithEmptyDates() => KartaZakladki();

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

				// a second change keeps the plan's end, March 2026, too: 9 months of 120 for the 1080 left
				Amort.Zmien(p, s, RodzajZmiany.Zmiana, new DateTime(2025, 7, 10), 270);
				plan = Amort.Przelicz(p, s);
				Assert.Equal(3, plan.Length);
				Assert.Equal(new decimal?[] { 90, 120, 120, null }, new[] { plan[1].Czerwiec, plan[1].Lipiec, plan[2].Marzec, plan[2].Kwiecien });

				// one calculation over several assets, as the list's recalculation runs: a suspended asset's change does
				// not scale the next asset's write-offs
				ST wstrzymany = Amort.Nowy(p, "T8-LIN-W", 1200, 50, new DateTime(2024, 3, 15));
				Amort.Zmien(p, wstrzymany, RodzajZmiany.Zmiana, new DateTime(2025, 1, 10), 600);
				Amort.Zmien(p, wstrzymany, RodzajZmiany.Wstrzymanie, new DateTime(2025, 3, 10), 0);
				ST drugi = Amort.Nowy(p, "T8-LIN-2", 1200, 50, new DateTime(2024, 3, 15));
				Amort.Zmien(p, drugi, RodzajZmiany.Zmiana, new DateTime(2025, 1, 10), 600);
				Kalkulacja k = ServicesHelper.Create<Kalkulacja>();
				k.p = p;
				k.Przelicz(wstrzymany);
				k.Przelicz(drugi);
				Assert.Equal(90m, Amort.Plan(p, drugi)[1].Styczen);
			});
		}

		[Fact]
		public void PlansOfDecliningSuspendedMultipleAndWrittenOffAssets()
		{
			ProgramStart.Run(p =>
			{
				// declining: the write-off of February of the second year counts from January, not from the fragment's start
				ST d = Amort.Nowy(p, "T8-DEG", 1200, 20, new DateTime(2024, 3, 15));
				d.RodzajAmortyzacji = RodzajAmortyzacji.Degresywna; d.Mnoznik = 2; p.Update(d);
				Amort.Zmien(p, d, RodzajZmiany.Zmiana, new DateTime(2025, 3, 10), 0);
				Assert.Equal(28m, Amort.Przelicz(p, d)[1].Luty);
				// suspended and never resumed: the plan ends
				Amort.Zmien(p, d, RodzajZmiany.Wstrzymanie, new DateTime(2025, 6, 10), 0);
				Assert.Equal(2, Amort.Przelicz(p, d).Length);

				// three pieces at 1200 each: the balances start from 3600 and end at 0
				ST q = Amort.Nowy(p, "T8-ILE", 1200, 50, new DateTime(2024, 3, 15));
				q.Ilosc = 3; p.Update(q);
				PlanAmortyzacji[] plan = Amort.Przelicz(p, q);
				Assert.Equal(3600m, plan[0].BO);
				Assert.Equal(0m, plan[plan.Length - 1].BZ);

				// a write-off dated in the month of acceptance takes the first month; a later change still counts from its own month
				ST o = Amort.Nowy(p, "T8-ODP", 1200, 50, new DateTime(2024, 3, 15));
				Amort.Zmien(p, o, RodzajZmiany.Odpis, new DateTime(2024, 3, 20), 100);
				Amort.Zmien(p, o, RodzajZmiany.Zmiana, new DateTime(2024, 7, 10), 600);
				plan = Amort.Przelicz(p, o);
				Assert.Equal(new decimal?[] { 100, 50, 50 }, new[] { plan[0].Kwiecien, plan[0].Maj, plan[0].Czerwiec });
				Assert.True(plan[0].Lipiec > 50);

				// one-time depreciation in December closes its year once
				ST j = Amort.Nowy(p, "T8-JED", 1200, 100, new DateTime(2024, 11, 10));
				j.RodzajAmortyzacji = RodzajAmortyzacji.Jednorazowa; p.Update(j);
				Assert.Single(Amort.Przelicz(p, j));
			});
		}

		[Fact]
		public void OtAndLtNumberedThroughTheNumerator()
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
		public void PostingLinesPerCostCentre()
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
		public void DepreciationTableTotals()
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

		[Fact]
		public void RegeneratedPlanGivesTheCardTheNewWriteOffOfThisMonth()
		{
			long id = 0;
			ProgramStart.Run(p => { ST s = Amort.Nowy(p, "T8-GEN", 1200, 25, DateTime.Today.AddMonths(-2)); Amort.Przelicz(p, s); id = s.ID; });
			using (Transaction t = Services.BeginTransaction())
			using (SrodekTrwalyForm f = ServicesHelper.Create<SrodekTrwalyForm>())
			{
				f.ParentTransaction = t;
				f.Record = t.Get<IPersistence>().GetById<ST>(id);
				f.Show();
				Assert.Equal("25.00", Pole<TextBox>(f, "txtOdpis1").Text);
				((ST)f.Record).Stopa = 10;
				Wywolaj(f, "btnGeneruj_Click");
				Assert.Equal("10.00", Pole<TextBox>(f, "txtOdpis1").Text);
				f.Close();
			}
		}

		[Fact]
		public void PlanTabShowsTheYearsAndAChangeInsertedOnTheChangesTabEntersThePlan()
		{
			using (Transaction t = Services.BeginTransaction())
			using (SrodekTrwalyForm f = ServicesHelper.Create<SrodekTrwalyForm>())
			{
				f.ParentTransaction = t;
				f.Record = Amort.Nowy(t.Get<IPersistence>(), "T8-ZW", 1200, 50, new DateTime(2024, 3, 15));
				f.Show();
				Wywolaj(f, "btnGeneruj_Click");
				PlanAmortyzacjiBrowser plan = Pole<PlanAmortyzacjiBrowser>(f, "planAmortyzacjiBrowser");
				Assert.Equal(new[] { 2024, 2025, 2026 }, plan.Records.Select(r => r.Rok));

				ZmianaWartosciBrowser zmiany = Pole<ZmianaWartosciBrowser>(f, "zmianaWartosciBrowser");
				Pole<TabControl>(f, "tabControl1").SelectedTab = (TabPage)zmiany.Parent;
				ZamykajPodglad(() => Assert.True(zmiany.RunInsert<ZmianaWartosciForm>()), z =>
				{
					Pole<DateTimePicker>(z, "dtDataZmiany").Value = new DateTime(2025, 1, 10);
					Pole<TextBox>(z, "txtZmiana").Text = "600";
					Pole<Button>(z, "btnOk").PerformClick();
				});
				Assert.Equal(600m, Assert.Single(zmiany.Records).Zmiana);
				Wywolaj(f, "btnGeneruj_Click");
				Assert.Equal(600m, plan.Records[1].ZmianyWartosci);
				Assert.Equal(new[] { 450m, 1080m, 270m }, plan.Records.Select(r => r.Suma));
				f.Close();
			}
		}

		[Fact]
		public void RecalculateSelectedPlansThenRegisterAsOfDates()
		{
			ProgramStart.Run(p =>
			{
				Amort.Nowy(p, "T8-P1", 1200, 50, new DateTime(2024, 3, 15));
				ST bezStopy = Amort.Nowy(p, "T8-P2", 1200, 50, new DateTime(2024, 3, 15));
				bezStopy.Stopa = null; p.Update(bezStopy);
				foreach (int m in new[] { 2, 5, 9 })
				{
					ZmianaWartosci z = p.New<ZmianaWartosci>();
					z.SrodekTrwaly = bezStopy; z.DataZmiany = new DateTime(2025, m, 1); z.Zmiana = m * 100; z.RodzajZmiany = RodzajZmiany.Zmiana;
					p.Insert(z);
				}
				Amort.Nowy(p, "T8-P3", 2400, 50, new DateTime(2024, 3, 15));
				Amort.Nowy(p, "T8-P4", 2400, 50, new DateTime(2025, 8, 1));
			});
			Func<string> plany = () => ProgramStart.Read(p => string.Join(",", p.GetWhere<ST>("ST_Kod LIKE @P0", "T8-P%").OrderBy(x => x.Kod).Select(x => Amort.Plan(p, x).Length.ToString()).ToArray()));
			UI.InwentaryzacjaSidebar.PokazKartotekeSrodkow(null);
			Control c;
			using (Pokaz(out c))
			{
				SrodekTrwalyBrowser b = (SrodekTrwalyBrowser)c;
				int pierwszy = new List<DB.SrodekTrwaly>(b.Records).FindIndex(x => x.Kod == "T8-P1");
				b.Browser.CurrentCell = b.Browser.Rows[pierwszy].Cells[0];
				for (int i = 0; i < b.Records.Count; i++) b.Browser.Rows[i].Selected = b.Records[i].Kod.StartsWith("T8-P");
				TestGUI.ButtonAnswer = 1; // "Przerwij" at the asset with no rate: nothing saved
				Wywolaj(b, "tsiPrzelicz_Click");
				Assert.Equal("0,0,0,0", plany());
				TestGUI.ButtonAnswer = 0; // "Kontynuuj"
				Wywolaj(b, "tsiPrzelicz_Click");
				Assert.Equal("3,0,3,3", plany());
				Assert.Contains("T8-P2: Przed wyliczeniem planu amortyzacji należy uzupełnić wartość stopy.", TestGUI.Messages);
			}

			using (KartotekaWgDatForm f = ServicesHelper.Create<KartotekaWgDatForm>())
			{
				Pole<DateTimePicker>(f, "dtOdDnia").Value = new DateTime(2025, 1, 1);
				Pole<DateTimePicker>(f, "dtDoDnia").Value = new DateTime(2025, 6, 30);
				Wywolaj(f, "btnOk_Click");
			}
			SrodekTrwalyBrowser wgDat = (SrodekTrwalyBrowser)Services.Get<IGUI>().Content;
			ST[] r = wgDat.GetData(null).Cast<ST>().Where(x => x.Kod.StartsWith("T8-P")).OrderBy(x => x.Kod).ToArray();
			Assert.Equal(new[] { "T8-P1", "T8-P2", "T8-P3" }, r.Select(x => x.Kod)); // P4 taken in after DoDnia
			Assert.Equal(new decimal?[] { 50, 0, 100 }, r.Select(x => x.OstatniOdpis));
			Assert.Equal(new decimal?[] { 750, 0, 1500 }, r.Select(x => x.UmorzenieBiezace));
			Assert.Equal(new decimal?[] { 1200, 1200 + 200 + 500, 2400 }, r.Select(x => x.Wartosc)); // changes up to DoDnia
		}

		[Fact]
		public void DictionariesOfClassesCostCentresAndGroupsTakeNewEntries()
		{
			AmortyzacjaSidebar.PokazKlasyfikacje(null);
			Wpisz(b => ((KSTBrowser)b).RunInsert<KSTForm>(), "txtKod", "T8.1", "txtNazwa", "Testowa", "txtStawka", "12.5");
			AmortyzacjaSidebar.PokazMPK(null);
			Wpisz(b => ((MPKBrowser)b).RunInsert<MPKForm>(), "txtKonto", "T8-M1", "txtNazwa", "Magazyn", "txtKontoWN", "402", "txtKontoMA", "072");
			Wpisz(b =>
			{
				((MPKBrowser)b).CurrentRecord = ProgramStart.Read(p => p.GetFirstBy<MPK>("Konto", "T8-M1"));
				return ((MPKBrowser)b).RunModify<MPKForm>();
			}, "txtNazwa", "Magazyn 2");
			AmortyzacjaSidebar.PokazGrupy();
			Wpisz(b => ((GrupaBrowser)b).RunInsert<GrupaForm>(), "txtNazwa", "T8 Meble", "txtKonto", "013");
			object[] r = ProgramStart.Read(p =>
			{
				MPK m = p.GetFirstBy<MPK>("Konto", "T8-M1");
				return new object[] { p.GetFirstBy<KST>("Kod", "T8.1").Stawka, m.Nazwa + "/" + m.KontoWN + "/" + m.KontoMA, p.GetFirstBy<Grupa>("Nazwa", "T8 Meble").Konto };
			});
			Assert.Equal(new object[] { 12.5m, "Magazyn 2/402/072", "013" }, r);
		}

		[Fact]
		public void MonthEndClosingStoresTheWriteOffOfTheMonthAndTheDepreciationToItsEnd()
		{
			ST s = null;
			ProgramStart.Run(p => { s = Amort.Nowy(p, "T8-ZM", 1200, 50, new DateTime(2024, 3, 15)); s.UmorzeniePoczatkowe = 10; p.Update(s); Amort.Przelicz(p, s); });
			using (ZamkniecieMiesiacaForm f = ServicesHelper.Create<ZamkniecieMiesiacaForm>())
			{
				Pole<DateTimePicker>(f, "dtOkres").Value = new DateTime(2025, 6, 10);
				Wywolaj(f, "btnOk_Click");
				Assert.Equal(DialogResult.OK, f.DialogResult);
			}
			s = ProgramStart.Read(p => p.GetById<ST>(s.ID));
			Assert.Equal(50m, s.OstatniOdpis);
			Assert.Equal(10m + 450 + 300, s.UmorzenieBiezace);
		}

		[Fact]
		public void AssetCardPrintsTheWriteOffOfThisMonthAndToDate()
		{
			DateTime m = DateTime.Today.AddMonths(-3);
			ST s = null;
			ProgramStart.Run(p => { s = Amort.Nowy(p, "T8-KS", 1200, 10, new DateTime(m.Year, m.Month, 1)); s.UmorzeniePoczatkowe = 5; p.Update(s); Amort.Przelicz(p, s); });
			ZamykajPodglad(() => Dokumenty.DrukujST(new DB.SrodekTrwaly[] { s }));
			KartaSrodka karta = ServicesHelper.Create<KartaSrodka>();
			karta.Rows = new IRow[] { s };
			using (IPrint pr = Services.Get<IPrint>())
			using (IPrintInstance ins = pr.Prepare(karta))
				Assert.Contains("|35.00|10.00|1,200.00|", PrintFixture.Pages(ins)[0]); // to date (5 + 3 months), this month, value
			s.Mnoznik = 1.5m;
			using (IPrint pr = Services.Get<IPrint>())
			using (IPrintInstance ins = pr.Prepare(karta))
				Assert.Contains("|1.50|Liniowa|10|", PrintFixture.Pages(ins)[0]); // coefficient, method, rate
		}

		[Fact]
		public void LabelsFromTheDepreciationRegisterLeaveTheAssetsUnmarkedWhenThePrintDialogIsCancelled()
		{
			ST s = null;
			ProgramStart.Run(p => s = Amort.Nowy(p, "T8-ET", 100, 10, DateTime.Today));
			string path = UI.LabelDesigner.DESIGN_ASSET_PATH;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var fs = File.Create(path)) new Dorvetec.Designer.Design().Save(fs);
			UI.InwentaryzacjaSidebar.PokazKartotekeSrodkow(null);
			Control c;
			string okno = null;
			try
			{
				using (Pokaz(out c))
				{
					SrodekTrwalyBrowser b = (SrodekTrwalyBrowser)c;
					int i = new List<DB.SrodekTrwaly>(b.Records).FindIndex(x => x.Kod == "T8-ET");
					b.Browser.CurrentCell = b.Browser.Rows[i].Cells[0];
					TestGUI.ButtonAnswer = 0; // the selected assets
					ZamykajPodglad(() => Wywolaj(b, "tsiEtykiety_Click"), f => { okno = f.Text; f.Close(); }); // the print dialog, cancelled
				}
			}
			finally { File.Delete(path); }
			Assert.Equal("Print", okno); // the print dialog showed (Mono's title), no other window
			Assert.False(ProgramStart.Read(p => p.GetById<ST>(s.ID)).EtykietaWydrukowana);
		}

		[Fact]
		public void BackupRestoreCarriesPlansValueChangesAndGroups()
		{
			ProgramStart.Run(p =>
			{
				ST s = Amort.Nowy(p, "T8-BK", 1200, 50, new DateTime(2024, 3, 15));
				Grupa g = p.New<Grupa>(); g.Nazwa = "T8 Grupa"; p.Insert(g);
				s.Grupa = g; p.Update(s);
				ZmianaWartosci z = p.New<ZmianaWartosci>();
				z.SrodekTrwaly = s; z.DataZmiany = new DateTime(2025, 1, 10); z.Zmiana = 300; z.RodzajZmiany = RodzajZmiany.Zmiana;
				p.Insert(z);
				Amort.Przelicz(p, s);
			});
			Func<string> stan = () => ProgramStart.Read(p => (string)p.DB.ExecuteQueryFirst("SELECT (SELECT count(*) || '/' || coalesce(sum(pa_bz), 0) FROM planamortyzacji WHERE pa_srodektrwaly = st_id)"
				+ " || ' ' || (SELECT count(*) || '/' || coalesce(sum(zw_zmiana), 0) FROM zmianawartosci WHERE zw_srodektrwaly = st_id) || ' ' || (SELECT count(*) FROM grupa WHERE grp_id = st_grupa) FROM srodektrwaly WHERE st_kod = 'T8-BK'")[0]);
			string przed = stan(), plik = Path.Combine(Path.GetTempPath(), "t8-" + Guid.NewGuid().ToString("N") + ".lbak");
			UI.Eksporter.PanelNatywny eksport = new UI.Eksporter.PanelNatywny();
			Pole<FileChooser>(eksport, "fileChooser").FileName = plik;
			Wywolaj(eksport, "btnDalej_Click");
			ProgramStart.Run(p => p.DB.ExecuteNonQuery("DELETE FROM zmianawartosci; DELETE FROM planamortyzacji; DELETE FROM grupa"));
			Assert.Equal("0/0 0/0 0", stan());
			UI.Importer.PanelZrodloNatywny import = new UI.Importer.PanelZrodloNatywny();
			Pole<FileChooser>(import, "fileChooser").FileName = plik;
			Wywolaj(import, "btnDalej_Click");
			File.Delete(plik);
			Assert.Equal(przed, stan());
			Assert.StartsWith("3/", przed);
		}
	}
}
