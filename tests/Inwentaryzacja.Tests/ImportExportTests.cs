using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI.Importer;
using Xunit;

namespace Inwentaryzacja.Tests
{
	class ModulyKopiiAutomatycznej : Modules
	{
		public override bool AutoBackup { get { return true; } }
	}

	class ModulyNapraw : Modules
	{
		public override bool Naprawy { get { return true; } }
	}

	/// <summary>
	/// The program's licence service answering as a demo; set here, not by a key.
	/// </summary>
	class DemoLicense : Dorvetec.License.License, ILicense
	{
		public new bool Demo { get { return true; } }
	}

	/// <summary>
	/// Import and export wizards and the daily backup, driven through their panels' own
	/// handlers, on rows with codes J13-*.
	/// </summary>
	public class ImportExportTests
	{
		const string Magazyn = "J13 Magazyn";
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "j13-" + Guid.NewGuid().ToString("N"));

		public ImportExportTests()
		{
			ProgramStart.Start();
			Directory.CreateDirectory(Dir);
			TestGUI.Messages.Clear();
			ProgramStart.Run(p =>
			{
				if (p.GetFirstBy<Lokalizacja>("Nazwa", Magazyn) == null)
				{
					Lokalizacja l = p.New<Lokalizacja>();
					l.Nazwa = Magazyn;
					l.Symbol = "J13M";
					p.Insert(l);
				}
			});
		}

		internal static object Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (f != null)
					return f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		internal static void Check(object panel, string box, bool value) { ((CheckBox)Field(panel, box)).Checked = value; }

