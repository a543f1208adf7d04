using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dorvetec.Designer;
using Dorvetec.ServiceProvider;
using Inwentaryzacja.Prints;
using Inwentaryzacja.UI;
using Xunit;
using ZXing;
using DB = Inwentaryzacja.DB;

namespace Inwentaryzacja.Tests
{
	/// <summary>Collects the texts a print page draws.</summary>
	internal class TextExporter : IPrintExporter
	{
		internal readonly List<string> Texts = new List<string>();
		readonly Graphics g = Graphics.FromImage(new Bitmap(1, 1));
		public bool IsVisible(Rectangle box) { return true; }
		public void Translate(double x, double y) { }
		public void FillRect(double x, double y, double width, double height, Color fillColor) { }
		public SizeF MeasureString(string text, Font font) { return g.MeasureString(text, font); }
		public void DrawString(double x, double y, string text, Font font, Color color) { Texts.Add(text); }
		public void DrawLine(double x1, double y1, double x2, double y2, Color color, double width, System.Drawing.Drawing2D.DashStyle dash) { }
		public void DrawImage(double x, double y, double width, double height, Image image) { }
		public void Dispose() { }
	}

	/// <summary>The label printer, its pages drawn one by one onto bitmaps (at 3× the paper's 1/100 inch) as PrintDocument.Print would on a printer.</summary>
	internal class LabelPages : Dorvetec.Designer.Printer
	{
		internal LabelPages(Design d) : base(d.Root, d.Items, true) { }
		internal List<Bitmap> Print(int paperW, int paperH)
		{
			var pages = new List<Bitmap>();
			var e = new PrintPageEventArgs(null, Rectangle.Empty, new Rectangle(0, 0, paperW, paperH), null);
			do
			{
				var b = new Bitmap(paperW * 3, paperH * 3);
				using (Graphics g = Graphics.FromImage(b))
				{
					g.Clear(Color.White);
					g.ScaleTransform(3, 3);
					e = new PrintPageEventArgs(g, Rectangle.Empty, e.PageBounds, null);
					OnPrintPage(e);
				}
				pages.Add(b);
			} while (e.HasMorePages);
			return pages;
		}
	}

	public class PrintFixture
	{
		internal DB.Lokalizacja Lok;
		internal List<IRow> Assets = new List<IRow>();
		internal DB.SrodekTrwalyZmiana Zmiana;

		public PrintFixture()
		{
			ProgramStart.Start();
			ProgramStart.Run(p =>
			{
				Lok = p.New<DB.Lokalizacja>(); Lok.Nazwa = "Sala PRN"; Lok.Symbol = "PRN1"; p.Insert(Lok);
				for (int i = 1; i <= 70; i++)
				{
					var st = p.New<DB.SrodekTrwaly>(); st.Kod = "PR/" + i; st.Nazwa = "Krzesło " + i; st.Ilosc = 2; st.Wartosc = 10.5m;
					st.Lokalizacja = Lok; st.Stan = DB.STStan.Zinwentaryzowany; st.IloscFaktyczna = i <= 3 ? 1 : 2;
					p.Insert(st); Assets.Add(st);
				}
				Zmiana = p.New<DB.SrodekTrwalyZmiana>(); Zmiana.SrodekTrwaly = (DB.SrodekTrwaly)Assets[0]; Zmiana.Czas = new DateTime(2026, 3, 2);
				Zmiana.Opis = "Lokalizacja"; Zmiana.Poprzednio = "Magazyn PRN"; Zmiana.Teraz = "Sala PRN"; p.Insert(Zmiana);
			});
		}

		/// <summary>The texts of each page of the prepared print, laid out on A4 as its PDF export does.</summary>
		internal static List<string> Pages(IPrintInstance ins)
		{
			var r = new List<string>();
			foreach (IPrintPageInstance page in ins.GetPages(null, 745, 1169))
			{
				var e = new TextExporter();
				page.Paint(e);
				r.Add(string.Join("|", e.Texts.ToArray()));
			}
			return r;
		}
	}

	public class PrintTests : IClassFixture<PrintFixture>
	{
		readonly PrintFixture f;
		public PrintTests(PrintFixture f) { this.f = f; }

