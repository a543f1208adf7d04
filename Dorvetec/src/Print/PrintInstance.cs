/*
 * Lays out a printable design for a parent row into page instances and sends them to a printer, a
 * preview window, a PDF document or an HTML file. GetPages is the shared layout step: it runs
 * Engine over the design with the persistence service and returns the pages, which each output
 * then paints through its own exporter. Printing follows the PrintDocument model. Print stores the
 * dialog's printer settings and page range, then document.Print raises document_PrintPage once per
 * sheet. PrintPage lays out the pages on its first call, keeps them in the pages field for the
 * rest of the job, and advances an index until the range ends.
 */
using System;
using System.Collections.Generic;
using Dorvetec.ServiceProvider;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Drawing.Printing;

namespace Dorvetec.Print {
	internal class PrintInstance : IPrintInstance, IDisposable {

		/// <summary>
		/// Owned by this instance. Its PrintPage event is wired in the constructor, and Dispose
		/// releases it.
		/// </summary>
		private PrintDocument document;
		private IPrintPage design;
		private IRow parent;
		/// <summary>
		/// One-based page number for the CurrentPage range; -1 means none. For example, 3 with a
		/// two-page layout prints index Math.Min(3,2)-1 = 1.
		/// </summary>
		private int pageCurrent = -1;
		/// <summary>
		/// Zero-based index of the next page to print. It is reset whenever pages are laid out.
		/// </summary>
		private int page;
		/// <summary>
		/// When true, every printed page gets the demo text and brand icon in its top-left and
		/// bottom-right corners.
		/// </summary>
		private bool overlay;

		/// <summary>
		/// The range and page bounds are set only by a non-quiet Print. A quiet Print keeps the
		/// last dialog's values, or the default enum value AllPages on a fresh instance.
		/// </summary>
		private PrintRange range;
		private int pageFrom;
		private int pageTo;

		/// <summary>
		/// Obtained once in the constructor, passed to every Engine run, and disposed with this
		/// instance.
		/// </summary>
		private IPersistence p;

		private Printer printer;

		private bool quiet;
		/// <summary>
		/// Per-job layout cache used by PrintPage. Print clears it so the next job lays out again.
		/// </summary>
		private IList<IPrintPageInstance> pages;

		public int CurrentPage {
			get {
				return pageCurrent;
			}
			set {
				pageCurrent = value;
			}
		}

		public IPrintPage Design {
			get {
				return design;
			}
			set {
				design = value;
			}
		}


		public PrintInstance(Printer printer, IPrintPage design, IRow parent) {
			this.printer = printer;
			this.design = design;
			this.parent = parent;

			document = new PrintDocument();
			document.DefaultPageSettings.Landscape = design.Landscape;
			document.PrintPage += new PrintPageEventHandler(document_PrintPage);

			p = Services.Get<IPersistence>();

			// If the license service throws NotImplementedException, the overlay is turned on.
			try {
				overlay = Services.Get<ServiceProvider.ILicense>().Demo;
			} catch (NotImplementedException) {
				overlay = true;
			}
		}

		public void Dispose() {
			p.Dispose();
			document.Dispose();
		}

		/// <summary>
		/// Pokaż widok drukowania.
		/// </summary>
		public void ShowPreview(bool modal) {
			PreviewWindow preview = new PreviewWindow(GetPreview());
			if (modal)
				preview.ShowDialog();
			else
				preview.Show();
		}

		/// <summary>
		/// Pobierz kontrolkę zawierającą podgląd wydruku.
		/// </summary>
		public System.Windows.Forms.Control GetPreview() {
			PreviewPanel preview = new PreviewPanel(this);
			return preview;
		}