		static void Call(object o, string method, params object[] args)
		{
			o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		internal static void Click(object panel) { Call(panel, "btnDalej_Click", null, EventArgs.Empty); }

		internal static void Wait(object panel, string worker)
		{
			var bw = (System.ComponentModel.BackgroundWorker)Field(panel, worker);
			DateTime end = DateTime.Now.AddSeconds(60);
			while (bw.IsBusy && DateTime.Now < end)
				Application.DoEvents();
			Application.DoEvents();
		}

		/// <summary>The wizard screen now shown in the main window (unwrapped from a titled panel).</summary>
		internal static T Shown<T>() where T : Control
		{
			Control c = Services.Get<IGUI>().Content;
			while (c != null && !(c is T))
				c = c.Controls.Count > 0 ? c.Controls[c.Controls.Count - 1] : null;
			Assert.IsType<T>(c);
			return (T)c;
		}

		static object Sql(string q) => ProgramStart.Read(p => p.DB.ExecuteQueryFirst(q)[0]);

		internal static object LokalizacjaOf(string kod) => Sql("SELECT coalesce(lok_nazwa, '-') FROM srodektrwaly LEFT JOIN lokalizacja ON lok_id = st_lokalizacja WHERE st_kod = '" + kod + "'");

		static SrodekTrwaly Asset(string kod) => ProgramStart.Read(p => p.GetFirstBy<SrodekTrwaly>("ST_Kod", kod));

		static void AddAsset(string kod, string nazwa, int ilosc, int? fakt, STStan stan = STStan.Aktywny)
		{
			ProgramStart.Run(p =>
			{
				SrodekTrwaly st = p.New<SrodekTrwaly>();
				st.Kod = kod;
				st.Nazwa = nazwa;
				st.Ilosc = ilosc;
				st.IloscFaktyczna = fakt;
				st.Stan = stan;
				st.Lokalizacja = p.GetFirstBy<Lokalizacja>("Nazwa", Magazyn);
				p.Insert(st);
			});
		}

		static Zapis Import(Action<Zapis> options, params string[] rows)
		{
			DataTable t = new DataTable();
			foreach (string c in new[] { "Kod", "Nazwa", "Ilosc", "Fakt", "Lok" })
				t.Columns.Add(c);
			foreach (string r in rows)
				t.Rows.Add(r.Split('|'));
			Zapis z = new Zapis { Table = t, Kod = "Kod", Nazwa = "Nazwa", Ilosc = "Ilosc", IloscFakt = "Fakt", Lokalizacja = "Lok" };
			options(z);
			z.Zapisz();
			return z;
		}

		[Fact]
		public void SourceAndTypeChoicesOpenTheirWizards()
		{
			var zrodlo = new PanelZrodlo();
			((RadioButton)Field(zrodlo, "rbBackup")).Checked = true;
			Click(zrodlo);
			Shown<PanelZrodloNatywny>();
			((RadioButton)Field(zrodlo, "rbCSV")).Checked = true;
			Click(zrodlo);
			Shown<PanelZrodloCSV>();

			var typ = (WizardScreen)Activator.CreateInstance(typeof(UI.Eksporter.PanelCSV).Assembly.GetType("Inwentaryzacja.UI.Eksporter.PanelTyp"), true);
			((RadioButton)Field(typ, "rbTerminal")).Checked = true;
			Click(typ);
			Shown<UI.Eksporter.PanelTerminal>();
		}

		[Theory]
		[InlineData("CP1250", 1250, "J13-C1")]
		[InlineData("UTF-8", 65001, "J13-U1")]
		public void CsvFileWithPolishLettersImportsThroughPreviewAndMapping(string kodowanie, int codepage, string kod)
		{
			string plik = Path.Combine(Dir, kod + ".csv");
			File.WriteAllText(plik, "Kod;Nazwa;Ilość;Lokalizacja\r\n" + kod + ";\"Krzesło; żółte \"\"ŁÓDŹ\"\"\";2;Gabinet źdźbła\r\n", Encoding.GetEncoding(codepage));
			var csv = new PanelZrodloCSV();
			((FileChooser)Field(csv, "fileChooser1")).FileName = plik;
			Check(csv, "chkSrednik", true);
			Check(csv, "chkCudzyslow", true);
			Check(csv, "chkNaglowek", true);
			((TextBox)Field(csv, "txtNaglowek")).Text = "1";
			((ComboBox)Field(csv, "cbKodowanie")).SelectedItem = kodowanie;
			Click(csv);
			Wait(csv, "bgOdczyt");

			PanelPodglad podglad = Shown<PanelPodglad>();
			DataTable t = (DataTable)Field(podglad, "tabela");
			Assert.Equal(1, t.Rows.Count);
			podglad.ColKod = t.Columns[0].ColumnName;
			podglad.ColNazwa = t.Columns[1].ColumnName;
			podglad.ColIlosc = t.Columns[2].ColumnName;
			podglad.ColLokalizacja = t.Columns[3].ColumnName;
			Check(podglad, "chkUzupelnij", true);
			Click(podglad);

			SrodekTrwaly st = Asset(kod);
			Assert.Equal("Krzesło; żółte \"ŁÓDŹ\"", st.Nazwa);
			Assert.Equal(2, st.Ilosc);
			Assert.Equal("Gabinet źdźbła", LokalizacjaOf(kod));
		}

		[Fact]
		public void ZapisOptionsOnAnExistingCode()
		{
			AddAsset("J13-Z1", "Stara", 3, null);
			AddAsset("J13-Z2", "Stara", 3, null);
			AddAsset("J13-Z3", "Stara", 3, null);
			AddAsset("J13-Z4", "Stara", 3, null);

			Zapis z = Import(o => o.IgnorujIstniejace = true, "J13-Z1|Nowa|2|1|" + Magazyn);
			Assert.Equal(new[] { 0, 0, 1 }, new[] { z.Dodane, z.Zmienione, z.Pominiete });
			Assert.Equal("Stara", Asset("J13-Z1").Nazwa);

			z = Import(o => o.AktualizujIstniejace = true, "J13-Z2|Nowa|2|1|" + Magazyn);
			Assert.Equal(new[] { 0, 1, 0 }, new[] { z.Dodane, z.Zmienione, z.Pominiete });
			Assert.Equal("Nowa", Asset("J13-Z2").Nazwa);
			Assert.Equal(2, Asset("J13-Z2").Ilosc);

			z = Import(o => o.DodajIlosci = true, "J13-Z3|Nowa|2|1|" + Magazyn);
			Assert.Equal(1, z.Zmienione);
			SrodekTrwaly st = Asset("J13-Z3");
			Assert.Equal(new object[] { "Stara", 5, 1 }, new object[] { st.Nazwa, st.Ilosc, st.IloscFaktyczna });

			z = Import(o => { }, "J13-Z4|Nowa|2|1|" + Magazyn);
			Assert.Equal(1, z.Dodane);
			Assert.Equal(2, ProgramStart.Read(p => p.GetBy<SrodekTrwaly>("ST_Kod", "J13-Z4").Length));
			Assert.Contains("Import danych", (string)Sql("SELECT string_agg(stz_opis, ',') FROM srodektrwalyzmiana"));
		}

		[Fact]
		public void UnknownLocationIsSkippedOrAddedAsImpWithItsId()
		{
			Zapis z = Import(o => o.PominNieznane = true, "J13-L1|Biurko|1||J13 Nieznana A");
			Assert.Equal(1, z.Pominiete);
			Assert.Null(Asset("J13-L1"));

			Import(o => o.UzupelnijLokalizacje = true, "J13-L2|Biurko|1||J13 Nieznana B");
			Lokalizacja lok = ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Nazwa", "J13 Nieznana B"));
			Assert.Equal("IMP" + lok.ID, lok.Symbol);
			Assert.Equal(lok.ID, Asset("J13-L2").Lokalizacja.ID);

			Import(o => { }, "J13-L3|Biurko|1||J13 Nieznana C");
			Assert.Equal("-", LokalizacjaOf("J13-L3"));
			Assert.Null(ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Nazwa", "J13 Nieznana C")));
		}

		[Fact]
		public void DemoLicenceStopsTheImportAt25Rows()
		{
			List<string> rows = new List<string>();
			for (int i = 1; i <= 30; i++)
				rows.Add("J13-D" + i.ToString("00") + "|Demo|1||" + Magazyn);
			ProgramStart.Licence<DemoLicense>();
			try
			{
				Assert.Equal(25, Import(o => { }, rows.ToArray()).Dodane);
			}
			finally
			{
				ProgramStart.Licence<FullLicense>();
			}
			Assert.Equal(25L, Sql("SELECT count(*) FROM srodektrwaly WHERE st_kod LIKE 'J13-D%'"));
		}

		string ExportCsv(Action<UI.Eksporter.PanelCSV> options)
		{
			string plik = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".csv");
			var csv = new UI.Eksporter.PanelCSV();
			((FileChooser)Field(csv, "txtPlik")).FileName = plik;
			((ComboBox)Field(csv, "cbSeparator")).SelectedIndex = 1;
			((ComboBox)Field(csv, "cbKodowanie")).SelectedIndex = 2;
			options(csv);
			Click(csv);
			Wait(csv, "backgroundWorker");
			return File.ReadAllText(plik, Encoding.UTF8);
		}

		[Fact]
		public void CsvExportFiltersMatchingShortageSurplusAndState()
		{
			AddAsset("J13-E1", "Zgodny", 2, 2);
			AddAsset("J13-E2", "Niedobór, żółty", 3, 1);
			AddAsset("J13-E3", "Nadmiar", 1, 4);
			AddAsset("J13-E4", "Zlikwidowany", 2, 2, STStan.Zlikwidowany);

			string s = ExportCsv(c => Check(c, "chkPominZgodne", true));
			Assert.Contains("J13-E2,\"Niedobór, żółty\",3,1,", s);
			Assert.Contains("J13-E3,", s);
			Assert.DoesNotContain("J13-E1,", s);
			Assert.DoesNotContain("J13-E4,", s);

			s = ExportCsv(c => { Check(c, "chkPominBraki", true); Check(c, "chkPominNadmiar", true); Check(c, "chkStatus", true); ((ComboBox)Field(c, "cbStatus")).SelectedValue = STStan.Zlikwidowany; });
			Assert.Contains("J13-E4,", s);
			foreach (string kod in new[] { "J13-E1,", "J13-E2,", "J13-E3," })
				Assert.DoesNotContain(kod, s);
		}

		static string Snapshot()
		{
			return (string)Sql("SELECT (SELECT count(*) || ':' || coalesce(md5(string_agg(st_id || st_kod || coalesce(st_nazwa, '') || st_ilosc || coalesce(st_lokalizacja, 0), ',' ORDER BY st_id)), '') FROM srodektrwaly)"
				+ " || (SELECT count(*) || ':' || coalesce(md5(string_agg(lok_id || lok_nazwa || coalesce(lok_symbol, ''), ',' ORDER BY lok_id)), '') FROM lokalizacja)"
				+ " || (SELECT count(*) FROM users) || (SELECT count(*) FROM roles) || (SELECT count(*) FROM mpk)");
		}

		static string Backup()
		{
			string plik = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".lbak");
			var eksport = new UI.Eksporter.PanelNatywny();
			((FileChooser)Field(eksport, "fileChooser")).FileName = plik;
			Click(eksport);
			return plik;
		}

