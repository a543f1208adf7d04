using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dorvetec;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Inwentaryzacja.UI.Kolektor;
using Inwentaryzacja.UI.Koniec;
using Inwentaryzacja.UI.Poczatek;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>
	/// A stocktake started on two of three locations, readings from the collector file and the
	/// manual grid reviewed and saved, finished with each reconciliation rule and unscanned option, and the
	/// differences list and stocktake sheet laid out by the print engine. Screens are driven as the sidebar opens them.
	/// </summary>
	public class StocktakeTests
	{
		public StocktakeTests()
		{
			ProgramStart.Start();
			TestGUI.ConfirmAnswer = false;
			ProgramStart.Run(p =>
			{
				foreach (string s in new[] { "J12-L1", "J12-L2", "J12-L3" })
					if (p.GetFirstBy<Lokalizacja>("Symbol", s) == null)
					{
						Lokalizacja l = p.New<Lokalizacja>();
						l.Symbol = s;
						l.Nazwa = "Pokój " + s;
						p.Insert(l);
					}
				foreach (SrodekTrwaly s in p.GetWhere<SrodekTrwaly>("ST_Kod LIKE @P0", "J12-%"))
					p.Delete(s);
				Asset(p, "J12-A", "J12-L1", 2);
				Asset(p, "J12-B", "J12-L2", 3);
				Asset(p, "J12-C", "J12-L3", 1);
				Asset(p, "J12-D", "J12-L1", 1);
				Asset(p, "J12-E", "J12-L1", 20);
			});
		}

		static void Asset(IPersistence p, string kod, string lok, int ilosc)
		{
			SrodekTrwaly s = p.New<SrodekTrwaly>();
			s.Kod = kod;
			s.Nazwa = "Środek " + kod;
			s.Ilosc = ilosc;
			s.Wartosc = 100m;
			s.IloscFaktyczna = 5;
			s.Odczyt1 = 4;
			s.Stan = STStan.Aktywny;
			s.Lokalizacja = p.GetFirstBy<Lokalizacja>("Symbol", lok);
			p.Insert(s);
		}

		static SrodekTrwaly Get(string kod)
		{
			return ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("Kod", kod));
		}

		static void Set(string kod, STStan stan, int? iloscFaktyczna, params int?[] odczyty)
		{
			ProgramStart.Run(p =>
			{
				SrodekTrwaly s = p.GetFirstBy<SrodekTrwaly>("Kod", kod);
				s.Stan = stan;
				s.IloscFaktyczna = iloscFaktyczna;
				s.Odczyt1 = odczyty.Length > 0 ? odczyty[0] : null;
				s.Odczyt2 = odczyty.Length > 1 ? odczyty[1] : null;
				s.Odczyt3 = odczyty.Length > 2 ? odczyty[2] : null;
				p.Update(s);
			});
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

		static T Content<T>() where T : Control
		{
			DateTime until = DateTime.Now.AddSeconds(20);
			while (!(Services.Get<IGUI>().Content is T) && DateTime.Now < until)
				Application.DoEvents();
			return Assert.IsType<T>(Services.Get<IGUI>().Content);
		}

		[Fact]
		public void StartOnTwoLocationsCopiesActualToQuantityClearsReadingsAndMarksThemToBeStocktaken()
		{
			InwentaryzacjaSidebar.PokazRozpocznijInwentaryzacje(null);
			PanelPoczatek start = Content<PanelPoczatek>();
			Form host = new Form();
			host.Controls.Add(start);
			host.Show(); // loads the locations
			CheckedListBox lok = Field<CheckedListBox>(start, "clbLokalizacje");
			for (int i = 0; i < lok.Items.Count; i++)
				lok.SetItemChecked(i, ((Lokalizacja)lok.Items[i]).Symbol == "J12-L1" || ((Lokalizacja)lok.Items[i]).Symbol == "J12-L2");
			Field<CheckBox>(start, "chkCopyAmounts").Checked = true;
			Call(start, "btnDalej_Click", null, EventArgs.Empty);

			foreach (string kod in new[] { "J12-A", "J12-B", "J12-D" })
			{
				SrodekTrwaly s = Get(kod);
				Assert.Equal(new object[] { 5, null, null, STStan.Inwentaryzowany }, new object[] { s.Ilosc, s.Odczyt1, s.IloscFaktyczna, s.Stan });
			}
			SrodekTrwaly c = Get("J12-C");
			Assert.Equal(new object[] { 1, 4, 5, STStan.Aktywny }, new object[] { c.Ilosc, c.Odczyt1, c.IloscFaktyczna, c.Stan });
			Assert.IsAssignableFrom<SrodekTrwalyBrowser>(Services.Get<IGUI>().Content);
		}

		/// <summary>Connection screen from the sidebar with a source, reading number and mode chosen, then Next.</summary>
		static PanelPolaczenie Polaczenie(int zrodlo, int odczyt, bool dodaj)
		{
			InwentaryzacjaSidebar.UzupelnijKolektor(null);
			PanelPolaczenie pol = Content<PanelPolaczenie>();
			Field<ComboBox>(pol, "cbZrodlo").SelectedIndex = zrodlo;
			Field<NumericUpDown>(pol, "valOdczyt").Value = odczyt;
			Field<ComboBox>(pol, "cbIlosci").SelectedIndex = dodaj ? 1 : 0;
			return pol;
		}

		/// <summary>The transfer screen gets its window handle, as in the shown main window, so the collector can Invoke it.</summary>
		static void Handle()
		{
			Assert.NotEqual(IntPtr.Zero, Services.Get<IGUI>().Content.Handle);
		}

		[Fact]
		public void FileSourceReadingOneReviewedAndSavedWithANewAssetAndHistory()
		{
			Set("J12-A", STStan.Inwentaryzowany, null);
			string plik = Path.Combine(Path.GetTempPath(), "j12-kolektor.txt");
			File.Delete(plik);
			PanelPolaczenie pol = Polaczenie(0, 1, false);
			TextBox dataFile = null;
			foreach (Control c in Field<FlowLayoutPanel>(pol, "flpContent").Controls[2].Controls)
				if (c is TextBox) { dataFile = (TextBox)c; break; }
			dataFile.Text = plik;
			Call(pol, "btnDalej_Click", null, EventArgs.Empty);
			Handle();
			File.WriteAllLines(plik, new[] { "J12-L2", "J12-A;2", "J12-A\t1", "J12-NEW;3" }); // the collector program's file, awaited by the source
			Assert.Equal(0, Services.Get<IParameters<InwentaryzacjaParams>>().Get.ZrodloDanychInwentaryzacji);

			PanelDane dane = Content<PanelDane>();
			var items = new List<object>();
			foreach (object i in Field<System.Collections.IEnumerable>(dane, "items")) items.Add(i);
			Func<string, object> item = kod => items.Find(i => (string)i.GetType().GetProperty("Kod").GetValue(i, null) == kod);
			Func<object, string, object> prop = (i, n) => i.GetType().GetProperty(n).GetValue(i, null);
			Assert.Equal(3, prop(item("J12-A"), "Ilosc"));
			Assert.Equal(-1L, prop(item("J12-NEW"), "ID"));
			Assert.Null(prop(item("J12-B"), "Ilosc")); // unscanned active assets are listed too
			item("J12-NEW").GetType().GetProperty("Nazwa").SetValue(item("J12-NEW"), "Nowy J12", null);
			Assert.True(File.Exists(plik + ".bak"));
			Assert.NotEmpty(Directory.GetFiles(DorvetecEnv.WritableDataDir + "Dane z kolektora"));

			DateTime przed = DateTime.Now.AddSeconds(-1);
			Call(dane, "btnDalej_Click", null, EventArgs.Empty);
			SrodekTrwaly a = Get("J12-A"), nowy = Get("J12-NEW");
			long l2 = ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Symbol", "J12-L2").ID);
			Assert.Equal(new object[] { 3, l2 }, new object[] { a.Odczyt1, a.Lokalizacja.ID });
			Assert.Equal(new object[] { "Nowy J12", 3, l2 }, new object[] { nowy.Nazwa, nowy.Odczyt1, nowy.Lokalizacja.ID });
			Assert.Equal(4, Get("J12-B").Odczyt1); // unscanned: its stored reading stays
			Assert.NotEmpty(ProgramStart.Read(p => p.GetWhere<SrodekTrwalyZmiana>("STZ_Opis = @P0 AND STZ_Czas >= @P1", "Odbieranie danych z kolektora", przed)));
		}

		/// <summary>
		/// The CipherLAB source against the cradle stand-in on a socat pty pair (the test host runs with
		/// stubs' ptyshim.so preloaded, as the README's test command does); its first line has a bad checksum.
		/// </summary>
		[Fact]
		public void CipherLabReadingsArriveAfterABadChecksumIsAnsweredWithNak()
		{
			Set("J12-A", STStan.Inwentaryzowany, null);
			string dir = Path.Combine(Path.GetTempPath(), "j12-cpt" + ProgramStart.RpcPort), plik = Path.Combine(dir, "odczyty.txt");
			Directory.CreateDirectory(dir);
			File.WriteAllLines(plik, new[] { "J12-A;2", "J12-B;5" });
			string exe = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../../stubs/CipherLabCradle/bin/Debug/net20/CipherLabCradle.exe");
			using (Process socat = Process.Start("socat", "pty,rawer,link=" + dir + "/app pty,rawer,link=" + dir + "/dev"))
			{
				for (int i = 0; i < 100 && !File.Exists(dir + "/dev"); i++) System.Threading.Thread.Sleep(50);
				Process cradle = Process.Start(new ProcessStartInfo("mono", exe + " " + dir + "/dev " + plik + " --bad-checksum-once") { UseShellExecute = false, RedirectStandardOutput = true });
				try
				{
					PanelPolaczenie pol = Polaczenie(3, 1, false);
					Field<FlowLayoutPanel>(pol, "flpContent").Controls[2].Controls.Find("cbPort", true)[0].Text = dir + "/app";
					Call(pol, "btnDalej_Click", null, EventArgs.Empty);
					Handle();
					var ilosci = new Dictionary<string, object>();
					foreach (object i in Field<System.Collections.IEnumerable>(Content<PanelDane>(), "items"))
						ilosci[(string)i.GetType().GetProperty("Kod").GetValue(i, null)] = i.GetType().GetProperty("Ilosc").GetValue(i, null);
					Assert.Equal(new object[] { 2, 5 }, new[] { ilosci["J12-A"], ilosci["J12-B"] });
				}
				finally
				{
					cradle.Kill();
					socat.Kill();
				}
				Assert.Contains("line 0: NAK", cradle.StandardOutput.ReadToEnd());
			}
		}

		[Fact]
		public void ManualGridReadingTwoAddsToTheStoredReading()
		{
			Set("J12-B", STStan.Inwentaryzowany, null, null, 2);
			Call(Polaczenie(1, 2, true), "btnDalej_Click", null, EventArgs.Empty);
			Handle();
			Form okno = null;
			foreach (Form f in Application.OpenForms)
				if (f.GetType().Name == "ManualWindow") okno = f;
			Field<TextBox>(okno, "txtKod").Text = "J12-B";
			Field<NumericUpDown>(okno, "numIlosc").Value = 4;
			Call(okno, "txtKod_KeyDown", null, new KeyEventArgs(Keys.Enter));
			Call(okno, "btnZakoncz_Click", null, EventArgs.Empty);

			Call(Content<PanelDane>(), "btnDalej_Click", null, EventArgs.Empty);
			Assert.Equal(6, Get("J12-B").Odczyt2);
		}

		/// <summary>PanelKoniec from the sidebar with the reconciliation rule and the unscanned option chosen, then Next.</summary>
		static void Koniec(int niezgodnosci, int nieprzeskanowane)
		{
			InwentaryzacjaSidebar.PokazZakonczInwentaryzacje(null);
			PanelKoniec koniec = Content<PanelKoniec>();
			Field<ComboBox>(koniec, "cbNiezgodnosci").SelectedIndex = niezgodnosci;
			Field<ComboBox>(koniec, "cbNieprzeskanowane").SelectedIndex = nieprzeskanowane;
			Call(koniec, "btnDalej_Click", null, EventArgs.Empty);
		}

		[Theory]
		[InlineData(0, 6)] // last
		[InlineData(1, 4)] // most frequent
		[InlineData(2, 14)] // sum
		public void FinishReconcilesReadingsOneToThree(int regula, int ilosc)
		{
			Set("J12-E", STStan.Inwentaryzowany, null, 4, 4, 6);
			Koniec(regula, 1);
			SrodekTrwaly a = Get("J12-E");
			Assert.Equal(new object[] { ilosc, STStan.Zinwentaryzowany }, new object[] { a.IloscFaktyczna, a.Stan });
		}

		[Theory]
		[InlineData(0, 0, STStan.Zlikwidowany)] // liquidate
		[InlineData(1, null, STStan.Zinwentaryzowany)] // leave
		[InlineData(2, 0, STStan.Zinwentaryzowany)] // zero
		public void FinishTreatsUnscannedAssetsAsChosen(int opcja, int? ilosc, STStan stan)
		{
			Set("J12-D", STStan.Inwentaryzowany, null);
			Set("J12-C", STStan.Aktywny, 5, 4);
			Koniec(0, opcja);
			SrodekTrwaly d = Get("J12-D"), c = Get("J12-C");
			Assert.Equal(new object[] { ilosc, stan }, new object[] { d.IloscFaktyczna, d.Stan });
			Assert.Equal(new object[] { 5, STStan.Aktywny }, new object[] { c.IloscFaktyczna, c.Stan }); // not in the stocktake
		}

		static string Preview<T>() where T : IPrintPage
		{
			string plik = Path.Combine(Path.GetTempPath(), "j12-" + typeof(T).Name + ".html");
			using (var print = Services.Get<IPrint>())
			using (var ins = print.Prepare<T>())
				ins.ExportHTML(plik);
			return File.ReadAllText(plik);
		}

		[Fact]
		public void DifferencesListAndStocktakeSheetShowTheCountedAssets()
		{
			Set("J12-A", STStan.Zinwentaryzowany, 1, 1); // Ilosc 2: a difference
			Set("J12-B", STStan.Zinwentaryzowany, 3, 3); // counted as recorded
			Set("J12-D", STStan.Zinwentaryzowany, 0); // counted none: a difference, not on the sheet
			string roznice = Preview<Inwentaryzacja.Prints.Roznice>();
			Assert.Contains("J12-A", roznice);
			Assert.Contains("J12-D", roznice);
			Assert.DoesNotContain("J12-B", roznice);
			string arkusz = Preview<Inwentaryzacja.Prints.ZNatury>();
			Assert.Contains("J12-A", arkusz);
			Assert.Contains("J12-B", arkusz);
			Assert.DoesNotContain("J12-D", arkusz);
		}
	}
}