		static List<string> Print(IPrintPage doc, IRow parent)
		{
			using (var pr = Services.Get<IPrint>())
			using (var ins = pr.Prepare(doc, parent))
			{
				string pdf = Path.GetTempFileName();
				ins.ExportPDF(pdf);
				var pages = PrintFixture.Pages(ins);
				string text = File.ReadAllText(pdf);
				File.Delete(pdf);
				Assert.StartsWith("%PDF", text);
				Assert.Equal(pages.Count, text.Split(new[] { "/Type /Page\n" }, StringSplitOptions.None).Length - 1);
				return pages;
			}
		}

		[DllImport("gdiplus")]
		static extern int GdipGetPostScriptGraphicsContext(string file, int width, int height, double dpiX, double dpiY, ref IntPtr graphics);
		[DllImport("gdiplus")]
		static extern int GdipGetPostScriptSavePage(IntPtr graphics);

		/// <summary>
		/// An A4 page as Mono prints it on a CUPS printer: on libgdiplus's PostScript graphics (300 dpi, in 1/100 inch),
		/// read back by Ghostscript at 100 dpi (a pixel a unit); beside it the same page drawn on a bitmap.
		/// </summary>
		static Bitmap[] PrintedAndDrawn(Action<PrintPageEventArgs> page)
		{
			var drawn = new Bitmap(827, 1169);
			using (Graphics g = Graphics.FromImage(drawn))
			{
				g.Clear(Color.White);
				page(new PrintPageEventArgs(g, Rectangle.Empty, new Rectangle(0, 0, 827, 1169), new PageSettings()));
			}
			string ps = Path.GetTempFileName();
			IntPtr h = IntPtr.Zero;
			Assert.Equal(0, GdipGetPostScriptGraphicsContext(ps, 827 * 72 / 100, 1169 * 72 / 100, 300, 300, ref h));
			using (var g = (Graphics)typeof(Graphics).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr) }, null).Invoke(new object[] { h }))
			{
				page(new PrintPageEventArgs(g, Rectangle.Empty, new Rectangle(0, 0, 827, 1169), new PageSettings()));
				GdipGetPostScriptSavePage(h);
			}
			using (var gs = System.Diagnostics.Process.Start("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=png16m -r100 -sOutputFile=" + ps + ".png " + ps))
				gs.WaitForExit();
			var printed = new Bitmap(ps + ".png");
			File.Delete(ps);
			File.Delete(ps + ".png");
			return new[] { printed, drawn };
		}

		/// <summary>The share of the drawn page's dark pixels that the printed page has within a pixel of the same place.</summary>
		static double Matching(Bitmap[] pages)
		{
			int dark = 0, found = 0;
			for (int y = 1; y < 1168; y++)
				for (int x = 1; x < 826; x++)
					if (pages[1].GetPixel(x, y).GetBrightness() < 0.5f)
					{
						dark++;
						bool near = false;
						for (int d = 0; d < 9 && !near; d++)
							near = pages[0].GetPixel(x + d % 3 - 1, y + d / 3 - 1).GetBrightness() < 0.5f;
						if (near) found++;
					}
			return dark == 0 ? 0 : (double)found / dark;
		}

		[Fact]
		public void PrintedRegisterPageHasThePreviewsLayout()
		{
			var doc = ServicesHelper.Create<Kartoteka>();
			doc.Rows = f.Assets;
			using (var pr = Services.Get<IPrint>())
			{
				double m = Matching(PrintedAndDrawn(e =>
				{
					using (var ins = pr.Prepare(doc))
						ins.GetType().GetMethod("document_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ins, new object[] { null, e });
				}));
				Assert.InRange(m, 0.9, 1);
			}
		}

		[Fact]
		public void RegisterPrintSumsEachPageAndCarriesThemOver()
		{
			var doc = ServicesHelper.Create<Kartoteka>();
			doc.Rows = f.Assets;
			var pages = Print(doc, null);
			Assert.Equal(2, pages.Count);
			Assert.Contains("|PR/48|", pages[0]);
			Assert.Contains("|PR/70|", pages[1]);
			// this page, previous pages, total: 48 rows × 2 × 10.50 on page 1, 22 on page 2
			Assert.Contains("1,008.00|96|0.00|0|", pages[0]);
			Assert.Contains("1,470.00|140|1,008.00|96|", pages[1]);
			Assert.Contains("462.00|This page|44", pages[1]);
		}

		[Fact]
		public void PreviewCountsThePagesAndItsSpreadsheetExportHoldsRowsAndTotals()
		{
			var doc = ServicesHelper.Create<Kartoteka>();
			doc.Rows = f.Assets;
			using (var pr = Services.Get<IPrint>())
			using (var ins = pr.Prepare(doc))
			{
				var bar = (System.Windows.Forms.ToolStrip)ins.GetPreview().Controls.Find("toolStrip1", false)[0];
				Assert.EndsWith(" 2", bar.Items["lblIloscStron"].Text);
				string xls = Path.GetTempFileName();
				ins.ExportHTML(xls);
				string html = File.ReadAllText(xls);
				File.Delete(xls);
				Assert.Contains("PR/70", html);
				Assert.Contains("1,470.00", html);
			}
		}

		[Fact]
		public void ClosedModalPreviewLeavesNoTransactionOpen()
		{
			Assert.Contains("|PR/3|", Podglad(() => InwentaryzacjaSidebar.PokazWydrukRoznic(null)));
			Assert.Equal(0L, ProgramStart.Read(p => p.DB.ExecuteQueryFirst("SELECT count(*) FROM pg_stat_activity WHERE datname = current_database() AND state = 'idle in transaction'")[0]));
		}

		[Fact]
		public void RoomCardListsTheLocationsAssets()
		{
			var pages = Print(ServicesHelper.Create<KartaPomieszczenia>(), f.Lok);
			string all = string.Join("|", pages.ToArray());
			Assert.Contains("Sala PRN", all);
			for (int i = 1; i <= 70; i++)
				Assert.Contains("|PR/" + i + "|", all);
		}

		[Fact]
		public void StocktakePrintsListDifferencesAndCountedAssets()
		{
			// an asset of the closed stocktake that nobody counted is a shortage
			ProgramStart.Run(p => { var st = p.New<DB.SrodekTrwaly>(); st.Kod = "PR/BRAK"; st.Nazwa = "Krzesło"; st.Ilosc = 1; st.Wartosc = 10.5m; st.Stan = DB.STStan.Zinwentaryzowany; p.Insert(st); });
			string roznice;
			try { roznice = string.Join("|", Print(ServicesHelper.Create<Roznice>(), null).ToArray()); }
			finally { ProgramStart.Run(p => p.Delete(p.GetFirstBy<DB.SrodekTrwaly>("Kod", "PR/BRAK"))); }
			Assert.Contains("|PR/3|", roznice);
			Assert.Contains("|PR/BRAK|", roznice);
			Assert.DoesNotContain("|PR/4|", roznice);
			string natura = string.Join("|", Print(ServicesHelper.Create<ZNatury>(), null).ToArray());
			Assert.Contains("|PR/70|", natura);
		}

		[Fact]
		public void TransferAndHandoverDocumentsShowTheChange()
		{
			var move = ServicesHelper.Create<Przesuniecie>(); move.Zmiana = f.Zmiana;
			string m = string.Join("|", Print(move, f.Assets[0]).ToArray());
			Assert.Contains("Magazyn PRN", m);
			Assert.Contains("PR/1", m);
			var hand = ServicesHelper.Create<Przekazanie>(); hand.Zmiana = f.Zmiana;
			string h = string.Join("|", Print(hand, f.Assets[0]).ToArray());
			Assert.Contains("Protokół przekazania z " + f.Zmiana.Czas.ToLongDateString(), h);
			Assert.Contains("Sala PRN", h);
		}

		[Fact]
		public void DepreciationDocumentsOfTheLoadedModuleShowTheirAssets()
		{
			System.Reflection.Assembly amort = null;
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
				if (a.GetName().Name == "Inwentaryzacja.Amortyzacja") amort = a;
			var rows = f.Assets.GetRange(0, 3);
			var texts = new Dictionary<string, string>();
			foreach (string name in new[] { "DokumentOT", "DokumentLT", "KartaSrodka" })
			{
				var doc = (IPrintPage)Activator.CreateInstance(amort.GetType("Inwentaryzacja.Amortyzacja." + name));
				doc.GetType().GetProperty("Rows").SetValue(doc, rows, null);
				texts[name] = string.Join("|", Print(doc, null).ToArray());
			}
			// OT: one form for the batch, its numbers and total quantity; LT and the asset card: one per asset
			Assert.Contains("|6|Środek trwały|Krzesło 1|PR/1, PR/2, PR/3|", texts["DokumentOT"]);
			Assert.Contains("|Krzesło 3|PR/3|", texts["DokumentLT"]);
			Assert.Contains("|PR/3|Krzesło 3|", texts["KartaSrodka"]);
		}

		/// <summary>Runs a job that ends in a modal print preview: answers a modal window before it with OK (after <paramref name="form"/>
		/// has filled it in), returns the texts of the preview's pages and closes it.</summary>
		static string Podglad(Action job, Action<Form> form = null)
		{
			string texts = null;
			using (var timer = new Timer { Interval = 300 })
			{
				timer.Tick += (o, e) =>
				{
					foreach (Form fm in Application.OpenForms.Cast<Form>().ToArray())
						if (fm is Dorvetec.Print.PreviewWindow)
						{
							var ins = (IPrintInstance)fm.Controls[0].GetType().GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fm.Controls[0]);
							texts = string.Join("|", PrintFixture.Pages(ins).ToArray());
							fm.Close();
						}
						else if (fm.Modal) { form?.Invoke(fm); fm.DialogResult = DialogResult.OK; }
				};
				timer.Start();
				job();
			}
			return texts;
		}

		[Fact]
		public void DepreciationTableAndPostingOrderFromTheirScreens()
		{
			ProgramStart.Run(p =>
			{
				var mpk = p.New<Inwentaryzacja.Amortyzacja.MPK>(); mpk.Konto = "PRN-MPK"; mpk.Nazwa = "Drukarnia PRN"; mpk.KontoWN = "402"; p.Insert(mpk);
				var s = Amort.Nowy(p, "PRN-AM", 2400, 50, new DateTime(2035, 1, 1)); s.MPK1 = mpk; s.MPKUdzial1 = 100; p.Update(s);
				Amort.Przelicz(p, s);
			});
			// the table of 2035 (the form's year and "selected only" set as the user would), then the PK of March 2035 (yearly PK: the whole year)
			string tabela = Podglad(() => Inwentaryzacja.Amortyzacja.AmortyzacjaSidebar.DrukujTabeleAmortyzacji(null),
				fm => { var t = (Inwentaryzacja.Amortyzacja.Kontrolki.TabelaAmortyzacjiForm)fm; t.Rok.Value = 2035; t.Zaznaczone.Checked = false; });
			Assert.Contains("Tabela odpisów amortyzacyjnych za rok 2035", tabela);
			Assert.Contains("|1,100.00|100.00|1|100.00|PRN-AM|", tabela); // Feb-Dec 100 a month
			Inwentaryzacja.Amortyzacja.AmortyzacjaSidebar.DrukujPK(null);
			IGUI gui = Services.Get<IGUI>();
			if (!gui.Form.Visible) gui.Form.Show();
			Application.DoEvents();
			((DateTimePicker)gui.Content.Controls.Find("dtOkres", true)[0]).Value = new DateTime(2035, 3, 1);
			string pk = Podglad(() => ((Button)gui.Content.Controls.Find("btnDalej", true)[0]).PerformClick());
			Assert.Contains("POLECENIE KSIĘGOWANIA ZA 2035", pk);
			Assert.Contains("|PRN-MPK|1,100.00|402|Drukarnia PRN|", pk);
		}

		[Fact]
		public void RtfTemplateTakesTheAssetsColumns()
		{
			var st = (DB.SrodekTrwaly)f.Assets[1];
			Assert.Equal(@"{\rtf1 Kod: PR/2, Nazwa: Krzes\'b3o 2, [Brak]}", st.Podstaw(@"{\rtf1 Kod: [Kod], Nazwa: [Nazwa], [Brak]}"));
		}

		static Design LabelDesign(int mmW, int mmH)
		{
			var d = new Design();
			d.Root.Szerokość = mmW; d.Root.Wysokość = mmH;
			d.Items.Add(new Kod2D { X = 2, Y = 2, Width = 80, Height = 80, Pole = "Kod", Źródło = Źródło.Pole, RodzajKodu = RodzajKodu2D.QR });
			d.Items.Add(new PoleTekstowe { X = 25, Y = 2, Width = 85, Height = 20, Pole = "Nazwa", Źródło = Źródło.Pole });
			return d;
		}

		/// <summary>Prints the rows with the design through the label printer onto bitmaps of the given paper (1/100 inch).</summary>
		static List<Result> PrintLabels(Design d, IEnumerable<IRow> rows, int paperW, int paperH)
		{
			var p = new LabelPages(d);
			foreach (var r in rows) p.AddRow(r);
			var pages = p.Print(paperW, paperH);
			var reader = new BarcodeReader();
			reader.Options.PossibleFormats = new[] { BarcodeFormat.QR_CODE };
			return pages.ConvertAll(b => reader.Decode(b));
		}

		[Fact]
		public void LabelsPrintOnePagePerRowWithReadableCodes()
		{
			var rows = f.Assets.GetRange(0, 3);
			var res = PrintLabels(LabelDesign(50, 25), rows, 197, 98);
			Assert.Equal(new[] { "PR/1", "PR/2", "PR/3" }, res.ConvertAll(r => r == null ? null : r.Text).ToArray());
		}

		[Fact]
		public void RegisterPrintsLabelsOfTheSelectedAssetsAndMarksThemOnlyOncePrinted()
		{
			string path = LabelDesigner.DESIGN_ASSET_PATH;
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var fs = File.Create(path)) LabelDesign(50, 25).Save(fs);
			try
			{
				InwentaryzacjaSidebar.PokazKartotekeSrodkow(null);
				IGUI gui = Services.Get<IGUI>();
				var b = (SrodekTrwalyBrowser)gui.Content;
				if (!gui.Form.Visible) gui.Form.Show();
				Application.DoEvents();
				b.Browser.ClearSelection();
				foreach (DataGridViewRow row in b.Browser.Rows) row.Selected = Array.IndexOf(new[] { "PR/1", "PR/2", "PR/3" }, b.Records[row.Index].Kod) >= 0;
				var btnPrint = ((ToolStrip)b.Controls.Find("tsActions", true)[0]).Items["btnPrint"];
				TestGUI.ButtonAnswer = 0; // selected assets, one label per unit
				Func<DialogResult, bool> drukuj = answer =>
				{
					using (var timer = new Timer { Interval = 300 })
					{
						timer.Tick += (o, e) => { foreach (Form fm in Application.OpenForms.Cast<Form>().ToArray()) if (fm.Modal) fm.DialogResult = answer; };
						timer.Start();
						btnPrint.PerformClick();
					}
					return ProgramStart.Read(p => p.GetById<DB.SrodekTrwaly>(((DB.SrodekTrwaly)f.Assets[2]).ID)).EtykietaWydrukowana;
				};
				Assert.False(drukuj(DialogResult.Cancel));
				// the README's stand-in printer (CUPS-PDF queue) takes the 6 labels; with no printer at all Mono refuses to print
				if (PrinterSettings.InstalledPrinters.Count > 0)
					Assert.True(drukuj(DialogResult.OK));
				else
					Assert.Throws<InvalidPrinterException>(() => drukuj(DialogResult.OK));
			}
			finally
			{
				File.Delete(path);
				TestGUI.ButtonAnswer = -1;
			}
		}

		[Fact]
		public void LabelIsScaledAndTurnedToThePaperUnlessSwitchedOff()
		{
			Func<Result, float> size = r => Math.Abs(r.ResultPoints[2].X - r.ResultPoints[1].X) + Math.Abs(r.ResultPoints[2].Y - r.ResultPoints[1].Y);
			var row = new[] { f.Assets[0] };
			Design d = LabelDesign(50, 25); // on paper of the same size (197 × 98 hundredths of an inch)
			Result plain = PrintLabels(d, row, 197, 98)[0];
			Result big = PrintLabels(d, row, 394, 196)[0];
			Assert.InRange(size(big) / size(plain), 1.9f, 2.1f);
			Result turned = PrintLabels(d, row, 98, 197)[0];
			// top-left to top-right finder runs downwards once the label is turned by 90°
			Assert.True(Math.Abs(turned.ResultPoints[2].Y - turned.ResultPoints[1].Y) > Math.Abs(turned.ResultPoints[2].X - turned.ResultPoints[1].X));
			d.Root.NieSkaluj = true; d.Root.NieObracaj = true;
			Result kept = PrintLabels(d, row, 400, 800)[0];
			Assert.InRange(size(kept) / size(plain), 0.9f, 1.1f);
			Assert.True(Math.Abs(kept.ResultPoints[2].X - kept.ResultPoints[1].X) > Math.Abs(kept.ResultPoints[2].Y - kept.ResultPoints[1].Y));
		}
	}
}