		static void Restore(string plik)
		{
			var import = new PanelZrodloNatywny();
			((FileChooser)Field(import, "fileChooser")).FileName = plik;
			Click(import);
		}

		[Fact]
		public void BackupExportedAndRestoredIntoAnEmptiedDatabaseKeepsRowsAndValues()
		{
			AddAsset("J13-B1", "Szafa żółta", 7, 6);
			ProgramStart.Run(p => p.DB.ExecuteNonQuery("INSERT INTO mpk (mpk_nazwa) VALUES ('J13 MPK')"));
			string plik = Backup();
			Assert.Equal("Inwentaryzacja.Amortyzacja.EksporterNatywny", ServicesHelper.Create<UI.Eksporter.EksporterNatywny>().GetType().FullName);
			string before = Snapshot();

			ProgramStart.Run(p => p.DB.ExecuteNonQuery("TRUNCATE srodektrwaly, lokalizacja, mpk CASCADE"));
			Assert.StartsWith("0:", Snapshot());

			Restore(plik);
			Assert.Equal(before, Snapshot());
			Assert.Equal("Szafa żółta", Asset("J13-B1").Nazwa);
			Assert.Contains("Odtworzenie bazy danych z " + plik, (string)Sql("SELECT string_agg(stz_opis, ',') FROM srodektrwalyzmiana"));
		}