		/// <summary>
		/// With null graphics, a 1x1 bitmap supplies a Graphics for measurement and is disposed
		/// afterwards. A Graphics passed in by the caller is used but not disposed here.
		/// </summary>
		public IList<IPrintPageInstance> GetPages(Graphics graphics, int width, int height) {
			Bitmap bmp = null;
			if (graphics == null) {
				// Bez grafiki, utwórz jeszcze raz wirtualną
				bmp = new Bitmap(1, 1);
				graphics = Graphics.FromImage(bmp);
			}

			try {
				Engine engine = new Engine(width, height, graphics);
				engine.Quiet = quiet;
				engine.Print(design, parent, p);
				return engine.Pages;
			} finally {
				if (bmp != null) {
					graphics.Dispose();
					bmp.Dispose();
				}
			}
		}

		/// <summary>
		/// With quiet true, no dialog is shown: the document prints with its current printer
		/// settings and the stored range.
		/// </summary>
		public void Print(bool quiet) {
			this.quiet = quiet;
			if (!quiet) {
				// Wyświetl dialog drukowania
				PrintDialog dialog = new PrintDialog();
				// The Current Page option is offered only once CurrentPage has been set away from
				// -1.
				dialog.AllowCurrentPage = (pageCurrent == -1 ? false : true);
				dialog.AllowSomePages = true;
				dialog.UseEXDialog = true;

				dialog.PrinterSettings.FromPage = 1;
				dialog.PrinterSettings.ToPage = 1;
				dialog.Document = document;
				dialog.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

				// Hack 1: [bug system] 
				// http://msdn.microsoft.com/en-us/library/modk9zh2.aspx :
				// 
				// On a Windows 7 x64 system with at least one PCL6 printer driver installed, 
				// when an application calls the 
				// PrintDialog.ShowDialog() method, the PCL6 driver may replace the application's
				// current default PrinterSettings.DefaultPageSettings.PaperSize value with the 
				// driver's PaperSize value. 

				PaperSize size = (PaperSize)dialog.PrinterSettings.DefaultPageSettings.PaperSize;
				// Paper size and printer name are captured before the dialog opens, so the check
				// after it can tell whether only the printer changed.
				string printerName = dialog.PrinterSettings.PrinterName;

				// Cancelling returns before anything is printed, and the stored range is left
				// unchanged.
				if (dialog.ShowDialog() != DialogResult.OK)
					return;

				// Hack 2: [bug system] 
				//
				// First, the Driver may not replace the user-selected PrinterSettings.PrinterName with the 
				// PrinterSettings.PrinterName property of the PrintDocument.
				//
				// Further, setting PrintDocument.DefaultPageSettings.PaperSize equal to the paper
				// size of another physical printer, results in a "Windows 7 x64 driver error". 
				if (size.Width == dialog.PrinterSettings.DefaultPageSettings.PaperSize.Width &&
					size.Height == dialog.PrinterSettings.DefaultPageSettings.PaperSize.Height &&
					size.RawKind == dialog.PrinterSettings.DefaultPageSettings.PaperSize.RawKind &&
					printerName != dialog.PrinterSettings.PrinterName
					) {
					// Reset everything but printer name back to defaults
					PrinterSettings settings = new PrinterSettings();
					// A new PrinterSettings starts from system defaults, so only the chosen
					// printer carries over and the previous printer's paper size is dropped.
					settings.PrinterName = dialog.PrinterSettings.PrinterName;
					document.PrinterSettings = settings;
				} else {
					// Print a with user customized settings
					document.PrinterSettings = dialog.PrinterSettings;
				}

				// These values decide which pages PrintPage emits; FromPage and ToPage are
				// one-based.
				range = dialog.PrinterSettings.PrintRange;
				pageFrom = dialog.PrinterSettings.FromPage;
				pageTo = dialog.PrinterSettings.ToPage;
			}

			try {
				// Blocks while PrintPage events run, until one of them sets HasMorePages to false.
				document.Print();
			} catch (System.ComponentModel.Win32Exception x) {
				// The message box appears only in interactive mode, but the error handler receives
				// the exception either way.
				if (!quiet)
					Services.Get<IGUI>().MessageBox("Podczas drukowania wystąpił błąd. Upewnij się, że drukarka jest dostępna i " +
						"gotowa do wydruku.\n\n" +
						"Informacje techniczne o błędzie: " + x.Message + "\n" + x.StackTrace,
						MessageBoxIcon.Error);
				Services.Get<IErrorHandler>().Handle(x, false, false);
			} finally {
				pages = null;
			}
		}

