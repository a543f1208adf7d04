using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Inwentaryzacja.UI.Audyt;
using Inwentaryzacja.UI.Wypozyczenia;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>The loans, persons and audit/approval modules switched on, as a test may.</summary>
	public class ModulySlownikowIWypozyczen : Modules
	{
		public override bool Audyt { get { return true; } }
		public override bool AudytAkceptacje { get { return true; } }
		public override bool Osoby { get { return true; } }
		public override bool Wypozyczenia { get { return true; } }
		public override bool UprawnieniaDoLokalizacji { get { return true; } }
	}

	/// <summary>
	/// Locations, branches, own kinds, persons, label designers, RTF templates,
	/// loans, operation history and approvals, driven through the screens the sidebar opens. Modal
	/// dialogs the screens open are answered from Application.Idle as a user would fill and accept them.
	/// </summary>
	public class MasterDataLoansAuditTests : IDisposable
	{
		static readonly List<string> Unexpected = new List<string>();
		static Func<Form, bool> answer;
		static Form busy; // the form whose answer runs (and may open a dialog of its own)

		public MasterDataLoansAuditTests()
		{
			ProgramStart.Start();
			Services.Get<ITypeFactory>().Register<Modules, ModulySlownikowIWypozyczen>();
			Application.Idle -= OnIdle;
			Application.Idle += OnIdle;
			Unexpected.Clear();
			TestGUI.ConfirmAnswer = true;
		}

		public void Dispose()
		{
			Services.Get<ITypeFactory>().Register<Modules, Modules>();
			Application.Idle -= OnIdle;
			answer = null;
		}

		static void OnIdle(object sender, EventArgs e)
		{
			// The topmost modal form only: a dialog opened from an answer is answered before its owner.
			for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
			{
				Form f = Application.OpenForms[i];
				// The progress windows run on threads of their own; an answered form is still closing.
				if (!f.Modal || !f.Visible || f.InvokeRequired || f.GetType().Name == "ProgressWindow") continue;
				if (f.DialogResult != DialogResult.None || f == busy) break;
				Func<Form, bool> a = answer;
				answer = null;
				bool answered = false;
				Form outer = busy;
				busy = f;
				try { answered = a != null && a(f); }
				catch (Exception ex) { Unexpected.Add(ex.ToString()); }
				finally { busy = outer; }
				if (!answered)
				{
					Unexpected.Add(f.GetType().Name + ": " + f.Text);
					f.DialogResult = DialogResult.Cancel;
				}
				break;
			}
		}

		/// <summary>The next modal TForm gets filled by fill and accepted (OK).</summary>
		static void Answer<TForm>(Action<TForm> fill) where TForm : Form
		{
			Answer<TForm>(fill, DialogResult.OK);
		}

		static void Answer<TForm>(Action<TForm> fill, DialogResult result) where TForm : Form
		{
			answer = f =>
			{
				if (!(f is TForm)) return false;
				fill((TForm)f);
				if (!f.ValidateChildren())
				{
					ErrorProvider ep = Field<ErrorProvider>(f, "errorProvider");
					foreach (Control c in f.Controls)
						if (c is TextBox || c is ComboBox) Unexpected.Add(c.Name + "=" + c.Text + " " + ep.GetError(c));
				}
				f.DialogResult = result;
				return true;
			};
		}

		static string Errors(Form f, Control c)
		{
			string s = "";
			ErrorProvider ep = f is RecEditNonGen ? Field<ErrorProvider>(f, "errorProvider") : null;
			foreach (Control x in c.Controls)
				s += (ep != null && ep.GetError(x) != "" ? " [" + x.Name + ": " + ep.GetError(x) + "]" : "") + Errors(f, x);
			return s;
		}

		static string Seen()
		{
			return string.Join(" | ", Unexpected.ToArray()) + " || " + string.Join(" | ", TestGUI.Messages.ToArray());
		}

		static T Field<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (fi != null) return (T)fi.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		static void Call(object o, string method, params object[] args)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo mi = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (mi != null) { mi.Invoke(o, args); return; }
			}
			throw new MissingMethodException(o.GetType().Name, method);
		}

		/// <summary>The screen the sidebar put into the GUI's content, shown in a window so its grid loads.</summary>
		internal static T Shown<T>(T c = null) where T : Control
		{
			c = c ?? (T)Services.Get<IGUI>().Content;
			Form host = new Form();
			c.Dock = DockStyle.Fill;
			host.Controls.Add(c);
			host.Show();
			Application.DoEvents();
			return c;
		}

		static void Select<T>(BrowserBase<T> b, Predicate<T> which) where T : IRecord
		{
			DataGridView g = b.Browser;
			g.ClearSelection();
			IList<T> all = b.Records;
			for (int i = 0; i < all.Count; i++)
				if (which(all[i])) { g.CurrentCell = g.Rows[i].Cells[0]; g.Rows[i].Selected = true; }
		}

		/// <summary>The action of that type the screen registered.</summary>
		static BrowserAction<T> Action<T>(BrowserBase<T> b, string type) where T : IRecord
		{
			foreach (object a in Field<IEnumerable>(b, "actions"))
				if (a.GetType().Name == type) return (BrowserAction<T>)a;
			throw new ArgumentException(type);
		}

		static SrodekTrwaly Asset(IPersistence p, string kod, Lokalizacja lok)
		{
			SrodekTrwaly s = p.GetFirstBy<SrodekTrwaly>("Kod", kod);
			if (s == null) { s = p.New<SrodekTrwaly>(); s.Kod = kod; }
			s.Nazwa = "Środek " + kod;
			s.Ilosc = 1;
			s.IloscWypozyczona = 0;
			s.Osoba = null;
			s.TerminWypozyczenia = null;
			s.Stan = STStan.Aktywny;
			s.Lokalizacja = lok;
			if (s.ID == 0) p.Insert(s); else p.Update(s);
			return s;
		}

		static Lokalizacja Location(IPersistence p, string symbol)
		{
			Lokalizacja l = p.GetFirstBy<Lokalizacja>("Symbol", symbol);
			if (l != null) return l;
			l = p.New<Lokalizacja>();
			l.Symbol = symbol;
			l.Nazwa = "Pokój " + symbol;
			p.Insert(l);
			return l;
		}

		static bool HasRole(string name)
		{
			return Services.Get<IAuthentication>().GetRole(name) != null;
		}

		[Fact]
		public void LocationsBrowserInsertsNumberedLocationShowsItsAssetsAndStartsItsStocktake()
		{
			ProgramStart.Run(p => { Asset(p, "J11-D1-A", Location(p, "J11-D1")); if (p.GetFirstBy<Filia>("Nazwa", "J11 D1") == null) { Filia f = p.New<Filia>(); f.Nazwa = "J11 D1"; p.Insert(f); } });
			InwentaryzacjaSidebar.PokazLokalizacje(null);
			var b = Shown<LokalizacjaBrowser>();

			bool auto = false;
			Answer<LokalizacjaForm>(f =>
			{
				auto = Field<CheckBox>(f, "chkAutonumeracja").Checked;
				Field<TextBox>(f, "txtNazwa").Text = "J11 numbered room";
			});
			Assert.True(b.RunInsert<LokalizacjaForm>(), Seen());
			Lokalizacja added = ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Nazwa", "J11 numbered room"));
			Assert.True(auto);
			Assert.False(string.IsNullOrEmpty(added.Symbol));

			Select(b, l => l.Symbol == "J11-D1");
			Assert.True(Action(b, "PokazSrodkiLokalizacjiAction").Run());
			var assets = (SrodekTrwalyBrowser)Services.Get<IGUI>().Content;
			Assert.Equal(new[] { "J11-D1-A" }, Codes(assets.GetData(null)));

			InwentaryzacjaSidebar.PokazLokalizacje(null);
			b = Shown<LokalizacjaBrowser>();
			Select(b, l => l.Symbol == "J11-D1");
			Field<ToolStripButton>(b, "btnInwentaryzuj").PerformClick();
			var start = (Inwentaryzacja.UI.Poczatek.PanelPoczatek)Services.Get<IGUI>().Content;
			long id = ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Symbol", "J11-D1").ID);
			Assert.True(start.SelectedMap[id]);

			InwentaryzacjaSidebar.PokazLokalizacje(null);
			b = Shown<LokalizacjaBrowser>();
			Select(b, l => l.Nazwa == "J11 numbered room");
			Answer<Form>(f => { }, DialogResult.Yes);
			Assert.True(b.RunDelete(), Seen());
			Assert.Null(ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Nazwa", "J11 numbered room")));
			Assert.Empty(Unexpected);
		}

		static string[] Codes(IEnumerable<SrodekTrwaly> srodki)
		{
			var list = new List<string>();
			foreach (SrodekTrwaly s in srodki) list.Add(s.Kod);
			list.Sort();
			return list.ToArray();
		}

		[Fact]
		public void SeriesWizardPreviewsTheMissingSymbolsAndInsertsThem()
		{
			ProgramStart.Run(p => Location(p, "J11S-09"));
			InwentaryzacjaSidebar.PokazLokalizacje(null);
			Field<ToolStripButton>(Shown<LokalizacjaBrowser>(), "btnSeria").PerformClick();
			var dane = (UI.SeriaLokalizacji.PanelDane)Services.Get<IGUI>().Content;
			Field<TextBox>(dane, "txtPrefiksKodu").Text = "J11S-";
			Field<TextBox>(dane, "txtPrefiksNazwy").Text = "Sala ";
			Field<TextBox>(dane, "txtSufiksNazwy").Text = " J11";
			Field<TextBox>(dane, "txtPierwszy").Text = "08";
			Field<TextBox>(dane, "txtOstatni").Text = "11";
			Call(dane, "btnDalej_Click", null, EventArgs.Empty);

			var podglad = (UI.SeriaLokalizacji.PanelPodglad)Services.Get<IGUI>().Content;
			var lista = Field<ListBox>(podglad, "lstNazwy");
			Assert.Equal(3, lista.Items.Count); // J11S-09 exists already
			Call(podglad, "btnDalej_Click", null, EventArgs.Empty);

			Assert.IsType<LokalizacjaBrowser>(Services.Get<IGUI>().Content);
			string[] nazwy = ProgramStart.Read(p => Array.ConvertAll(p.GetWhere<Lokalizacja>("LOK_Symbol LIKE @P0", "J11S-%"), l => l.Symbol + "=" + l.Nazwa));
			Array.Sort(nazwy);
			Assert.Equal(new[] { "J11S-08=Sala 08 J11", "J11S-09=Pokój J11S-09", "J11S-10=Sala 10 J11", "J11S-11=Sala 11 J11" }, nazwy);
			Assert.True(HasRole(Consts.ROLE_LOKALIZACJA + "J11S-10"), "per-location role");
		}

		[Fact]
		public void BranchesSavedWithPrefixesCreateTheirRolesCountTheirAssetsAndDropTheRolesOnDelete()
		{
			ProgramStart.Run(p => { foreach (Filia f in p.GetWhere<Filia>("FIL_Nazwa LIKE @P0", "J11 Filia%")) { foreach (SrodekTrwaly s in p.GetBy<SrodekTrwaly>("Filia", f)) p.Delete(s); p.Delete(f); } });
			// inserted the way the branch import and a backup restore write it
			ProgramStart.Run(p => { Filia f = p.New<Filia>(); f.Nazwa = "J11 Filia importowana"; p.Insert(f); });
			Assert.True(HasRole(Consts.ROLE_FILIA + "J11 Filia importowana"), "imported");
			InwentaryzacjaSidebar.PokazFilie(null);
			var b = Shown<FiliaBrowser>();
			Answer<FiliaForm>(f => { Field<TextBox>(f, "txtNazwa").Text = "J11 Filia"; Field<TextBox>(f, "txtLok").Text = "J11L/"; });
			Assert.True(b.RunInsert<FiliaForm>(), Seen());
			Assert.True(HasRole(Consts.ROLE_FILIA + "J11 Filia"), "role");
			Assert.True(HasRole(Consts.ROLE_FILIA_PODGLAD + "J11 Filia"), "role");

			ProgramStart.Run(p => { var s = Asset(p, "J11-D3", null); s.Filia = p.GetFirstBy<Filia>("Nazwa", "J11 Filia"); s.Wartosc = 250m; p.Update(s); });
			b.Reload();
			Filia filia = new List<Filia>(b.Records).Find(f => f.Nazwa == "J11 Filia");
			Assert.Equal("J11L/", filia.PrefiksLok);
			Assert.Equal(1, filia.IloscSrodkow);
			Assert.Equal(250m, filia.WartoscSrodkow);

			ProgramStart.Run(p => p.Delete(p.GetFirstBy<SrodekTrwaly>("Kod", "J11-D3")));
			Select(b, f => f.Nazwa == "J11 Filia");
			Answer<Form>(f => { }, DialogResult.Yes);
			Assert.True(b.RunDelete(), Seen());
			Assert.False(HasRole(Consts.ROLE_FILIA + "J11 Filia"));
			Assert.False(HasRole(Consts.ROLE_FILIA_PODGLAD + "J11 Filia"));
			Assert.Empty(Unexpected);
		}

		[Fact]
		public void OwnAssetKindInsertedThroughItsFormAndDeletedDetachesItsAssets()
		{
			ProgramStart.Run(p => { foreach (RodzajWlasny r in p.GetBy<RodzajWlasny>("Nazwa", "J11 Rodzaj")) p.Delete(r); });
			InwentaryzacjaSidebar.PokazRodzajeWlasne(null);
			var b = Shown<AutoBrowser<RodzajWlasny>>();
			Func<Form, string, Control> pole = (f, nazwa) => ((AutoLayout<RodzajWlasny>)Field<TabControl>(f, "tabs").TabPages[0].Controls[0]).FindControl(nazwa);
			Answer<AutoRecEdit<RodzajWlasny>>(f => pole(f, "Nazwa").Text = "J11 Rodzaj");
			Assert.True(Action(b, "BrowserInsert`2").Run(), Seen());
			Select(b, r => r.Nazwa == "J11 Rodzaj");
			Answer<AutoRecEdit<RodzajWlasny>>(f => pole(f, "Prefiks").Text = "J11R");
			Assert.True(Action(b, "BrowserModify`2").Run(), Seen());
			ProgramStart.Run(p => { var s = Asset(p, "J11-D4", null); s.RodzajWlasny = p.GetFirstBy<RodzajWlasny>("Nazwa", "J11 Rodzaj"); p.Update(s); });
			Assert.Equal("J11R", ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("Kod", "J11-D4").RodzajWlasny.Prefiks));
			b.Reload();
			Select(b, r => r.Nazwa == "J11 Rodzaj");
			Answer<Form>(f => { }, DialogResult.Yes);
			Assert.True(b.RunDelete(), Seen());
			Assert.Null(ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("Kod", "J11-D4").RodzajWlasny));
			Assert.Empty(Unexpected);
		}

	
		static Osoba Person(IPersistence p, string kod)
		{
			Osoba o = p.GetFirstBy<Osoba>("Kod", kod);
			if (o != null) return o;
			o = p.New<Osoba>();
			o.Kod = kod; o.Imie = "Jan"; o.Nazwisko = "Test"; o.CzyDostepneWypozyczenia = true;
			p.Insert(o);
			return o;
		}

		static void Scan(Control screen, string kod)
		{
			Field<TextBox>(screen, "txtKod").Text = kod;
			Call(screen, "txtKod_KeyPress", null, new KeyPressEventArgs('\r'));
		}

		[Fact]
		public void LendByScanningThenReturnRestoresTheAsset()
		{
			ProgramStart.Run(p => { Asset(p, "J11-I2", null); Person(p, "J11-OS"); Location(p, "J11-WYP"); });
			InwentaryzacjaSidebar.Wypozyczenie();
			var lend = (Wypozyczenie)Services.Get<IGUI>().Content;
			Assert.Equal(DateTime.Today.AddDays(14), Field<NullableDateTimePicker>(lend, "ndtpDataZwrotu").DateTime);
			Scan(lend, "J11-I2");
			Scan(lend, "J11-OS");
			Scan(lend, "J11-WYP");
			Call(lend, "btnDalej_Click", null, EventArgs.Empty);

			SrodekTrwaly s = ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("Kod", "J11-I2"));
			Assert.Equal(STStan.Przekazany, s.Stan);
			Assert.Equal(ProgramStart.Read(p => p.GetFirstBy<Osoba>("Kod", "J11-OS").ID), s.Osoba.ID);
			Assert.Equal(ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Symbol", "J11-WYP").ID), s.Lokalizacja.ID);
			Assert.Equal(DateTime.Today.AddDays(14), s.TerminWypozyczenia);
			Assert.Equal(1, s.IloscWypozyczona);
			var list = (SrodekTrwalyBrowser)Services.Get<IGUI>().Content;
			Assert.True(list.PokazWypozyczone);
			Assert.Contains("J11-I2", Codes(list.GetData(null)));
			// its one piece is out: scanned for another loan, it is refused
			InwentaryzacjaSidebar.Wypozyczenie();
			var again = (Wypozyczenie)Services.Get<IGUI>().Content;
			Assert.IsType<ApplicationWarning>(Assert.Throws<TargetInvocationException>(() => Scan(again, "J11-I2")).InnerException);

			InwentaryzacjaSidebar.Zwrot();
			var zwrot = (Zwrot)Services.Get<IGUI>().Content;
			Scan(zwrot, "J11-I2");
			Call(zwrot, "btnZwrot_Click", null, EventArgs.Empty);
			s = ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("Kod", "J11-I2"));
			Assert.Equal(STStan.Aktywny, s.Stan);
			Assert.True(s.Osoba == null || s.Osoba.ID == 0); // a CaptionID lookup reads a NULL column as an empty caption
			Assert.Null(s.TerminWypozyczenia);
			Assert.Equal(0, s.IloscWypozyczona);
			Assert.DoesNotContain("J11-I2", Codes(((SrodekTrwalyBrowser)Services.Get<IGUI>().Content).GetData(null)));
			string[] opisy = ProgramStart.Read(p => Array.ConvertAll(p.GetBy<SrodekTrwalyZmiana>("SrodekTrwaly", s), z => z.Opis));
			Assert.Contains("Wypożyczenie", opisy);
			Assert.Contains("Zwrot", opisy);
		}

		[Fact]
		public void ApprovalLevelMakesItsRoleHistoryListsTheApprovalAndAMoveWithdrawsIt()
		{
			ProgramStart.Run(p => { foreach (Akceptacja a in p.GetBy<Akceptacja>("Nazwa", "J11 Księgowość")) p.Delete(a); });
			InwentaryzacjaSidebar.Akceptacje();
			var levels = Shown<AkceptacjaBrowser>();
			Answer<AkceptacjaForm>(f => Field<TextBox>(f, "txtNazwa").Text = "J11 Księgowość");
			Assert.True(Action(levels, "BrowserInsert`2").Run(), Seen());
			Assert.True(HasRole(Consts.ROLE_AKCEPTACJA + "J11 Księgowość"));

			ProgramStart.Run(p =>
			{
				SrodekTrwaly s = Asset(p, "J11-J1", null);
				var x = p.New<AkceptacjaSrodka>();
				x.SrodekTrwaly = s; x.Akceptacja = p.GetFirstBy<Akceptacja>("Nazwa", "J11 Księgowość"); x.Czas = DateTime.Now; x.Uwagi = "ok";
				p.Insert(x);
				s.ZapiszZmiane(p, "Wprowadzono akceptację (ok)", "", "J11 Księgowość");
			});
			InwentaryzacjaSidebar.Audyt();
			var history = Shown<SrodekTrwalyZmianaBrowser>();
			Assert.Contains(history.Records, z => z.SrodekTrwaly_Kod == "J11-J1" && z.Opis == "Wprowadzono akceptację (ok)");

			TestGUI.ConfirmAnswer = false; // "set the approval automatically?" no: withdrawn
			ProgramStart.Run(p => { bool? cicha = null; p.GetFirstBy<SrodekTrwaly>("Kod", "J11-J1").CofnijAkceptacje(p, ref cicha); });
			SrodekTrwaly st = ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("Kod", "J11-J1"));
			Assert.Empty(ProgramStart.Read(p => p.GetBy<AkceptacjaSrodka>("SrodekTrwaly", st)));
			Assert.Contains("Wycofano akceptację", ProgramStart.Read(p => Array.ConvertAll(p.GetBy<SrodekTrwalyZmiana>("SrodekTrwaly", st), z => z.Opis)));

			ProgramStart.Run(p => p.Delete(p.GetFirstBy<Akceptacja>("Nazwa", "J11 Księgowość")));
			Assert.False(HasRole(Consts.ROLE_AKCEPTACJA + "J11 Księgowość"));
		}

		/// <summary>A user of those roles logged in for the body, then logged out and removed.</summary>
		static void As(string name, string[] roles, Action body)
		{
			IAuthentication auth = Services.Get<IAuthentication>();
			IRole[] r = Array.ConvertAll(roles, n => { auth.RequireRole(n); return auth.GetRole(n); });
			auth.AddUser(name, "haslo", r);
			try { auth.Login(name, "haslo"); body(); }
			finally { auth.Logout(); auth.RemoveUser(auth.GetUser(name)); }
		}

		static IItem Item(string name)
		{
			foreach (IGroup g in new InwentaryzacjaSidebar().Get.Groups)
				foreach (IItem i in g.Items)
					if (i.Name == name) return i;
			throw new ArgumentException(name);
		}

		/// <summary>Mono's file dialog form: the file chosen and accepted as its OK button does, then the next answer.</summary>
		static bool Pick(Form f, string file, Action next)
		{
			var d = (FileDialog)Field<CommonDialog>(f, "owner");
			d.FileName = file;
			typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(d, true);
			f.DialogResult = DialogResult.OK;
			if (next != null) next();
			return true;
		}

		[Fact]
		public void PersonsItemDemandsItsRolesAndItsBrowserInsertsEditsAndDeletesAPerson()
		{
			ProgramStart.Run(p => { foreach (Osoba o in p.GetBy<Osoba>("Kod", "J11-D5")) p.Delete(o); });
			As("J11-bez", new[] { Consts.ROLE_UZYTWKOWNIK }, () => Assert.Throws<System.Security.SecurityException>(() => Item("Osoby").PerformClick()));
			As("J11-wyp", new[] { Consts.ROLE_UZYTWKOWNIK, Consts.ROLE_WYPOZYCZENIA }, () => // one of its two marks suffices
			{
				Item("Osoby").PerformClick();
				var b = Shown<OsobaBrowser>();
				Answer<OsobaForm>(f => { Field<TextBox>(f, "txtKod").Text = "J11-D5"; Field<TextBox>(f, "txtImie").Text = "Ewa"; Field<TextBox>(f, "txtNazwisko").Text = "Lis"; });
				Assert.True(b.RunInsert<OsobaForm>(), Seen());
				string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j11-d5.png");
				using (var bmp = new System.Drawing.Bitmap(4, 3)) bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
				Select(b, o => o.Kod == "J11-D5");
				Answer<OsobaForm>(f =>
				{
					Field<TextBox>(f, "txtNazwisko").Text = "Lisowska";
					answer = x => Pick(x, png, null);
					Field<Button>(f, "btnZdjecie").PerformClick();
				});
				Assert.True(b.RunModify<OsobaForm>(), Seen());
				System.Drawing.Image img = null;
				Answer<OsobaForm>(f => img = Field<PictureBox>(f, "pbZdjecie").Image, DialogResult.Cancel);
				Assert.True(b.RunView<OsobaForm>(), Seen());
				Assert.Equal(4, img.Width);
				System.IO.File.Delete(png);
				Assert.Equal("Ewa Lisowska", ProgramStart.Read(p => { Osoba o = p.GetFirstBy<Osoba>("Kod", "J11-D5"); return o.Imie + " " + o.Nazwisko; }));
				Select(b, o => o.Kod == "J11-D5");
				Answer<Form>(f => { }, DialogResult.Yes);
				Assert.True(b.RunDelete(), Seen());
			});
			Assert.Null(ProgramStart.Read(p => p.GetFirstBy<Osoba>("Kod", "J11-D5")));
			Assert.Empty(Unexpected);
		}

		[Fact]
		public void PersonLabelDesignSavedOpenedMadeDefaultAndPrintedForAllPersons()
		{
			ProgramStart.Run(p => Person(p, "J11-D6"));
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j11-d6.label");
			try
			{
				InwentaryzacjaSidebar.PokazEtykietyOsoby(null);
				var d = Shown<LabelDesigner>();
				var dc = Field<Dorvetec.Designer.DesignerControl>(d, "designerControl1");
				Assert.Equal("Nazwisko", dc.Fields["Nazwisko"]);
				dc.Design.Items.Add(new Dorvetec.Designer.PoleTekstowe { Pole = "Nazwisko" });
				answer = f => Pick(f, file, null);
				Field<ToolStripButton>(d, "btnZapiszJako").PerformClick();
				Assert.True(System.IO.File.Exists(file), Seen());

				dc.Design = new Dorvetec.Designer.Design();
				answer = f => Pick(f, file, null);
				Field<ToolStripButton>(d, "btnWczytaj").PerformClick();
				Assert.Single(dc.Design.Items);

				Field<ToolStripButton>(d, "btnDomyslny").PerformClick();
				Assert.True(System.IO.File.Exists(System.IO.Path.Combine(DorvetecEnv.WritableDataDir, "osoba.label")));
				InwentaryzacjaSidebar.PokazEtykietyOsoby(null);
				d = Shown<LabelDesigner>();
				Assert.Single(Field<Dorvetec.Designer.DesignerControl>(d, "designerControl1").Design.Items);

				// "Drukuj" reads every person and offers the print dialog (closed unprinted).
				string shown = null;
				answer = f => { shown = f.GetType().Name; f.DialogResult = DialogResult.Cancel; return true; };
				Field<ToolStripButton>(d, "btnDrukuj").PerformClick();
				Assert.NotNull(shown);
			}
			finally
			{
				System.IO.File.Delete(file);
				System.IO.File.Delete(LabelDesigner.DESIGN_PERSON_PATH);
			}
			Assert.Empty(Unexpected);
		}

		[Fact]
		public void RtfTemplateAddedFromAFileRenamedAndDeletedWithItsContent()
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j11-d7.rtf");
			System.IO.File.WriteAllText(file, @"{\rtf1 J11}");
			Call(ServicesHelper.Create<Konfiguracja>(), "btnSzablony_Click", null, EventArgs.Empty);
			var b = Shown<Inwentaryzacja.UI.Wydruki.SzablonyWydrukowBrowser>();
			answer = f => Pick(f, file, () => Answer<Form>(x => Assert.Equal("j11-d7", Field<TextBox>(x, "txtNazwa").Text)));
			Assert.True(Action(b, "DodajSzablonWydrukuAction").Run(), Seen());
			SzablonWydruku sw = ProgramStart.Read(p => p.GetFirstBy<SzablonWydruku>("Nazwa", "j11-d7"));
			Assert.Equal(System.IO.File.ReadAllBytes(file), ProgramStart.Read(p => p.GetById<Zawartosc>(sw.ZawartoscID).Bajty));
			var pola = new List<string>();
			Answer<Form>(f => { foreach (ListViewItem i in Field<ListView>(f, "lvPola").Items) pola.Add(i.Text); });
			Assert.True(Action(b, "PomocDoWydrukowAction").Run(), Seen());
			Assert.Contains("[Kod]", pola);

			Select(b, s => s.ID == sw.ID);
			Answer<Form>(f => Field<TextBox>(f, "txtNazwa").Text = "J11 Protokół");
			Assert.True(Action(b, "BrowserModify`2").Run(), Seen());
			Assert.Equal("J11 Protokół", ProgramStart.Read(p => p.GetById<SzablonWydruku>(sw.ID).Nazwa));
			Select(b, s => s.ID == sw.ID);
			Answer<Form>(f => { }, DialogResult.Yes);
			Assert.True(Action(b, "BrowserDelete`1").Run(), Seen());
			Assert.Null(ProgramStart.Read(p => p.GetById<Zawartosc>(sw.ZawartoscID)));
			System.IO.File.Delete(file);
			Assert.Empty(Unexpected);
		}

		static Akceptacja Level(IPersistence p, string nazwa)
		{
			Akceptacja a = p.GetFirstBy<Akceptacja>("Nazwa", nazwa);
			if (a == null) { a = p.New<Akceptacja>(); a.Nazwa = nazwa; p.Insert(a); }
			return a;
		}

		static SrodekTrwaly Unapproved(IPersistence p, string kod)
		{
			SrodekTrwaly s = Asset(p, kod, null);
			foreach (AkceptacjaSrodka a in p.GetBy<AkceptacjaSrodka>("SrodekTrwaly", s)) p.Delete(a);
			return s;
		}

		static string[] Approvals(string kod)
		{
			return ProgramStart.Read(p => Array.ConvertAll(p.GetBy<AkceptacjaSrodka>("SrodekTrwaly", p.GetFirstBy<SrodekTrwaly>("Kod", kod)), a => p.GetById<Akceptacja>(a.Akceptacja.ID).Nazwa + "=" + a.Uwagi));
		}

		static readonly string[] Approver = { Consts.ROLE_UZYTWKOWNIK, Consts.ROLE_AKCEPTACJA + "J11 Dział" };

		[Fact]
		public void HistoryOpensTheAssetReadOnlyAndApprovesItForTheUsersLevelsOnly()
		{
			ProgramStart.Run(p => { Level(p, "J11 Dział"); Level(p, "J11 Zarząd"); Unapproved(p, "J11-J3").ZapiszZmiane(p, "J11 zmiana", "", ""); });
			As("J11-akc", Approver, () =>
			{
				InwentaryzacjaSidebar.Audyt();
				var history = Shown<SrodekTrwalyZmianaBrowser>();
				Select(history, z => z.SrodekTrwaly_Kod == "J11-J3" && z.Opis == "J11 zmiana");
				TextBox kod = null;
				Answer<SrodekTrwalyForm>(f => kod = Field<TextBox>(f, "txtKod"), DialogResult.Cancel);
				Assert.True(Action(history, "PokazSrodekAction").Run(), Seen());
				Assert.Equal("J11-J3", kod.Text);
				Assert.True(kod.ReadOnly);

				Answer<AkceptacjaSrodkaForm>(f => Field<TextBox>(f, "txtUwagi").Text = "J11 ok");
				Assert.True(Action(history, "ZaakceptujNaZmianachAction").Run(), Seen());
			});
			Assert.Equal(new[] { "J11 Dział=J11 ok" }, Approvals("J11-J3"));
			Assert.Contains("Wprowadzono akceptację (J11 ok)", ProgramStart.Read(p => Array.ConvertAll(p.GetBy<SrodekTrwalyZmiana>("SrodekTrwaly", p.GetFirstBy<SrodekTrwaly>("Kod", "J11-J3")), z => z.Opis)));
			Assert.Empty(Unexpected);
		}

		[Fact]
		public void ApprovalsOfAnAssetLetOnlyTheirLevelsApproverEditTheRemark()
		{
			SrodekTrwaly s = null;
			ProgramStart.Run(p =>
			{
				s = Unapproved(p, "J11-J5");
				foreach (string l in new[] { "J11 Dział", "J11 Zarząd" })
				{
					var a = p.New<AkceptacjaSrodka>();
					a.SrodekTrwaly = s; a.Akceptacja = Level(p, l); a.Czas = DateTime.Now; a.Uwagi = "pierwsza";
					p.Insert(a);
				}
			});
			As("J11-akc", Approver, () =>
			{
				var b = Shown(new Inwentaryzacja.UI.Audyt.AkceptacjaSrodkaBrowser { ParentRecord = s });
				Select(b, a => a.Akceptacja.Nazwa == "J11 Dział");
				Answer<AkceptacjaSrodkaForm>(f => Field<TextBox>(f, "txtUwagi").Text = "J11 poprawiona");
				Assert.True(Action(b, "BrowserModify`2").Run(), Seen());
				Select(b, a => a.Akceptacja.Nazwa == "J11 Zarząd");
				string warning = null;
				answer = f => { warning = Field<string>(f, "msgbox_text"); f.DialogResult = DialogResult.OK; return true; };
				Assert.False(Action(b, "BrowserModify`2").Run());
				Assert.Equal("Nie masz uprawnień do zmiany akceptacji.", warning);
			});
			string[] stan = Approvals("J11-J5");
			Array.Sort(stan);
			Assert.Equal(new[] { "J11 Dział=J11 poprawiona", "J11 Zarząd=pierwsza" }, stan);
			Assert.Empty(Unexpected);
		}
	}
}