		[Fact]
		public void RestoreWithinABranchReplacesOnlyThatBranchesAssets()
		{
			Filia filia = null;
			ProgramStart.Run(p =>
			{
				filia = p.New<Filia>();
				filia.Nazwa = "J13 Oddział";
				p.Insert(filia);
			});
			AddAsset("J13-F1", "W oddziale", 1, null);
			AddAsset("J13-F2", "Poza oddziałem", 1, null);
			ProgramStart.Run(p => p.DB.ExecuteNonQuery("UPDATE srodektrwaly SET st_filia = " + filia.ID + " WHERE st_kod = 'J13-F1'"));
			// each asset with a repair: the one outside the branch keeps its own, not a second copy
			ProgramStart.Run(p =>
			{
				foreach (string kod in new[] { "J13-F1", "J13-F2" })
				{
					Naprawa n = p.New<Naprawa>();
					n.SrodekTrwaly = p.GetFirstBy<SrodekTrwaly>("ST_Kod", kod);
					n.Data = DateTime.Today;
					n.Opis = "J13 naprawa";
					p.Insert(n);
				}
			});
			Services.Get<ITypeFactory>().Register<Modules, ModulyNapraw>();
			try
			{
				string plik = Backup();
				ProgramStart.Run(p => p.DB.ExecuteNonQuery("UPDATE srodektrwaly SET st_ilosc = 9 WHERE st_kod IN ('J13-F1', 'J13-F2')"));
				Consts.Filia = filia;
				Restore(plik);
			}
			finally
			{
				Consts.Filia = null;
				Services.Get<ITypeFactory>().Register<Modules, Modules>();
			}
			Assert.Equal(new[] { 1, 9 }, new[] { Asset("J13-F1").Ilosc, Asset("J13-F2").Ilosc });
			Assert.Equal("1,1", Sql("SELECT string_agg(count::text, ',') FROM (SELECT count(*) FROM naprawa JOIN srodektrwaly ON st_id = nap_srodektrwaly WHERE st_kod IN ('J13-F1', 'J13-F2') GROUP BY st_kod ORDER BY st_kod) c"));
		}