		/// <summary>
		/// Lays out pages at a fixed 745x1169 size, swapped for landscape, on a bitmap Graphics.
		/// Each page becomes a PDF page of that page's own size, painted through PDFExporter, with
		/// one progress step per page.
		/// </summary>
		private PDFDocument PrepareDocument() {

			int width, height;
			if (design.Landscape) {
				height = 745;
				width = 1169;
			} else {
				width = 745;
				height = 1169;
			}

			// This local list shadows the pages field, so an export never touches the print job's
			// cache.
			IList<IPrintPageInstance> pages = GetPages(null, width, height);

			PDFDocument document = new PDFDocument();
			using (var progress = Services.Get<IGUI>().StartProgressBar("Generowanie dokumentu PDF.", pages.Count)) {
				document.DocInfo.Creator = "Dorvetec";
				document.DocInfo.Author = DorvetecEnv.User;

				PDFPages pages1 = document.Catalog.Pages;
				foreach (IPrintPageInstance page in pages) {
					PDFPage page1 = pages1.NewPage(PDFUnit.FromGDI(page.Width), PDFUnit.FromGDI(page.Height));

					using (PDFExporter exporter = new PDFExporter(page1)) {
						page.Paint(exporter);
						progress.Inc();
					}
				}
			}
			return document;
		}

		public void ExportPDF(string file) {
			var document = PrepareDocument();
			using (Services.Get<IGUI>().StartMessage("Zapisywanie pliku.")) {
				using (PDFWriter writer = new PDFWriter(file)) {
					document.Write(writer);
				}
			}
		}
		public void ExportPDF(Stream stream) {
			var document = PrepareDocument();
			using (Services.Get<IGUI>().StartMessage("Zapisywanie pliku.")) {
				using (PDFWriter writer = new PDFWriter(stream)) {
					document.Write(writer);
				}
			}
		}

		/// <summary>
		/// Uses a single 745-wide layout with a height limit of int.MaxValue-1 rather than a sheet
		/// height. Each page's HTML fragment is written between body tags. StreamWriter's default
		/// UTF-8 encoding matches the meta charset.
		/// </summary>
		public void ExportHTML(string file) {
			int width = 745;
			int height = int.MaxValue - 1;

			IList<IPrintPageInstance> pages = GetPages(null, width, height);

			using (var writer = new StreamWriter(file)) {
				using (var progress = Services.Get<IGUI>().StartProgressBar("Generowanie dokumentu.", pages.Count)) {
					writer.WriteLine("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\"></head><body>");

					foreach (IPrintPageInstance page in pages) {
						using (var exporter = new HTMLExporter()) {
							page.Paint(exporter);
							writer.WriteLine(exporter.Flush());
							progress.Inc();
						}
					}

					writer.WriteLine("</body></html>");
				}
			}
		}

		/// <summary>
		/// libgdiplus places and sizes printed text in points, and all else in 1/100 inch: the page is laid out and
		/// painted as the preview does, on a bitmap at the printer's resolution, and printed as an image.
		/// </summary>
		private void document_PrintPage(object sender, PrintPageEventArgs e) {
			// k is DpiX/100 clamped to the range 1..4. At 300 dpi, k is 3, so a PageBounds width
			// of 827 gives a 2481-pixel bitmap. At 96 dpi, 0.96 is raised to 1, and 600 dpi is
			// capped at 4.
			float k = Math.Max(1f, Math.Min(4f, e.Graphics.DpiX / 100f));
			using (Bitmap bmp = new Bitmap((int)Math.Ceiling(e.PageBounds.Width * k), (int)Math.Ceiling(e.PageBounds.Height * k))) {
				using (Graphics g = Graphics.FromImage(bmp)) {
					g.ScaleTransform(k, k);
					// The scale transform lets PrintPage keep drawing in page units. HasMorePages
					// is copied back because PrintPage sets it on this wrapper.
					PrintPageEventArgs onBitmap = new PrintPageEventArgs(g, e.MarginBounds, e.PageBounds, e.PageSettings);
					PrintPage(onBitmap);
					e.HasMorePages = onBitmap.HasMorePages;
				}
				// Drawing into the page-bounds rectangle scales the bitmap back down by k.
				e.Graphics.DrawImage(bmp, new RectangleF(0, 0, e.PageBounds.Width, e.PageBounds.Height));
			}
		}

