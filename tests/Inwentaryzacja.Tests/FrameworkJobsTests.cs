using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Dorvetec.GUI;
using Dorvetec.GUI.Importer;
using Dorvetec.Print;
using Dorvetec.Reports;
using Dorvetec.ServiceProvider;
using Dorvetec.Terminal.Protocol;
using Inwentaryzacja.DB;
using Inwentaryzacja.UI;
using Xunit;

namespace Inwentaryzacja.Tests
{
	/// <summary>
	/// The Dorvetec library's own jobs the application doesn't reach, on rows with codes F16-*.
	/// </summary>
	public class FrameworkJobsTests
	{
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "f16-" + Guid.NewGuid().ToString("N"));

		public FrameworkJobsTests()
		{
			ProgramStart.Start();
			Directory.CreateDirectory(Dir);
			TestGUI.Messages.Clear();
		}

		static object Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (f != null)
					return f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		static void Click(object o)
		{
			o.GetType().GetMethod("btnDalej_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
			Application.DoEvents();
		}

		static Control Shown(string type)
		{
			Control c = Services.Get<IGUI>().Content;
			while (c != null && c.GetType().Name != type)
				c = c.Controls.Count > 0 ? c.Controls[c.Controls.Count - 1] : null;
			Assert.NotNull(c);
			return c;
		}

		[Fact]
		public void VisibleGridExportedToCsvIsImportedBackThroughTheWizard()
		{
			AutoBrowser<Lokalizacja> b = new AutoBrowser<Lokalizacja>();
			b.AddBoundColumn("Nazwa", "Nazwa");
			b.AddBoundColumn("Symbol", "Symbol");
			b.GetRecords += delegate(Transaction tr, IPersistence p, IRecord parent)
			{
				List<Lokalizacja> l = new List<Lokalizacja>();
				foreach (string n in new[] { "F16 Hala", "F16 Biuro \"B\"" })
				{
					Lokalizacja r = p.New<Lokalizacja>();
					r.Nazwa = n;
					r.Symbol = "F16";
					l.Add(r);
				}
				return l;
			};
			string file = Path.Combine(Dir, "grid.csv");
			using (Form f = new Form())
			{
				f.Controls.Add(b);
				f.Show();
				Application.DoEvents();
				b.Browser.Columns[1].Visible = false;
				// what BrowserCSV does once its save dialog gives the file
				Type t = typeof(BrowserBase).Assembly.GetType("Dorvetec.GUI.CSVExporter`1").MakeGenericType(typeof(Lokalizacja));
				using (IDisposable exporter = (IDisposable)Activator.CreateInstance(t, file))
					t.GetMethod("Export").Invoke(exporter, new object[] { b });
			}
			Assert.Equal(new[] { "Nazwa", "F16 Hala", "F16 Biuro \"B\"" }, File.ReadAllLines(file, Encoding.GetEncoding(1250)));

			var source = ServicesHelper.Create<SourcePanel>();
			source.writer = ServicesHelper.Create<RecordWriter<Lokalizacja>>();
			((RadioButton)Field(source, "rbCSV")).Checked = true;
			Services.Get<IGUI>().Content = source;
			Click(source);
			Control par = Shown("ParamsPanel");
			var csv = (UserControl)((IDataSource)Field(par, "source")).GetConfigurationPanel();
			((FileChooser)Field(csv, "fcPlik")).FileName = file;
			((ComboBox)Field(csv, "cbKodowanie")).Text = "CP1250";
			((ComboBox)Field(csv, "cbSeparator")).Text = ";";
			Click(par);
			Control map = Shown("MappingPanel");
			((Dictionary<string, string>)Field(map, "mapping"))["Nazwa"] = "F1";
			Click(map);
			Assert.NotNull(ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Nazwa", "F16 Hala")));
			Assert.NotNull(ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Nazwa", "F16 Biuro \"B\"")));
		}

		/// <summary>The location of the symbol, made if missing, gets the name.</summary>
		static void Nazwij(string symbol, string nazwa)
		{
			ProgramStart.Run(p =>
			{
				Lokalizacja l = p.GetFirstBy<Lokalizacja>("Symbol", symbol) ?? p.New<Lokalizacja>();
				l.Nazwa = nazwa;
				l.Symbol = symbol;
				if (l.ID == 0) p.Insert(l); else p.Update(l);
			});
		}