		[Fact]
		public void TerminalFolderExportedAndItsChangesImportedBack()
		{
			AddAsset("J13-T1", "Monitor", 4, null);
			string katalog = Path.Combine(Dir, "terminal");
			Directory.CreateDirectory(katalog);
			var eksport = new UI.Eksporter.PanelTerminal();
			((TextBox)Field(eksport, "txtKatalog")).Text = katalog;
			Click(eksport);
			Assert.True(File.Exists(Path.Combine(katalog, "SrodekTrwaly.db")));

			// The handheld, working offline on that folder, counts the asset.
			Dorvetec.Terminal.Context.Dir = katalog + Path.DirectorySeparatorChar;
			var terminal = new Inwentaryzacja.Terminal.SrodkiTrwale();
			Inwentaryzacja.Terminal.SrodekTrwaly t = terminal.ZnajdzPoKodzie("J13-T1");
			Assert.Equal("Monitor", t.nazwa);
			t.iloscfaktyczna = 3;
			terminal.Modify(t);

			var import = new PanelZrodloTerminal();
			((TextBox)Field(import, "txtKatalog")).Text = katalog;
			Click(import);
			Assert.Equal(3, Asset("J13-T1").IloscFaktyczna);
		}

		[Fact]
		public void BranchImportWritesMappedRowsAsBranches()
		{
			DataTable t = new DataTable();
			t.Columns.Add("Oddział");
			t.Rows.Add("J13 Filia Kraków");
			Type typ = typeof(Dorvetec.GUI.Importer.SourcePanel).Assembly.GetType("Dorvetec.GUI.Importer.MappingPanel");
			var panel = (WizardScreen)Activator.CreateInstance(typ, true);
			typ.GetField("source", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, t);
			typ.GetField("writer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, new Dorvetec.GUI.Importer.RecordWriter<Filia>());
			Call(panel, "OnLoad", EventArgs.Empty);
			((Dictionary<string, ComboBox>)Field(panel, "mainControls"))["Nazwa"].SelectedIndex = 1;
			Click(panel);
			Assert.NotNull(ProgramStart.Read(p => p.GetFirstBy<Filia>("Nazwa", "J13 Filia Kraków")));
		}

		[Fact]
		public void AutomaticBackupIsMadeOncePerDayWhenConfirmed()
		{
			Program program = ProgramStart.Start();
			string plik = Path.Combine(DorvetecEnv.WritableDataDir + "Backup", DateTime.Now.ToString("yyyy-MM-dd") + ".lbak");
			File.Delete(plik);
			Services.Get<ITypeFactory>().Register<Modules, ModulyKopiiAutomatycznej>();
			try
			{
				Assert.True(Modules.Current.AutoBackup);
				TestGUI.ConfirmAnswer = false;
				Call(program, "AutoBackup");
				Assert.False(File.Exists(plik));
				TestGUI.ConfirmAnswer = true;
				Call(program, "AutoBackup");
				Assert.True(new FileInfo(plik).Length > 0);
				int asked = TestGUI.Messages.Count;
				Call(program, "AutoBackup");
				Assert.Equal(asked, TestGUI.Messages.Count);
			}
			finally
			{
				Services.Get<ITypeFactory>().Register<Modules, Modules>();
				TestGUI.ConfirmAnswer = false;
			}
		}
	}
}
