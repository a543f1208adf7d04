using System;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec.Authentication;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Inwentaryzacja.UI.Audyt;
using Inwentaryzacja.UI.Wypozyczenia;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>Approval audit switched on for the approval screens (the shipped code turns no module on).</summary>
	public class ModulyAkceptacji : Modules
	{
		public override bool AudytAkceptacje { get { return true; } }
	}

	/// <summary>
	/// The screens opened under Xvfb the way their callers create them, on records inserted here (codes S6*).
	/// </summary>
	public class ScreenTests
	{
		static readonly Program program = ProgramStart.Start();

		static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

		static T Shown<T>(T c) where T : Control
		{
			Form f = c as Form;
			if (f == null) { f = new Form(); f.Controls.Add(c); }
			f.Show();
			Application.DoEvents();
			return c;
		}

		static object Sql(string q) { return ProgramStart.Read(p => p.DB.ExecuteQueryFirst(q)[0]); }

		// What BrowserInsert/BrowserModify do around the dialog: the record inserted (or locked and reloaded) in a
		// transaction, the form on it, then OK and the record updated and committed.
		static T Edit<TForm, T>(Func<IPersistence, T> get, bool insert, Action<TForm> edit) where TForm : RecEdit<T> where T : IRecord
		{
			using (Transaction tr = Services.BeginTransaction())
			{
				IPersistence p = tr.Get<IPersistence>();
				T r = get(p);
				if (insert) { p.Insert(r); p.Reload(r); }
				else { p.Lock(r); p.Reload(r); r.OnModifying(); }
				TForm f = ServicesHelper.Create<TForm>();
				f.InsertMode = insert;
				f.ParentTransaction = tr;
				f.Record = r;
				Shown(f);
				edit(f);
				f.DialogResult = DialogResult.OK;
				f.Close();
				Assert.True(f.IsDisposed);
				p.Update(f.Record);
				tr.Commit();
				return f.Record;
			}
		}

		static void Asset(string kod, string nazwa, Action<IPersistence, SrodekTrwaly> set)
		{
			ProgramStart.Run(p =>
			{
				SrodekTrwaly st = p.New<SrodekTrwaly>();
				st.Kod = kod;
				st.Nazwa = nazwa;
				st.Ilosc = 1;
				set(p, st);
				p.Insert(st);
			});
		}

		[Fact]
		public void AssetCardShowsTheRecordAndItsHistoryAndSavingWritesAHistoryRow()
		{
			Asset("S6-KARTA", "S6 Biurko", (p, st) => { });
			Edit<SrodekTrwalyForm, SrodekTrwaly>(p => p.GetFirstBy<SrodekTrwaly>("ST_Kod", "S6-KARTA"), false, f =>
			{
				Assert.Equal("S6-KARTA", Find<TextBox>(f, "txtKod").Text);
				Assert.Equal("S6 Biurko", Find<TextBox>(f, "txtNazwa").Text);
				SrodekTrwalyZmianaBrowser historia = Find<SrodekTrwalyZmianaBrowser>(f, "srodekTrwalyZmianaBrowser1");
				Find<TabControl>(f, "tabControl1").SelectedTab = Find<TabPage>(f, "tpHistoria");
				Application.DoEvents();
				Assert.Contains(historia.Records, z => z.Opis == Localization.Locale.Current.History_Created);
				Find<TextBox>(f, "txtNazwa").Text = "S6 Biurko dębowe";
			});
			Assert.Equal(1L, Sql("SELECT count(*) FROM srodektrwalyzmiana JOIN srodektrwaly ON st_id = stz_srodektrwaly WHERE st_kod = 'S6-KARTA'"
				+ " AND stz_poprzednio = 'S6 Biurko' AND stz_teraz = 'S6 Biurko dębowe'"));
		}

		[Fact]
		public void LocationBrowserListsTheLocationsAndItsFormNumbersANewOne()
		{
			ProgramStart.Run(p => { Lokalizacja l = p.New<Lokalizacja>(); l.Symbol = "S6-H"; l.Nazwa = "S6 Hala"; p.Insert(l); });
			LokalizacjaBrowser b = Shown(ServicesHelper.Create<LokalizacjaBrowser>());
			Assert.Contains(b.Records, l => l.Nazwa == "S6 Hala" && l.Symbol == "S6-H");
			Lokalizacja nowa = Edit<LokalizacjaForm, Lokalizacja>(p => p.New<Lokalizacja>(), true, f =>
			{
				Assert.True(Find<CheckBox>(f, "chkAutonumeracja").Checked);
				Assert.False(Find<TextBox>(f, "txtSymbol").Enabled);
				Find<TextBox>(f, "txtNazwa").Text = "S6 Biuro";
			});
			Assert.False(string.IsNullOrEmpty(nowa.Symbol));
			b.Reload();
			Assert.Contains(b.Records, l => l.Nazwa == "S6 Biuro" && l.Symbol == nowa.Symbol);
		}

		[Fact]
		public void PersonBrowserListsThePersonsAndItsFormEditsOne()
		{
			ProgramStart.Run(p => { Osoba o = p.New<Osoba>(); o.Kod = "S6-O1"; o.Imie = "Jan"; o.Nazwisko = "Kowalski"; p.Insert(o); });
			OsobaBrowser b = Shown(ServicesHelper.Create<OsobaBrowser>());
			Assert.Contains(b.Records, o => o.Kod == "S6-O1" && o.Nazwisko == "Kowalski");
			Edit<OsobaForm, Osoba>(p => p.GetFirstBy<Osoba>("Kod", "S6-O1"), false, f =>
			{
				Assert.Equal("Jan", Find<TextBox>(f, "txtImie").Text);
				Assert.Equal("Kowalski", Find<TextBox>(f, "txtNazwisko").Text);
				Find<TextBox>(f, "txtDzial").Text = "S6 Księgowość";
			});
			Assert.Equal("S6 Księgowość", ProgramStart.Read(p => p.GetFirstBy<Osoba>("Kod", "S6-O1")).Dzial);
		}

		[Fact]
		public void ReturnListsTheScannedLoanAndClearsItsBorrower()
		{
			ProgramStart.Run(p => { Osoba o = p.New<Osoba>(); o.Kod = "S6-O2"; o.Imie = "Anna"; o.Nazwisko = "Nowak"; p.Insert(o); });
			Asset("S6-WYP", "S6 Laptop", (p, st) =>
			{
				st.Osoba = p.GetFirstBy<Osoba>("Kod", "S6-O2");
				st.IloscWypozyczona = 1;
				st.TerminWypozyczenia = DateTime.Today.AddDays(7);
				st.Stan = STStan.Przekazany;
			});
			Asset("S6-WOLNY", "S6 Drukarka", (p, st) => { });
			Zwrot z = Shown(ServicesHelper.Create<Zwrot>());
			MethodInfo skan = typeof(Zwrot).GetMethod("txtKod_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (string kod in new[] { "S6-WYP", "S6-WOLNY" })
			{
				Find<TextBox>(z, "txtKod").Text = kod;
				skan.Invoke(z, new object[] { null, new KeyPressEventArgs('\r') });
			}
			ListView lista = Find<ListView>(z, "lvPozycje");
			Assert.Equal("Środek nie jest wypożyczony.", lista.Items[0].SubItems[1].Text);
			Assert.Equal(new[] { "S6-WYP", "S6 Laptop", ProgramStart.Read(p => p.GetFirstBy<Osoba>("Kod", "S6-O2")).ToString() },
				new[] { lista.Items[1].SubItems[0].Text, lista.Items[1].SubItems[1].Text, lista.Items[1].SubItems[2].Text });
			Find<Button>(z, "btnZwrot").PerformClick();
			SrodekTrwaly st2 = ProgramStart.Read(p => { SrodekTrwaly s = p.GetFirstBy<SrodekTrwaly>("ST_Kod", "S6-WYP"); Assert.Null(s.Osoba); return s; });
			Assert.Null(st2.TerminWypozyczenia);
			Assert.Equal(STStan.Aktywny, st2.Stan);
			Assert.Equal(1L, Sql("SELECT count(*) FROM srodektrwalyzmiana WHERE stz_opis = 'Zwrot' AND stz_srodektrwaly = " + st2.ID));
			Assert.Empty(lista.Items);
		}

		[Fact]
		public void PrintTemplateFormEditsTheTemplatesName()
		{
			SzablonWydruku s = Edit<Inwentaryzacja.UI.Wydruki.SzablonWydrukuForm, SzablonWydruku>(p => { SzablonWydruku n = p.New<SzablonWydruku>(); n.Nazwa = "S6 karta"; return n; }, true, f =>
			{
				Assert.Equal("S6 karta", Find<TextBox>(f, "txtNazwa").Text);
				Find<TextBox>(f, "txtNazwa").Text = "S6 karta środka";
			});
			Assert.Equal("S6 karta środka", ProgramStart.Read(p => p.GetById<SzablonWydruku>(s.ID)).Nazwa);
		}

		[Fact]
		public void ApprovalFormsSaveTheTypeWithItsRoleAndCarryTheRemark()
		{
			Services.Get<ITypeFactory>().Register<Modules, ModulyAkceptacji>();
			try
			{
				Edit<AkceptacjaForm, Akceptacja>(p => p.New<Akceptacja>(), true, f => Find<TextBox>(f, "txtNazwa").Text = "S6 Księgowość");
				Assert.NotNull(Services.Get<IAuthentication>().GetRole(Consts.ROLE_AKCEPTACJA + "S6 Księgowość"));

				// What ZaakceptujAction does: a new form on a new record, which only carries the remark.
				using (Transaction tr = Services.BeginTransaction())
				{
					AkceptacjaSrodkaForm f = new AkceptacjaSrodkaForm();
					f.Record = tr.Get<IPersistence>().New<AkceptacjaSrodka>();
					Shown(f);
					Find<TextBox>(f, "txtUwagi").Text = "S6 sprawdzone";
					f.DialogResult = DialogResult.OK;
					f.Close();
					Assert.Equal("S6 sprawdzone", f.Record.Uwagi);
				}
			}
			finally
			{
				Services.Get<ITypeFactory>().Register<Modules, Modules>();
			}
		}

		[Fact]
		public void CollectorConfigShowsAndKeepsTheBaudRate()
		{
			UI.CPT8x00.Collector k = new UI.CPT8x00.Collector();
			ComboBox baud = Find<ComboBox>(Shown(k.ConfigPanel), "cbBaud");
			Assert.Equal("38400", baud.SelectedItem);
			baud.SelectedItem = "9600";
			Assert.Equal("9600", Find<ComboBox>(k.ConfigPanel, "cbBaud").SelectedItem);
		}
	}
}