		[Fact]
		public void SilentBackupRestoresWhatItSaved()
		{
			Nazwij("F16B", "F16 przed");
			var backup = new Dorvetec.Backup.SilentBackup { NamePart = "f16" };
			string file = backup.Create();
			using (var gz = new System.IO.Compression.GZipStream(File.OpenRead(file), System.IO.Compression.CompressionMode.Decompress))
				Assert.True(gz.ReadByte() >= 0);
			Nazwij("F16B", "F16 po");
			Assert.Equal(file, backup.Restore());
			Assert.Equal("F16 przed", ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Symbol", "F16B").Nazwa));
		}

		/// <summary>
		/// The RPC service on its settings with the program's terminal handler; terminals, each on its own session,
		/// call PobierzLocale at once: the answers open with the pre-shared key only.
		/// </summary>
		static void ServesTerminals(Dorvetec.RPC.AbstractRPC rpc, string port, Func<Session> connect, int terminals)
		{
			var conf = new Dorvetec.Configuration.MemoryConfiguration();
			conf["rpc-port"] = port;
			conf["rpc-udp"] = "false";
			conf["rpc-psk"] = ProgramStart.RpcPsk;
			rpc.InitializeService(null, conf);
			try
			{
				rpc.AddHandler<Inwentaryzacja.RPC.InwentaryzacjaImpl>();
				byte[] key = Crypto.CreatePSK(ProgramStart.RpcPsk);
				byte[] req = TerminalRpcTests.Zadanie("IInwentaryzacja.PobierzLocale");
				var results = new byte[terminals][];
				var threads = new System.Threading.Thread[terminals];
				for (int i = 0; i < terminals; i++)
				{
					int n = i;
					threads[i] = new System.Threading.Thread(delegate()
					{
						using (Session session = connect())
							results[n] = session.Request(req);
					}) { IsBackground = true };
					threads[i].Start();
				}
				foreach (var t in threads)
					Assert.True(t.Join(15000));
				foreach (byte[] r in results)
					Assert.Equal("Dorvetec Stock Management", Assert.IsType<Inwentaryzacja.Terminal.Locale>(new Dorvetec.Terminal.Protocol.Decoder(Crypto.CreateDecoder(new MemoryStream(r), key)).Decode()).Main_Title);
				Assert.ThrowsAny<Exception>(() => Assert.IsType<Inwentaryzacja.Terminal.Locale>(new Dorvetec.Terminal.Protocol.Decoder(new MemoryStream(results[0])).Decode()));
				// the server ends the closed sessions first: its Release names each open session's address, and one
				// closed by then throws
				System.Threading.Thread.Sleep(500);
			}
			finally { rpc.Release(); }
		}

		[Fact]
		public void AsyncSocketRpcServesTerminalsAtOnceFromThePool()
		{
			int port = ProgramStart.RpcPort + 500; // beside the program's own SocketRPC
			ServesTerminals(new Dorvetec.RPC.AsyncSocketRPC(), port.ToString(), () => TcpSession.Create(System.Net.IPAddress.Loopback, port, false), 2);
		}

		/// <summary>The cable: a socat pty pair (the test host runs with stubs' ptyshim.so preloaded, as the README's test command does).</summary>
		[Fact]
		public void SerialRpcServesATerminalOnTheCable()
		{
			string dir = Path.Combine(Path.GetTempPath(), "f16-com" + ProgramStart.RpcPort);
			Directory.CreateDirectory(dir);
			using (Process socat = Process.Start("socat", "pty,rawer,link=" + dir + "/server pty,rawer,link=" + dir + "/terminal"))
			{
				for (int i = 0; i < 100 && !File.Exists(dir + "/terminal"); i++) System.Threading.Thread.Sleep(50);
				try
				{
					// the terminal's "comN:" hint opens "COMN" the same way
					ServesTerminals(new Dorvetec.RPC.SerialRPC(), dir + "/server", () => SerialSession.Create(dir + "/terminal"), 1);
				}
				finally { socat.Kill(); }
			}
		}

		static AutoBrowser<SrodekTrwaly> Assets(params object[] rows)
		{
			AutoBrowser<SrodekTrwaly> b = new AutoBrowser<SrodekTrwaly>();
			b.AddBoundColumn("Kod", "Kod");
			b.AddBoundColumn("Wlasne2", "Grupa");
			b.AddBoundColumn("Wartosc", "Wartość");
			b.GetRecords += delegate(Transaction tr, IPersistence p, IRecord parent)
			{
				List<SrodekTrwaly> l = new List<SrodekTrwaly>();
				for (int i = 0; i < rows.Length; i += 2)
				{
					SrodekTrwaly r = p.New<SrodekTrwaly>();
					r.Kod = "F16R/" + i;
					r.Wlasne2 = (string)rows[i];
					r.Wartosc = (decimal?)rows[i + 1];
					l.Add(r);
				}
				return l;
			};
			return b;
		}

		[Fact]
		public void ListReportMadeInItsFormIsSavedLoadedBackAndPrintsEachGroupWithItsSums()
		{
			using (Form f = new Form())
			using (Timer timer = new Timer { Interval = 300 })
			{
				// "New report" of the browser's Reports menu: the user names it, groups by Grupa, sums Kod and Wartość, saves
				AutoBrowser<SrodekTrwaly> b = Assets("B", 7m, "A", 2m, "B", null, "A", 3m, "B", 4m);
				f.Controls.Add(b);
				f.Show();
				Application.DoEvents();
				var menu = b.AddAction<BrowserReports<SrodekTrwaly>>();
				timer.Tick += delegate
				{
					foreach (Form d in Application.OpenForms)
						if (d is ReportForm && d.Modal)
						{
							timer.Stop();
							((TextBox)Field(d, "txtTitle")).Text = "F16 raport";
							Dorvetec.Reports.ColumnInfo[] c = ((ReportParams)Field(d, "rep")).Columns;
							c[0].Grouping = c[2].Grouping = Grouping.Sumowanie;
							c[1].Grouping = Grouping.Grupowanie;
							((Button)Field(d, "btnOK")).PerformClick();
							return;
						}
				};
				timer.Start();
				Assert.True(menu.Actions.Where(a => a is NewReportAction<SrodekTrwaly>).First().Run());
			}
			string lrep = Path.Combine(DorvetecEnv.WritableDataDir, "F16 raport.lrep");
			Assert.True(File.Exists(lrep));
			try
			{
				// another list of the same records: its menu offers the saved report, which loads it
				using (Form f = new Form())
				{
					AutoBrowser<SrodekTrwaly> b = Assets("B", 7m, "A", 2m, "B", null, "A", 3m, "B", 4m);
					f.Controls.Add(b);
					f.Show();
					Application.DoEvents();
					var menu = b.AddAction<BrowserReports<SrodekTrwaly>>();
					Assert.True(menu.Actions.Where(a => a.Name == "F16 raport").First().Run());
					using (Timer timer = new Timer { Interval = 300 })
					{
						timer.Tick += delegate { foreach (Form d in Application.OpenForms) if (d.Modal) { d.Close(); return; } };
						timer.Start();
						Assert.True(menu.Actions.Where(a => a is RunReportAction<SrodekTrwaly>).First().Run()); // its preview, closed
					}
					// what "Print ..." prepares, to PDF instead of the preview
					var rep = ServicesHelper.Create<ReportPrint<SrodekTrwaly>>();
					rep.Browser = b;
					rep.Params = b.reportParams;
					rep.Initialize();
					using (var pr = Services.Get<IPrint>())
					using (var ins = pr.Prepare(rep))
					{
						string pdf = Path.Combine(Dir, "raport.pdf");
						ins.ExportPDF(pdf);
						Assert.StartsWith("%PDF", File.ReadAllText(pdf));
						// rows sorted by the group; above a group's first row the line closing the group before it, the last one
						// closed by the repeated last row: Kod counts its rows, Wartość adds the values present (the same on every run)
						Assert.Equal(new[] { "F16 raport|Kod|Grupa|Wartość|F16R/2|A|2.00|F16R/6|A|3.00|2|F16R/0|A|B|5|7.00|F16R/4|B|F16R/8|B|4.00|3|B|11|Strona 1 z 1" }, PrintFixture.Pages(ins).ToArray());
					}
					// deleted in its parameters dialog: no longer the current setup, and its load entry is gone
					using (Timer timer = new Timer { Interval = 300 })
					{
						bool usun = true;
						timer.Tick += delegate
						{
							foreach (Form d in Application.OpenForms)
								if (d is ReportForm && d.Modal && usun) { usun = false; Button btn = (Button)Field(d, "btnDelete"); d.BeginInvoke((MethodInvoker)delegate { btn.PerformClick(); }); return; }
								else if (!(d is ReportForm) && d.Modal) { timer.Stop(); d.DialogResult = DialogResult.Yes; return; } // its question, answered yes
						};
						timer.Start();
						Assert.True(menu.Actions.Where(a => a is EditReportAction<SrodekTrwaly>).First().Run());
					}
					Assert.False(File.Exists(lrep));
					Assert.Null(b.reportParams);
					Assert.Null(((LoadReportAction<SrodekTrwaly>)menu.Actions.Where(a => a.Name == "F16 raport").First()).BuildMenuItem());
				}
			}
			finally { File.Delete(lrep); }
		}

		[Fact]
		public void SumShowsTheTotalOfTheRowsLeftByTheFilter()
		{
			using (Form f = new Form())
			{
				AutoBrowser<SrodekTrwaly> b = Assets("A", 2.5m, "B", 7m, "B", null, "A", 3m);
				TextBox total = new TextBox();
				Sum<SrodekTrwaly, decimal>.Install(b, total, (acc, r) => acc + r.Wartosc.GetValueOrDefault(), t => t.ToString("0.00"));
				f.Controls.Add(b);
				f.Show();
				Application.DoEvents();
				Assert.Equal("12.50", total.Text);
				b.LoadFilterSettings(new[] { new FilterParams { Field = "Wlasne2", Operator = FilterParams.OpName.Equal, Value = "A" } });
				Assert.Equal("5.50", total.Text);
			}
		}

		[Fact]
		public void AutoLayoutTakesEachLabelFromItsHandlerByPropertyName()
		{
			using (AutoLayout<RodzajWlasny> layout = new AutoLayout<RodzajWlasny>())
			{
				layout.CreateLabel += (sender, property) => property == "Prefiks" ? "Prefiks kodu" : null;
				layout.AddProperty("Nazwa");
				layout.AddProperty("Prefiks");
				TableLayoutPanel table = (TableLayoutPanel)Field(layout, "table");
				Assert.Equal("Prefiks kodu", table.GetControlFromPosition(0, 1).Text);
				Assert.NotEqual("Prefiks kodu", table.GetControlFromPosition(0, 0).Text);
			}
		}

		[Fact]
		public void NumeratorBrowserEditsTheNextValueOfANumbering()
		{
			const string key = "F16N";
			Assert.Equal("1", Next(key));
			using (Form f = new Form())
			{
				var b = (Dorvetec.Numerator.NumeratorBrowser)Services.Get<INumerator>().GetConfig();
				f.Controls.Add(b);
				f.Show();
				Application.DoEvents();
				int row = -1;
				for (int i = 0; i < b.Browser.Rows.Count; i++)
					if (key.Equals(b.Browser.Rows[i].Cells[0].Value))
						row = i;
				Assert.Equal(2L, b.Browser.Rows[row].Cells[1].Value);
				// the user types 40 into the value cell and leaves the row
				((System.Data.DataRowView)b.Browser.Rows[row].DataBoundItem)["Value"] = 40L;
				b.GetType().GetMethod("SaveRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { row });
			}
			Assert.Equal("40", Next(key));
		}

		static string Next(string key)
		{
			using (Transaction t = Services.BeginTransaction())
			{
				string n = t.Get<INumerator>().GetSequence(key).GetNextNumber();
				t.Commit();
				return n;
			}
		}

		[Fact]
		public void GenericLogWritesTheDaysFileWithTimesAndKeepsToItsThread()
		{
			var log = new Dorvetec.Log.GenericLog();
			// as the generic start logs the application: a daily file with timestamps on DorvetecTrace.App
			ILogContext app = log.FileLog(Path.Combine(Path.Combine(Dir, "logs"), "app.txt"), true).WithTimestamp();
			DorvetecTrace.App.Listeners.Add(app.Listener);
			DorvetecTrace.App.TraceEvent(TraceEventType.Warning, 7, "F16 dziennik");
			DorvetecTrace.App.Listeners.Remove(app.Listener);
			app.Listener.Flush();
			// a context activated on one thread writes only that thread's messages
			string own = Path.Combine(Dir, "own.txt");
			using (ILogContext mine = log.FileLog(own, false).Activate())
			{
				Trace.WriteLine("F16 mine");
				var t = new System.Threading.Thread(() => Trace.WriteLine("F16 other"));
				t.Start();
				t.Join();
				mine.Listener.Flush();
			}
			string day = File.ReadAllText(Path.Combine(Dir, "logs/app-" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
			Assert.Matches(@"^\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}\] \[WRN\]\t\[7\]\tF16 dziennik\r\n$", day);
			Assert.Equal("F16 mine\r\n", File.ReadAllText(own));
		}

		/// <summary>Runs a job whose modal file dialog (Mono's own form) gets the file typed in and its Save/Open button clicked.</summary>
		static string WithFileDialog(string file, Func<string> job)
		{
			using (Timer timer = new Timer { Interval = 300 })
			{
				timer.Tick += delegate
				{
					foreach (Form d in Application.OpenForms)
						if (d.Modal)
						{
							timer.Stop();
							foreach (Control c in d.Controls)
								if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
									c.Text = file;
							foreach (Control c in d.Controls)
								if (c is Button && (c.Text == "Save" || c.Text == "Open"))
									((Button)c).PerformClick();
							return;
						}
				};
				timer.Start();
				return job();
			}
		}

		[Fact]
		public void BackupMadeAndRestoredThroughItsFileDialogs()
		{
			Nazwij("F16G", "F16 przed");
			var backup = new Dorvetec.GUI.Backup();
			// the dialogs start in the backup folder; where it is missing, Mono's dialog goes to the folder it last
			// used (~/.mono/mwf_config), which may be gone, and stops on a message box
			Directory.CreateDirectory(DorvetecEnv.WritableDataDir + "Backup");
			string file = Path.Combine(Dir, "gui.lbak");
			Assert.Equal(file, WithFileDialog(file, backup.Create));
			Nazwij("F16G", "F16 po");
			Assert.Equal(file, WithFileDialog(file, backup.Restore));
			Assert.Equal("F16 przed", ProgramStart.Read(p => p.GetFirstBy<Lokalizacja>("Symbol", "F16G").Nazwa));
			Assert.Equal(new[] { DorvetecLocale.Current.Backup_Create_Done, DorvetecLocale.Current.Backup_Restore_Done }, TestGUI.Messages.ToArray());
		}

		class Listener : TraceListener
		{
			internal readonly StringBuilder Text = new StringBuilder();
			public override void Write(string m) { Text.Append(m); }
			public override void WriteLine(string m) { Text.AppendLine(m); }
		}

		[Fact]
		public void EachErrorHandlerLogsWhereItsSettingSays()
		{
			var trace = new Listener();
			Dorvetec.ServiceProvider.DorvetecTrace.App.Listeners.Add(trace);
			try
			{
				new Dorvetec.ErrorHandler.TraceErrorHandler().Handle(new Exception("F16 trace"), false, false);
			}
			finally { Dorvetec.ServiceProvider.DorvetecTrace.App.Listeners.Remove(trace); }
			Assert.Contains("F16 trace", trace.Text.ToString());

			new Dorvetec.ErrorHandler.ErrorHandler().Handle(new InvalidOperationException("F16 classic", new Exception("F16 inner")), false, false);
			string errors = File.ReadAllText(DorvetecEnv.WritableDataDir + "errors.txt");
			Assert.Contains("F16 classic", errors);
			Assert.Contains("F16 inner", errors);

			// Mono's local event log, in a folder of the test's own
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Dir, "eventlog"));
			var ev = new Dorvetec.ErrorHandler.EventLogErrorHandler();
			ev.InitializeService(null, Services.Get<IConfiguration>());
			ev.Handle(new Exception("F16 eventlog"), false, false);
			EventLog log = new EventLog("Application");
			Assert.Contains("F16 eventlog", log.Entries[log.Entries.Count - 1].Message);
		}

		[Fact]
		public void AutoRdlcOfTheVisibleColumnsIsShownWithItsRecordsInTheViewer()
		{
			AutoBrowser<Lokalizacja> b = new AutoBrowser<Lokalizacja>();
			b.AddBoundColumn("Nazwa", "Nazwa");
			b.AddBoundColumn("Symbol", "Symbol");
			b.Browser.Columns[1].Visible = false;
			var rdlc = new AutoRDLC<Lokalizacja> { Title = "F16 raport" };
			rdlc.AddColumnsFromBrowser(b);
			rdlc.Items = ProgramStart.Read(p =>
			{
				Lokalizacja a = p.New<Lokalizacja>(), c = p.New<Lokalizacja>();
				a.Nazwa = "F16 R1";
				c.Nazwa = "F16 R2";
				return new[] { a, c };
			});
			using (var f = ServicesHelper.Create<ReportViewerForm>())
			{
				f.RDLC = rdlc;
				f.Show();
				Application.DoEvents();
				var viewer = (Microsoft.Reporting.WinForms.ReportViewer)Field(f, "reportViewer");
				Assert.Contains("F16 raport", viewer.LocalReport.Definition);
				TabPage page = ((TabControl)Field(viewer, "tabs")).TabPages[0];
				Assert.Equal("DataSet1", page.Text);
				var grid = (DataGridView)page.Controls[0];
				Assert.Equal(2, grid.Rows.Count);
				Assert.Equal("F16 R2", grid.Rows[1].Cells["Nazwa"].Value);
				foreach (DataGridViewColumn c in grid.Columns)
					Assert.Equal(c.DataPropertyName == "Nazwa", c.Visible);
			}
		}

		class PickerEdit : AutoRecEdit<SrodekTrwaly>
		{
			public ComboBox Combo;
			protected override void OnCreateTabs() { Combo = (ComboBox)AddTab("F16").AddProperty("Lokalizacja"); }
		}

		[Fact]
		public void PickersPutTheChosenRecordIntoTheBoundFieldOrTheSelectedList()
		{
			Lokalizacja target = null;
			ProgramStart.Run(p =>
			{
				Lokalizacja l = p.GetFirstBy<Lokalizacja>("Symbol", "F16P") ?? p.New<Lokalizacja>();
				l.Nazwa = "F16 picker";
				l.Symbol = "F16P";
				if (l.ID == 0) p.Insert(l);
				target = l;
			});
			using (PickerEdit edit = new PickerEdit())
			using (Timer timer = new Timer { Interval = 200 })
			{
				edit.Record = ProgramStart.Read(p => p.New<SrodekTrwaly>());
				var voc = Voc<Lokalizacja, LokalizacjaBrowser>.Install(edit.Combo);
				edit.Show();
				Application.DoEvents();
				// the user picks the row in the dialog F2 opened and presses Enter
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f is Voc<Lokalizacja, LokalizacjaBrowser> v && f.Modal)
						{
							if (v.Browser.CurrentRecord != null && v.Browser.CurrentRecord.ID == target.ID) { v.DoSelect(null); return; }
							v.Browser.CurrentRecord = target;
						}
				};
				timer.Start();
				voc.combo_KeyDown(edit.Combo, new KeyEventArgs(Keys.F2));
				voc.combo_KeyUp(edit.Combo, new KeyEventArgs(Keys.F2));
				edit.Combo.Focus();
				Assert.True(edit.ValidateChildren());
				Assert.Equal(target.ID, edit.Record.Lokalizacja.ID);
			}

			var selector = new RecordSelector<LokalizacjaBrowser, Lokalizacja>();
			using (Form f = new Form())
			{
				f.Controls.Add(selector);
				f.Show();
				selector.BrowserAll.CurrentRecord = target;
				for (int n = 0; n < 100 && selector.BrowserAll.CurrentRecord?.ID != target.ID; n++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
				int changed = 0;
				selector.SelectedRecordsChanged += delegate { changed++; };
				((Button)Field(selector, "btnAdd")).PerformClick();
				((Button)Field(selector, "btnAdd")).PerformClick();
				Assert.Equal(new[] { target.ID }, selector.SelectedRecords.ConvertAll(r => r.ID).ToArray());
				Assert.Equal(1, changed);

				// the search box narrows its list while typed in and takes the one match on leaving
				SearchBox box = new SearchBox();
				f.Controls.Add(box);
				box.InstallVoc<Lokalizacja, LokalizacjaBrowser>();
				box.Focus();
				box.Text = "F16 picker";
				selector.BrowserAll.Focus();
				Assert.Equal(target.ID, ((Lokalizacja)box.SelectedItem).ID);
			}
		}

		[Fact]
		public void CtrlF12OpensTheDebuggerThatSetsATraceLevelAndShowsItsMessagesWhileOpen()
		{
			Form main = Services.Get<IGUI>().Form;
			main.GetType().GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { new KeyEventArgs(Keys.F12 | Keys.Control) });
			RuntimeDebugger dbg = null;
			foreach (Form f in Application.OpenForms)
				dbg = f as RuntimeDebugger ?? dbg;
			Assert.NotNull(dbg);
			var source = DorvetecTrace.Print;
			SourceLevels was = source.Switch.Level;
			try
			{
				foreach (DataGridViewRow row in ((DataGridView)Field(dbg, "dgvSources")).Rows)
					if ((string)row.Cells[0].Value == source.Name)
						row.Cells[1].Value = SourceLevels.Verbose;
				Assert.Equal(SourceLevels.Verbose, source.Switch.Level);
				source.TraceInformation("F16 debugger");
				Assert.Contains("F16 debugger", ((TextBox)Field(dbg, "txtLog")).Text);
				dbg.Close();
				Assert.DoesNotContain(Field(dbg, "listener"), source.Listeners.Cast<object>());
			}
			finally
			{
				source.Switch.Level = was;
				dbg.Dispose();
			}
		}