		/// <summary>
		/// Width and height come from the printable area minus its offset, swapped for landscape.
		/// For example, X 20 and Width 807 give a width of 787.
		/// </summary>
		private void PrintPage(PrintPageEventArgs e) {

			RectangleF pa = e.PageSettings.PrintableArea;
			// Mono's CUPS printing leaves the printable area empty: then the whole page is printable.
			if (pa.Width <= 0 || pa.Height <= 0)
				pa = e.PageBounds;

			int width, height;
			if (design.Landscape) {
				width = (int)(pa.Height - pa.Y);
				height = (int)(pa.Width - pa.X);
			} else {
				width = (int)(pa.Width - pa.X);
				height = (int)(pa.Height - pa.Y);
			}

			// Only the first call of a job lays out pages and picks the start. With SomePages,
			// pageFrom 5 and 3 pages start at index 2. Ranges other than SomePages and AllPages
			// start from pageCurrent.
			if (pages == null) {
				pages = GetPages(e.Graphics, width, height);
				if (range == PrintRange.SomePages)
					page = Math.Min(pageFrom, pages.Count) - 1;
				else if (range == PrintRange.AllPages)
					page = 0;
				else
					page = Math.Min(pageCurrent, pages.Count) - 1;
			}

			// Przesuń tak, żeby zacząć w lewym róku dopuszczalnego obszaru
			e.Graphics.TranslateTransform(pa.X, pa.Y);

			IPrintPageInstance cpage = pages[page];
			// Saving here lets Restore undo only the centering, so the overlay is drawn relative
			// to the printable area.
			GraphicsState state = e.Graphics.Save();

			// Centrowanie
			float transformX = (width - cpage.UsedWidth) / 2f;
			float transformY = (height - cpage.Height) / 2f;
			// Horizontal centering uses the page's used width, and vertical centering uses its
			// full height. A width of 787 and UsedWidth 700 shift the page by 43.5.
			e.Graphics.TranslateTransform(transformX, transformY);

			using (GraphicsExporter exporter = new GraphicsExporter(e.Graphics)) {
				cpage.Paint(exporter);
			}
			e.Graphics.Restore(state);

			if (overlay) {
				Font font = new Font(FontFamily.GenericSansSerif, 8);
				string txt = "Wersja demo";

				e.Graphics.DrawImage(Services.Get<IBrand>().Icon.ToBitmap(), 10, 10, 10, 10);
				e.Graphics.DrawString(txt, font, Brushes.Black, 25, 10);

				SizeF size = e.Graphics.MeasureString(txt, font);

				e.Graphics.DrawImage(Services.Get<IBrand>().Icon.ToBitmap(), width - size.Width - 25, height - size.Height - 10, 10, 10);
				e.Graphics.DrawString(txt, font, Brushes.Black, width - size.Width - 10, height - size.Height - 10);
			}

			// With SomePages, printing stops after index Math.Min(pageTo, count)-1; for example,
			// from 2 to 3 prints indices 1 and 2. Ranges other than SomePages and AllPages print
			// exactly one page.
			page++;
			if (range == PrintRange.SomePages) {
				e.HasMorePages = page < Math.Min(pageTo, pages.Count);
			} else if (range == PrintRange.AllPages) {
				e.HasMorePages = page < pages.Count;
			} else
				e.HasMorePages = false;
		}
	}
}
