using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Inwentaryzacja.UI.Audyt;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>Modules of a customer who has the inspections, approvals and location change modules.</summary>
	public class ModulyKartoteki : Modules
	{
		public override bool Naprawy { get { return true; } }
		public override bool AudytAkceptacje { get { return true; } }
		public override bool Pliki { get { return true; } }
		public override bool Zestawy { get { return true; } }
		public override bool Raporty { get { return true; } }
		public override bool GlobalneWydrukiRTF { get { return true; } }
		public override bool WydrukiRTF { get { return true; } }
	}

	/// <summary>Modules of a customer who uses the built-in asset kinds instead of own ones.</summary>
	public class ModulyBezWlasnychRodzajow : Modules
	{
		public override bool WlasneRodzaje { get { return false; } }
	}

	/// <summary>
	/// Asset register jobs: SrodekTrwalyBrowser opened from the sidebar, its actions run as the toolbar runs them,
	/// records checked in PostgreSQL afterwards.
	/// </summary>
	public class RegisterJobsTests : IDisposable
	{
		static Lokalizacja l1, l2;

		/// <summary>A user holding every role the program registers is logged in, as the program's login does.</summary>
		public RegisterJobsTests()
		{
			ProgramStart.Start();
			if (l1 == null)
			{
				ProgramStart.Run(p =>
				{
					Filia f = p.New<Filia>(); f.Nazwa = "J10 filia"; p.Insert(f);
					l1 = p.New<Lokalizacja>(); l1.Symbol = "J10A"; l1.Nazwa = "J10 pokój A"; l1.Filia = f; p.Insert(l1);
					l2 = p.New<Lokalizacja>(); l2.Symbol = "J10B"; l2.Nazwa = "J10 pokój B"; l2.Filia = f; p.Insert(l2);
				});
			}
			Zaloguj();
		}

		/// <summary>Logs the test user in anew, with every role there is now.</summary>
		static void Zaloguj()
		{
			Wyloguj();
			IAuthentication auth = Services.Get<IAuthentication>();
			auth.AddUser("j10", "j10", auth.GetRoles());
			auth.Login("j10", "j10");
		}

		static void Wyloguj()
		{
			IAuthentication auth = Services.Get<IAuthentication>();
			auth.Logout();
			foreach (IUser u in auth.GetUsers())
				if (u.Name == "j10")
					auth.RemoveUser(u);
		}

		public void Dispose() { Wyloguj(); }

		static void Czekaj(int ms)
		{
			DateTime koniec = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < koniec) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
		}

		static void Czekaj(Func<bool> az)
		{
			DateTime koniec = DateTime.Now.AddSeconds(15);
			while (!az() && DateTime.Now < koniec) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
		}

		static SrodekTrwaly Nowy(string kod, STStan stan = STStan.Aktywny, Action<SrodekTrwaly> ustaw = null)
		{
			SrodekTrwaly s = null;
			ProgramStart.Run(p =>
			{
				s = p.New<SrodekTrwaly>(); s.Kod = kod; s.Nazwa = "Krzesło " + kod; s.Stan = stan; s.Lokalizacja = l1;
				if (ustaw != null) ustaw(s);
				p.Insert(s);
			});
			return s;
		}

		static SrodekTrwaly Wczytaj(long id) { return ProgramStart.Read(p => p.GetById<SrodekTrwaly>(id)); }

		/// <summary>An approval level of the name, with an approval of the asset on it.</summary>
		static void Akceptuj(long id, string nazwa)
		{
			ProgramStart.Run(p =>
			{
				Akceptacja ak = p.New<Akceptacja>(); ak.Nazwa = nazwa; p.Insert(ak);
				AkceptacjaSrodka a = p.New<AkceptacjaSrodka>(); a.Akceptacja = ak; a.SrodekTrwaly = p.GetById<SrodekTrwaly>(id); p.Insert(a);
			});
		}

		/// <summary>Runs a sidebar item and shows the main window with the browser it put in the content.</summary>
		static SrodekTrwalyBrowser Otworz(Action pozycja)
		{
			pozycja();
			IGUI gui = Services.Get<IGUI>();
			if (!gui.Form.Visible) gui.Form.Show();
			Application.DoEvents();
			return (SrodekTrwalyBrowser)gui.Content;
		}

		static List<string> Kody(SrodekTrwalyBrowser b)
		{
			var kody = new List<string>();
			foreach (SrodekTrwaly s in b.Records) kody.Add(s.Kod);
			return kody;
		}

		static void Zaznacz(SrodekTrwalyBrowser b, params string[] kody)
		{
			DataGridView g = b.Browser;
			g.ClearSelection();
			bool pierwszy = true;
			foreach (DataGridViewRow row in g.Rows)
				if (Array.IndexOf(kody, b.Records[row.Index].Kod) >= 0)
				{
					if (pierwszy) g.CurrentCell = row.Cells[0];
					row.Selected = true;
					pierwszy = false;
				}
			b.UpdateActions();
		}

		static GUIAction Akcja(SrodekTrwalyBrowser b, string typ)
		{
			var akcje = (List<BrowserActionBase>)typeof(BrowserBase).GetField("actions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(b);
			return akcje.Find(a => a.GetType().Name.StartsWith(typ));
		}

		static GUIAction Znajdz(BrowserActionGroup<SrodekTrwaly> grupa, string nazwa)
		{
			foreach (BrowserActionBase a in grupa.Actions)
			{
				GUIAction w = a is BrowserActionGroup<SrodekTrwaly> ? Znajdz((BrowserActionGroup<SrodekTrwaly>)a, nazwa) : a.Name == nazwa ? a : null;
				if (w != null) return w;
			}
			return null;
		}

		static T Pole<T>(object o, string nazwa)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (f != null) return (T)f.GetValue(o);
			}
			throw new MissingFieldException(nazwa);
		}

		/// <summary>Runs body with the test's module switches on (a customer's Modules subclass), then puts back the former one.</summary>
		static void ZModulami(Action body) { Zamiast(typeof(Modules), typeof(ModulyKartoteki), body); }

		static void Zamiast(Type typ, Type nowy, Action body)
		{
			ITypeFactory tf = Services.Get<ITypeFactory>();
			Type dotad = tf.Get(typ);
			Action<Type> ustaw = t => Array.Find(typeof(ITypeFactory).GetMethods(), m => m.Name == "Register" && m.GetGenericArguments().Length == 2)
				.MakeGenericMethod(typ, t).Invoke(tf, null);
			ustaw(nowy);
			try { body(); }
			finally { ustaw(dotad); }
		}

		static long Historia(long id, string opis)
		{
			return (long)ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM srodektrwalyzmiana WHERE stz_srodektrwaly = " + id + " AND stz_opis = '" + opis + "'")[0]);
		}

		/// <summary>Runs a job that opens modal windows, answering each once it shows.</summary>
		static void Okna(Func<bool> job, Action<Form> odpowiedz)
		{
			var obsluzone = new List<Form>();
			using (Timer timer = new Timer { Interval = 200 })
			{
				Exception blad = null;
				timer.Tick += (o, e) =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
						if (f.Modal && !obsluzone.Contains(f))
						{
							obsluzone.Add(f);
							try { odpowiedz(f); }
							catch (Exception ex) { blad = ex; f.Close(); }
						}
				};
				timer.Start();
				bool wynik = job();
				if (blad != null) throw blad;
				Assert.True(wynik);
			}
		}

		/// <summary>Runs an action that opens the asset card as a dialog, fills the card once it shows and presses its OK.</summary>
		static void Karta(Func<bool> akcja, Action<SrodekTrwalyForm> wypelnij)
		{
			Okna(akcja, f => { wypelnij((SrodekTrwalyForm)f); Pole<Button>(f, "btnOk").PerformClick(); });
		}

		[Fact]
		public void RegisterListsActiveAssetsLiquidatedOnesApartAndDuplicates()
		{
			Nowy("J10-C1"); Nowy("J10-C2", STStan.Zlikwidowany); Nowy("J10-DUP"); Nowy("J10-DUP");
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Assert.Contains("J10-C1", Kody(b));
			Assert.DoesNotContain("J10-C2", Kody(b));
			Assert.True(Akcja(b, "PokazTylkoDuplikaty").Run());
			Assert.Equal(new[] { "J10-DUP", "J10-DUP" }, Array.FindAll(Kody(b).ToArray(), k => k.StartsWith("J10-")));
			b = Otworz(InwentaryzacjaSidebar.PokazZlikwidowane);
			Assert.Contains("J10-C2", Kody(b));
			Assert.DoesNotContain("J10-C1", Kody(b));
		}
	
		[Fact]
		public void OverdueInspectionsListOnlyAssetsPastTheirDate()
		{
			Nowy("J10-C3P", ustaw: s => s.NastepnyPrzeglad = DateTime.Now.AddDays(-1));
			Nowy("J10-C3F", ustaw: s => s.NastepnyPrzeglad = DateTime.Now.AddDays(5));
			ZModulami(() =>
			{
				SrodekTrwalyBrowser b = Otworz(InwentaryzacjaSidebar.Przeglady);
				Assert.Contains("J10-C3P", Kody(b));
				Assert.DoesNotContain("J10-C3F", Kody(b));
				Assert.DoesNotContain("J10-C1", Kody(b));
			});
		}

		[Fact]
		public void KindFilterKeepsAssetsOfTheChosenKind()
		{
			Nowy("J10-C5NC", ustaw: s => s.Rodzaj = STRodzaj.Niskocenny);
			Nowy("J10-C5ST", ustaw: s => s.Rodzaj = STRodzaj.ŚrodekTrwały);
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Assert.True(Znajdz((FiltrujSrodkiAction)Akcja(b, "FiltrujSrodki"), Localization.Locale.Current.Asset_Kind_LowValue).Run());
			Czekaj(1500);
			Assert.Contains("J10-C5NC", Kody(b));
			Assert.DoesNotContain("J10-C5ST", Kody(b));
		}

		[Fact]
		public void StateOfTheSelectedAssetsChangesInOneGo()
		{
			long a = Nowy("J10-C11A").ID, c = Nowy("J10-C11B").ID, n = Nowy("J10-C11N").ID;
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Zaznacz(b, "J10-C11A", "J10-C11B");
			TestGUI.ButtonAnswer = (int)STStan.Nieaktywny;
			Pole<ToolStripButton>(b, "btnStatus").PerformClick();
			TestGUI.ButtonAnswer = -1;
			Assert.Equal(STStan.Nieaktywny, Wczytaj(a).Stan);
			Assert.Equal(STStan.Nieaktywny, Wczytaj(c).Stan);
			Assert.Equal(STStan.Aktywny, Wczytaj(n).Stan);
			Assert.Equal(1L, ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM srodektrwalyzmiana WHERE stz_srodektrwaly = " + a + " AND stz_teraz = '" + SrodekTrwaly.StanConverter(STStan.Nieaktywny) + "'")[0]));
		}

		[Fact]
		public void MarkShowsOnlyAssetsWhoseCountDiffers()
		{
			Nowy("J10-C12R", ustaw: s => { s.Ilosc = 2; s.IloscFaktyczna = 1; });
			Nowy("J10-C12Z", ustaw: s => { s.Ilosc = 2; s.IloscFaktyczna = 2; });
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			ToolStripButton mark = Pole<ToolStripButton>(b, "btnMark");
			mark.PerformClick();
			Assert.Contains("J10-C12R", Kody(b));
			Assert.DoesNotContain("J10-C12Z", Kody(b));
			mark.PerformClick();
			Assert.Contains("J10-C12Z", Kody(b));
		}

		[Fact]
		public void MovingAssetsSetsTheirLocationAndWithdrawsApprovals()
		{
			long id = Nowy("J10-C14").ID;
			ZModulami(() =>
			{
				Akceptuj(id, "J10 księgowość");
				SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
				Zaznacz(b, "J10-C14");
				var grupa = (BrowserActionGroup<SrodekTrwaly>)Akcja(b, "ZmianaLokalizacjiActionGroup");
				Assert.True(Znajdz(grupa, l2.ToString()).Run());
			});
			Assert.Equal(l2.ID, Wczytaj(id).Lokalizacja.ID);
			Assert.Equal(0L, ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM akceptacjasrodka WHERE as_srodektrwaly = " + id)[0]));
		}
	
		[Fact]
		public void NumberingDrawsConsecutiveNumbersWithThePrefixAndTheYearlySuffix()
		{
			InwentaryzacjaParams pr = InwentaryzacjaParams.Get;
			pr.PrefiksNC = "J10N-"; pr.DlugoscNumeracji = 3;
			using (Transaction t = Services.BeginTransaction())
			{
				SrodekTrwaly s = t.Get<IPersistence>().New<SrodekTrwaly>();
				s.Transaction = t; s.Rodzaj = STRodzaj.Niskocenny;
				pr.SufiksRoczny = false;
				string nast = s.SekwencjaWypelniona().PeekNextNumber();
				Assert.Matches("^J10N-[0-9]{3}$", nast);
				Assert.Equal(nast, s.SekwencjaWypelniona().GetNextNumber());
				Assert.Equal("J10N-" + (int.Parse(nast.Substring(5)) + 1).ToString("000"), s.SekwencjaWypelniona().GetNextNumber());
				pr.SufiksRoczny = true;
				Assert.Matches("^J10N-[0-9]{3}/" + DateTime.Now.Year + "$", s.SekwencjaWypelniona().GetNextNumber());
				pr.SufiksRoczny = false;
			}
		}

		[Fact]
		public void EditActionSavesTheCardAndLogsEveryChangedField()
		{
			long id = Nowy("J10-C7").ID;
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Zaznacz(b, "J10-C7");
			Karta(Akcja(b, "EdytujSrodek").Run, f =>
			{
				Pole<TextBox>(f, "txtNazwa").Text = "Fotel J10"; Pole<TextBox>(f, "txtIlosc").Text = "3";
				Pole<TabControl>(f, "tabControl1").SelectedTab = Pole<TabPage>(f, "tpDodatkowe"); Application.DoEvents();
				f.Controls.Find("txtWlasne1", true)[0].Text = "J10 w";
			});
			Assert.Equal("Fotel J10", Wczytaj(id).Nazwa);
			Assert.Equal("J10 w", Wczytaj(id).Wlasne1);
			Assert.Equal(1, Historia(id, Localization.Locale.Current.Asset_Name));
			Assert.Equal(1, Historia(id, Localization.Locale.Current.Asset_Quantity));
			Assert.Equal(0, Historia(id, Localization.Locale.Current.Asset_Code));
		}

		[Fact]
		public void DeleteRemovesTheSelectedAssetsAndLogsIt()
		{
			long a = Nowy("J10-C9A").ID, c = Nowy("J10-C9B").ID;
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Zaznacz(b, "J10-C9A", "J10-C9B");
			Okna(Akcja(b, "UsunSrodek").Run, f => f.DialogResult = DialogResult.Yes);
			Assert.Null(Wczytaj(a));
			Assert.Null(Wczytaj(c));
			// the entry stays after the asset, unlinked from it, with the asset's number
			Assert.Equal(1L, ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM srodektrwalyzmiana WHERE stz_srodektrwaly IS NULL AND stz_poprzednio = '" + a + "' AND stz_opis = '" + Localization.Locale.Current.History_Deleted + "'")[0]));
			Assert.DoesNotContain("J10-C9A", Kody(b));
		}

		[Fact]
		public void CardAttachesAFileAndShowsEveryTabReadOnlyWhenViewed()
		{
			long id = Nowy("J10-C23", ustaw: s => { s.CzyZestaw = true; s.Wlasne1 = "J10 w1"; s.Opis = "J10 opis"; s.Odczyt1 = 2; }).ID;
			Nowy("J10-C23E", ustaw: s => { s.CzyElement = true; s.Zestaw = s.Transaction.Get<IPersistence>().GetById<SrodekTrwaly>(id); });
			string plik = System.IO.Path.GetTempFileName();
			System.IO.File.WriteAllBytes(plik, new byte[] { 1, 2, 3 });
			var widok = new Dictionary<string, object>();
			ZModulami(() =>
			{
				Akceptuj(id, "J10 dział IT");
				SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
				Zaznacz(b, "J10-C23");
				Karta(Akcja(b, "EdytujSrodek").Run, f => f.Record.DodajPlik(plik, null));
				Zaznacz(b, "J10-C23");
				Okna(Akcja(b, "BrowserView").Run, f =>
				{
					foreach (TabPage t in Pole<TabControl>(f, "tabControl1").TabPages) { t.Parent.Select(); ((TabControl)t.Parent).SelectedTab = t; Application.DoEvents(); }
					widok["nazwa"] = Pole<TextBox>(f, "txtNazwa").ReadOnly && !Pole<ComboBox>(f, "cbStan").Enabled;
					widok["w1"] = f.Controls.Find("txtWlasne1", true)[0].Text;
					widok["opis"] = Pole<RichTextBox>(f, "rtbOpis").Text;
					widok["odczyt"] = Pole<TextBox>(f, "txtOdczyt1").Text;
					widok["historia"] = Pole<SrodekTrwalyZmianaBrowser>(f, "srodekTrwalyZmianaBrowser1").Records.Where(z => z.Opis == "Dodano plik").Count();
					widok["zestaw"] = string.Join(",", Kody(Pole<SrodekTrwalyBrowser>(f, "srodekTrwalyBrowser1")).ToArray());
					widok["pliki"] = Pole<ListView>(f, "lvPliki").Items[0].Text;
					widok["akceptacje"] = Pole<AkceptacjaSrodkaBrowser>(f, "akceptacjaSrodkaBrowser1").Records.Count;
					Pole<Button>(f, "btnOk").PerformClick();
				});
			});
			Assert.Equal(new object[] { true, "J10 w1", "J10 opis", "2", 1, "J10-C23E", System.IO.Path.GetFileNameWithoutExtension(plik), 1 },
				new[] { "nazwa", "w1", "opis", "odczyt", "historia", "zestaw", "pliki", "akceptacje" }.Select(k => widok[k]).ToArray());
			Assert.Equal(new byte[] { 1, 2, 3 }, ProgramStart.Read(p => p.GetById<Zawartosc>(p.GetFirstBy<Plik>("SrodekTrwaly", p.GetById<SrodekTrwaly>(id)).Zawartosc.ID).Bajty));
			System.IO.File.Delete(plik);
		}

		[Fact]
		public void SearchPanelJumpsToTheMatchingAssets()
		{
			Nowy("J10-C4A"); Nowy("J10-C4B");
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Pole<ToolStripButton>(b, "btnSearch").PerformClick();
			TextBox txt = (TextBox)b.Controls.Find("txtZawartosc", true)[0];
			txt.Text = "j10-c4b";
			Czekaj(() => b.CurrentRecord.Kod == "J10-C4B");
			Assert.Equal("J10-C4B", b.CurrentRecord.Kod);
			txt.Text = "J10-C4";
			var szukanie = Pole<System.ComponentModel.BackgroundWorker>(Pole<object>(b, "searchPanel"), "bgSearcher");
			Czekaj(() => !szukanie.IsBusy);
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txt, new object[] { new KeyPressEventArgs('\r') });
			Czekaj(() => b.CurrentRecord.Kod == "J10-C4A");
			Assert.Equal("J10-C4A", b.CurrentRecord.Kod);
		}

		[Fact]
		public void StocktakeOfTheSelectionClearsOnlyTheSelectedAssets()
		{
			Action<SrodekTrwaly> odczyt = s => { s.Odczyt1 = 3; s.IloscFaktyczna = 3; };
			long a = Nowy("J10-C16A", ustaw: odczyt).ID, n = Nowy("J10-C16N", ustaw: odczyt).ID;
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Zaznacz(b, "J10-C16A");
			Assert.True(Akcja(b, "InwentaryzujSrodki").Run());
			var panel = (UI.Poczatek.PanelPoczatek)Services.Get<IGUI>().Content;
			Application.DoEvents();
			Assert.False(Pole<CheckedListBox>(panel, "clbLokalizacje").Enabled);
			Pole<Button>(panel, "btnDalej").PerformClick();
			SrodekTrwaly sa = Wczytaj(a), sn = Wczytaj(n);
			Assert.Equal(new object[] { null, null, STStan.Inwentaryzowany, 3, 3, STStan.Aktywny }, new object[] { sa.Odczyt1, sa.IloscFaktyczna, sa.Stan, sn.Odczyt1, sn.IloscFaktyczna, sn.Stan });
			Assert.IsAssignableFrom<SrodekTrwalyBrowser>(Services.Get<IGUI>().Content);
		}

		[Fact]
		public void ApprovingTheSelectedAssetsRecordsItOnceAndDropsThemFromTheToApproveList()
		{
			long id = Nowy("J10-C22A").ID; Nowy("J10-C22N");
			ZModulami(() =>
			{
				ProgramStart.Run(p => { Akceptacja ak = p.New<Akceptacja>(); ak.Nazwa = "J10 zarząd"; p.Insert(ak); p.Update(ak); }); // as its browser saves it, making its role
				Zaloguj(); // with the new approval's role
				SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
				Assert.True(Akcja(b, "PokazTylkoDoAkceptacji").Run());
				Assert.Contains("J10-C22A", Kody(b));
				Action<Form> uwagi = f => { Pole<TextBox>(f, "txtUwagi").Text = "J10 ok"; Pole<Button>(f, "btnOk").PerformClick(); };
				Zaznacz(b, "J10-C22A", "J10-C22N");
				Okna(Akcja(b, "ZaakceptujNaSrodkach").Run, uwagi);
				Assert.DoesNotContain("J10-C22A", Kody(b));
				Assert.DoesNotContain("J10-C22N", Kody(b));
				Assert.True(Akcja(b, "PokazTylkoDoAkceptacji").Run());
				Zaznacz(b, "J10-C22A");
				Okna(Akcja(b, "ZaakceptujNaSrodkach").Run, uwagi); // once more: nothing doubled
			});
			Func<string, long> ile = w => (long)ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM akceptacjasrodka JOIN akceptacja ON akc_id = as_akceptacja WHERE as_srodektrwaly = " + id + w)[0]);
			Assert.Equal(1, ile(" AND akc_nazwa = 'J10 zarząd'"));
			Assert.Equal(ile(""), Historia(id, "Wprowadzono akceptację (J10 ok)"));
		}

		[Fact]
		public void InsertActionAddsAnAssetOfTheKindOrOwnKindWithTheNextCode()
		{
			InwentaryzacjaParams pr = InwentaryzacjaParams.Get;
			pr.Numeracja = true; pr.SufiksRoczny = false; pr.PrefiksNC = "J10I-"; pr.DlugoscNumeracji = 3;
			RodzajWlasny rw = null;
			ProgramStart.Run(p => { rw = p.New<RodzajWlasny>(); rw.Nazwa = "J10 meble"; rw.Prefiks = "J10M-"; p.Insert(rw); });
			var kody = new List<string>();
			try
			{
				foreach (bool wlasne in new[] { false, true })
				{
					string kod = ProgramStart.Read(p => { SrodekTrwaly w = p.New<SrodekTrwaly>(); w.Rodzaj = STRodzaj.Niskocenny; if (wlasne) w.RodzajWlasny = rw; return w.SekwencjaWypelniona().PeekNextNumber(); });
					Zamiast(typeof(Modules), wlasne ? typeof(Modules) : typeof(ModulyBezWlasnychRodzajow), () =>
					{
						SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
						var dodaj = (DodajSrodekAction)Akcja(b, "DodajSrodekAction");
						Karta(Znajdz(dodaj, wlasne ? rw.Nazwa : Localization.Locale.Current.Asset_Kind_LowValue).Run, f => Pole<TextBox>(f, "txtNazwa").Text = "Lampa " + kod);
					});
					SrodekTrwaly s = ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("ST_Kod", kod));
					Assert.Equal("Lampa " + kod, s.Nazwa);
					Assert.Equal(1, Historia(s.ID, Localization.Locale.Current.History_Created));
					kody.Add(kod);
					if (wlasne) Assert.Equal(rw.ID, s.RodzajWlasny.ID); else Assert.Equal(STRodzaj.Niskocenny, s.Rodzaj);
				}
				Assert.Matches("^J10I-[0-9]{3}$", kody[0]);
				Assert.Matches("^J10M-[0-9]{3}$", kody[1]);
			}
			finally { ProgramStart.Run(p => p.Delete(p.GetById<RodzajWlasny>(rw.ID))); } // the start test counts the kinds
		}

		[Fact]
		public void ClonesOfTheSelectedAssetsGetCodesFromTheSequence()
		{
			Nowy("J10-C10", ustaw: s => { s.Nazwa = "Szafa J10C10"; s.Rodzaj = STRodzaj.WNiP; });
			InwentaryzacjaParams.Get.PrefiksWNiP = "J10W"; InwentaryzacjaParams.Get.DlugoscNumeracji = 2;
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			Zaznacz(b, "J10-C10");
			int n = int.Parse(ProgramStart.Read(p => { SrodekTrwaly w = p.New<SrodekTrwaly>(); w.Rodzaj = STRodzaj.WNiP; return w.SekwencjaWypelniona().PeekNextNumber(); }).Substring(4));
			Pole<ToolStripButton>(b, "btnClone").PerformClick();
			var panel = (UI.Klonowanie.PanelParametry)Services.Get<IGUI>().Content;
			Pole<NumericUpDown>(panel, "txtIlosc").Value = 2;
			Application.DoEvents();
			Pole<Button>(panel, "btnDalej").PerformClick();
			var kody = ProgramStart.Read(p => Array.ConvertAll(p.GetBy<SrodekTrwaly>("Nazwa", "Szafa J10C10"), s => s.Kod));
			Array.Sort(kody);
			Assert.Equal(new[] { "J10-C10", "J10W" + n.ToString("00"), "J10W" + (n + 1).ToString("00") }, kody);
			Assert.IsAssignableFrom<SrodekTrwalyBrowser>(Services.Get<IGUI>().Content);
		}
	
		[Fact]
		public void InlineEditSavesAnEditedCell()
		{
			long id = Nowy("J10-C13").ID; Nowy("J10-C13B");
			SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
			DataGridView g = b.Browser;
			Zaznacz(b, "J10-C13");
			g.CurrentCell = g.CurrentRow.Cells["Nazwa"];
			Assert.False(g.BeginEdit(true));
			Assert.True(Akcja(b, "EdycjaInline").Run());
			Assert.True(g.BeginEdit(true));
			g.EditingControl.Text = "Stół J10-C13";
			Zaznacz(b, "J10-C13B");
			Assert.True(Akcja(b, "EdycjaInline").Run());
			Assert.Equal("Stół J10-C13", Wczytaj(id).Nazwa);
			Assert.Equal(1, Historia(id, Localization.Locale.Current.Asset_Name));
		}

		[Fact]
		public void NewReportOfTheRegisterPrintsItsAssets()
		{
			Nowy("J10-C21");
			string lrep = System.IO.Path.Combine(DorvetecEnv.WritableDataDir, "J10 raport.lrep"), strony = null;
			try
			{
				ZModulami(() =>
				{
					SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
					var raporty = (BrowserActionGroup<SrodekTrwaly>)Akcja(b, "BrowserReports");
					Okna(Znajdz(raporty, "Nowy raport").Run, f => { Pole<TextBox>(f, "txtTitle").Text = "J10 raport"; Pole<Button>(f, "btnOK").PerformClick(); });
					Okna(Znajdz(raporty, "Drukuj ...").Run, f =>
					{
						strony = string.Join("|", PrintFixture.Pages(Pole<IPrintInstance>(f.Controls[0], "instance")).ToArray());
						f.Close();
					});
				});
				Assert.True(System.IO.File.Exists(lrep));
				Assert.StartsWith("J10 raport|", strony);
				Assert.Contains("|J10-C21|", strony);
			}
			finally { System.IO.File.Delete(lrep); }
		}

		/// <summary>Runs a job that writes an RTF document to a temp file and opens it in the shell; returns the document written.
		/// With no program for RTF here (Mono: "Access denied") the job's error box shows; it is closed.</summary>
		static string Rtf(Action job)
		{
			string tmp = System.IO.Path.GetTempPath();
			var dotad = System.IO.Directory.GetFiles(tmp, "*.rtf");
			using (Timer timer = new Timer { Interval = 200 })
			{
				timer.Tick += (o, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) if (f.Modal) f.Close(); };
				timer.Start();
				try { job(); }
				catch (System.ComponentModel.Win32Exception) { } // the shell open from a button of a card, not through an action
			}
			string plik = System.IO.Directory.GetFiles(tmp, "*.rtf").Where(n => !dotad.Contains(n)).OrderBy(n => System.IO.File.GetLastWriteTime(n)).Last();
			string rtf = System.IO.File.ReadAllText(plik);
			System.IO.File.Delete(plik);
			return rtf;
		}

		[Fact]
		public void TemplatePrintOfTheSelectedAssetsWritesOnePagePerAsset()
		{
			Nowy("J10-C20A"); Nowy("J10-C20B");
			SzablonWydruku sz = null;
			ProgramStart.Run(p =>
			{
				Zawartosc z = p.New<Zawartosc>(); z.Bajty = System.Text.Encoding.UTF8.GetBytes(@"{\rtf1 J10 nagłówek\pard [Kod] [Nazwa]}"); p.Insert(z);
				sz = p.New<SzablonWydruku>(); sz.Nazwa = "J10 szablon"; sz.ZawartoscID = z.ID; p.Insert(sz);
			});
			try
			{
				string rtf = null;
				ZModulami(() =>
				{
					SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
					Zaznacz(b, "J10-C20A", "J10-C20B");
					rtf = Rtf(() => Znajdz((BrowserActionGroup<SrodekTrwaly>)Akcja(b, "SzablonyWydrukow"), "J10 szablon").Run());
				});
				Assert.Equal(@"{\rtf1 J10 nag\'b3\'f3wek\pard J10-C20A Krzes\'b3o J10-C20A\page\pard J10-C20B Krzes\'b3o J10-C20B}", rtf);
			}
			finally { ProgramStart.Run(p => p.Delete(p.GetById<SzablonWydruku>(sz.ID))); }
		}

		[Fact]
		public void CardWritesTheAssetsDocumentFromItsTemplate()
		{
			string szablon = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j10-ot-" + ProgramStart.RpcPort + ".rtf_");
			System.IO.File.WriteAllText(szablon, @"{\rtf1 OT [Kod] [Nazwa]}");
			Nowy("J10-C24", ustaw: s => s.WydrukOT = szablon);
			string rtf = null;
			ZModulami(() =>
			{
				SrodekTrwalyBrowser b = Otworz(() => InwentaryzacjaSidebar.PokazKartotekeSrodkow(null));
				Zaznacz(b, "J10-C24");
				Karta(Akcja(b, "EdytujSrodek").Run, f =>
				{
					Pole<TabControl>(f, "tabControl1").SelectedTab = Pole<TabPage>(f, "tpPliki"); Application.DoEvents();
					rtf = Rtf(Pole<Button>(f, "btnWydrukOT").PerformClick);
				});
			});
			System.IO.File.Delete(szablon);
			Assert.Equal(@"{\rtf1 OT J10-C24 Krzes\'b3o J10-C24}" + Environment.NewLine, rtf);
		}
}
}