		[Fact]
		public void UserAddedInTheAdminPanelLogsInWithItsPasswordAndRole()
		{
			IAuthentication auth = Services.Get<IAuthentication>();
			auth.RequireRole("F16-rola");
			string name = "F16-" + Guid.NewGuid().ToString("N").Substring(0, 8);
			using (Form host = new Form())
			using (Timer timer = new Timer { Interval = 200 })
			{
				var panel = ServicesHelper.Create<Dorvetec.Authentication.AdminPanel>();
				host.Controls.Add(panel);
				host.Show();
				var users = (Dorvetec.Authentication.UsersBrowser)((Control)Field(panel, "tpUzytkownicy")).Controls[0];
				bool wpisany = false;
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f is Dorvetec.Authentication.UserForm && f.Modal && f.Visible)
						{
							if (wpisany)
							{
								// the form stayed open: the fields are made to match
								timer.Stop();
								((TextBox)Field(f, "txtHaslo1")).Text = "f16haslo";
								((Button)Field(f, "btnOk")).PerformClick();
								return;
							}
							wpisany = true;
							((TextBox)Field(f, "txtNazwa")).Text = name;
							((TextBox)Field(f, "txtHaslo1")).Text = "f16zle";
							((TextBox)Field(f, "txtHaslo2")).Text = "f16haslo";
							var roles = (CheckedListBox)Field(f, "clbRoles");
							for (int r = 0; r < roles.Items.Count; r++)
								if (((IRole)roles.Items[r]).Name == "F16-rola") roles.SetItemChecked(r, true);
							// the two password fields differ: OK keeps the form open
							((Button)Field(f, "btnOk")).PerformClick();
							return;
						}
				};
				timer.Start();
				Assert.True(users.RunInsert<Dorvetec.Authentication.UserForm>());
			}
			try
			{
				Assert.True(auth.CheckLogin(name, "f16haslo"));
				Assert.False(auth.CheckLogin(name, "zle"));
				Assert.True(auth.GetUser(name).IsInRole(auth.GetRole("F16-rola")));
			}
			finally
			{
				// other classes count the accounts: none left behind
				if (auth.GetUser(name) != null) auth.RemoveUser(auth.GetUser(name));
				auth.RemoveRole(auth.GetRole("F16-rola"));
			}
		}
	}
}
