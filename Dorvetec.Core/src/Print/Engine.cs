using System;
using System.Collections.Generic;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print {
	/// <summary>
	/// Silnik wykonawczy mechanizmu drukujacego.
	/// </summary>
    public class Engine {

		/// <summary>
		/// Highest page number handed out so far; NewPage raises it before building each page, so
		/// the first page is 1.
		/// </summary>
		private int lastPage;
		private int width;
		private int height;
		private List<IPrintPageInstance> pages;
		private Graphics layoutGraphics = null;
		private bool quiet;

		public List<IPrintPageInstance> Pages {
			get {
				return pages;
			}
		}

		public bool Quiet {
			get {
				return quiet;
			}
			set {
				quiet = value;
			}
		}

		public Engine(int width, int height) {
			this.width = width;
			this.height = height;
			this.lastPage = 0;
			this.pages = new List<IPrintPageInstance>();
		}

		public Engine(int width, int height, Graphics layoutGraphics)
			: this(width, height) {
			this.layoutGraphics = layoutGraphics;
		}

		/// <summary>
		/// Wykonuje generacje raportu podstawe podanego wzorca.
		/// </summary>
		/// <param name="design">Wzorzec raportu.</param>
		/// <param name="parent">Rekord identyfikujacy dane do raportu.</param>
		public void Print(IPrintPage design, IRow parent, IPersistence p) {
			DorvetecTrace.Print.TraceInformation("Rozpoczynanie\t" + design.GetType().Name);

			// A null collection is allowed and reaches DataSource as is; the progress bar then
			// counts it as one step.
			ICollection<IRow> rows = design.GetDataSource(p, parent);

			IProgressBar bar;
			if (this.quiet)
				bar = null;
			else
				bar = Services.Get<IGUI>().StartProgressBar(DorvetecLocale.Current.Print_Printing, ((rows == null) ? 1 : rows.Count));

			try {
				IPrintSectionInstance table = null;

				if (bar != null)
					bar.IsCancellable = true;

				if (this.layoutGraphics != null)
					design.LayoutGraphics = this.layoutGraphics;

				DataSource rowiter = new DataSource(rows);
				// Moves onto the first row before anything binds, so headers see rowiter.Current;
				// with no rows Current stays null and later steps take the no-data branches.
				rowiter.Next();

				// przygotowanie naglowka wydruku
				IPrintSectionInstance header = design.PrintHeader.MakeInstance();
				// The print header may use the full engine height, since it is split across pages
				// later when it does not fit.
				header.AvailableHeight = height;
				header.Bind(p, rowiter.Current, parent);
				header.RunSectionBound(rowiter.Current, parent);

				int no = 0;
				IPrintPageInstance page = null;
				IPrintSectionInstance printfooter = null;
				IPrintSectionInstance rest = null;
				int avail = 0;
				// One pass per page. The loop leaves only on cancel, on a page header taller than
				// the page, or once the print footer has been fully placed.
				while (bar == null || !bar.IsCancelled) {
					no++;

					if (bar != null)
						bar.Message = DorvetecLocale.Current.Print_Progress.F(no, bar.Value);

					// jesli nie ma strony, tworze nowa
					if (page == null) {
						DorvetecTrace.Print.TraceInformation("Tworzenie nowej strony ("+no+")");

						// tworze stowarzyszona ze mna strone
						page = this.NewPage(design);

						// zaznaczam ze caly miejsca da sie wykorzystac
						avail = page.Height;
					}

					// naglowek strony
					IPrintSectionInstance pageHeader = design.PageHeader.MakeInstance();
					pageHeader.AvailableHeight = avail;
					pageHeader.Bind(p, rowiter.Current, parent);
					pageHeader.RunSectionBound(rowiter.Current, parent);
					page.AddSection(pageHeader);
					avail -= pageHeader.Height;

					// A page header that does not fit would leave no room for anything, and every
					// later page would fail the same way, so layout stops here.
					if (avail < 0) {
						DorvetecTrace.Print.TraceWarning("Nagłówek " + design.GetType().Name + " nie wszedł na stronę " + this.lastPage + ", zabrakło " + -avail);
						break;
					}

					IPrintSectionInstance psfi = design.PageFooter.MakeInstance();
					// Room for the page footer is reserved now, before any content, but it is
					// bound and added only at the end of the page.
					avail -= psfi.Height;

					// Jeżeli nagłówek wydruku nie został jeszcze w całości wydrukowany
					if (header != null) {
						// jeżeli nagłówek się nie mieści i można go dzielić, to podziel go
						if (header.Height > avail && (header.Pattern == null || header.Pattern.AllowSplit)) {
							IPrintSectionInstance[] split = header.Split(avail);

							// split[0] is null when nothing of the header fits on this page;
							// split[1] is the remainder, or null once the header is done.
							if (split[0] != null) {
								split[0].RunSectionBound(rowiter.Current, parent);
								page.AddSection(split[0]);
								avail -= split[0].Height;
							}
							header = split[1];
						}
						// jeżeli header sie mieści w bloku, to drukuj go tu
						else {
							header.RunSectionBound(rowiter.Current, parent);
							page.AddSection(header);
							avail -= header.Height;
							header = null;
						}
					} // koniec warunku ze header!=null

					// jeżeli header jest nulowy (tzn. albo wcale nie był potrzeby,
					// albo w poprzedniej iteracji header wszedł w całości na stronę),
					// to wtedy trzeba wcisnąć go na strone lub spróbować z footerem
					IPrintSectionInstance tableHeader = null;
					IPrintSectionInstance psit_footer = null;
					if (header == null) {
						// Stays true unless the table header had to overflow; the table footer is
						// then not reserved on this page.
						bool ok = true; // mozna podwsadzac dalsze nagłówki i stopki wedle reszty miejsca

						if (rowiter.Current != null || design.TableHeader.PrintWhenNoData) {
							tableHeader = design.TableHeader.MakeInstance();
							tableHeader.AvailableHeight = avail;
							tableHeader.Bind(p, rowiter.Current, parent);
							tableHeader.RunSectionBound(rowiter.Current, parent);
							// A table header that neither fits nor may split is dropped from this
							// page, but ok stays true.
							if (tableHeader.Height <= avail || tableHeader.Pattern.AllowSplit) {
								ok = tableHeader.Height <= avail;
								page.AddSection(tableHeader);
								avail -= tableHeader.Height;
							}
						}

						if ((rowiter.Current != null || design.TableFooter.PrintWhenNoData) && ok) {
							psit_footer = design.TableFooter.MakeInstance();
							avail -= psit_footer.Height;
						}
					}

					bool something_in_block = false;

					// teraz będe drukować dane -- jeżeli footer sie zmiesci
					while (rowiter.HasNext || rowiter.Current != null) {

						// jezeli miejsca juz nie da sie wykorzystac
						if (avail <= 0)
							break; // zakoncz i wychodz na liste stron

						// jezeli nie ma rozpoczetej sekcji, trzeba wygenerować nową dla detalu
						if (table == null) {
							table = design.DataRow.MakeInstance();
							table.AvailableHeight = avail;
							table.Bind(p, rowiter.Current, parent);

							// A page break raised while binding the new row ends the page before
							// the row is placed; table is kept and placed on the next page.
							if (design.GetAndClearPageBreak())
								break;
						}

						// tutaj przez sekcje rozumiem zawsze -- wiersz danych, dzieci dla hierarchicznych
						// jeżeli wiersz miesci sie na stronie
						if (table.Height <= avail) {
							// drukuj i przesun sie w danych dalej
							table.RunSectionBound(rowiter.Current, parent);
							// Advance only after RunSectionBound, which still needs the row just
							// placed as Current.
							rowiter.Next();
							if (bar != null)
								bar.Inc();
							something_in_block = true;
							page.AddSection(table);
							avail -= table.Height;
							table = null; // i daj mi nastepną sekcje do wydrukowania
						}
						// jesli wiersza nie mozna zmiescic na stronie
						else {
							// jesli pattern użytkownika pozwala ciąć
							// to daj mu sie podzielić i skoncz szukac wierszy i dawaj nowa strone
							if (table.Pattern == null || table.Pattern.AllowSplit) {
								// Split(avail) gives the part that fits and the remainder, either
								// of which may be null.
								IPrintSectionInstance[] split = table.Split(avail);

								// jesli udało się wydrukować część wiersza na tej stronie
								if (split[0] != null) {
									split[0].RunSectionBound(rowiter.Current, parent);
									page.AddSection(split[0]);
									avail -= split[0].Height;
								}

								table = split[1]; // reszta przechodzi na nastepna strone
								break; // i skoncz szukac wierszy i danych i dawaj nam nowa strone
							}
							else {
								// jezeli wiersz jest za wysoki by zmiescic go na stronie i nie mozna go podzielic,
								// a na stronie nie ma jeszcze zadnego detalu

								// wydrukuj go w całości
								if (lastPage > 1 && !something_in_block) {
									table.RunSectionBound(rowiter.Current, parent);
									rowiter.Next();
									if (bar != null)
										bar.Inc();
									something_in_block = true;
									page.AddSection(table);
									avail -= table.Height;
									table = null; // i daj mi nastepną sekcje
									DorvetecTrace.Print.TraceWarning("Żadne detale " + design.GetType().Name + " nie weszły na stronę " + this.lastPage + ", zabrakło " + -avail);
								}

								break;
							}
						}

						// w szczegolnych przypadkach mozna chciec podzielic dokument wymuszonym koncem strony
						if (design.GetAndClearPageBreak())
							break;
					}

					// stopka wydruku

					if (rowiter.Current == null) {
						// Built once, with the full height available, when the last row has been
						// consumed. On later pages printfooter holds the remainder carried over.
						if (printfooter == null) {
							printfooter = design.PrintFooter.MakeInstance();
							printfooter.AvailableHeight = height;
							printfooter.Bind(p, rowiter.Current, parent);
							printfooter.RunSectionBound(rowiter.Current, parent);
						}

						// When it fits, rest is cleared, so the print-footer check below ends the
						// loop after this page.
						if (printfooter.Height <= avail) {
							avail -= printfooter.Height;
							rest = null;
						}
						else {
							// jeżeli stopka się nie mieści, to podziel ją, a resztę zapamiętaj w rest
							if (printfooter.Pattern == null || printfooter.Pattern.AllowSplit) {
								IPrintSectionInstance[] split = printfooter.Split(avail);
								printfooter = split[0];
								if (printfooter != null) {
									avail -= printfooter.Height;
								}

								rest = split[1];
							}
							else {
								// jeżeli nie mogę jej podzielić, to przerzuć ją na następną stronę
								rest = printfooter;
								// The whole footer moves on; printfooter is null here, so this
								// page gets no print footer and the loop goes on.
								printfooter = null;
							}
						}
					}



					// With an unbounded height, filler would be as tall as int.MaxValue less what
					// is used, so no filler is added.
					bool flushed = (height == int.MaxValue);

					// jeżeli stopka tabeli nie jest pływająca, wypełnij miejsce do dołu strony
					if (!design.TableFooter.Floating && !flushed) {
						flushed = true;
						// A one-pixel-wide empty section that takes up the rest of the page. It
						// pushes the footers that follow to the bottom, and only the first
						// non-floating footer gets it.
						IPrintSectionInstance unit = new SectionInstance(null);
						unit.Height = avail;
						unit.Width = 1;
						page.AddSection(unit);
						avail = 0;
					}

					if (psit_footer != null) {
						// Bound now rather than when reserved, so it sees the row that is current
						// after this page's rows.
						psit_footer.AvailableHeight = avail;
						psit_footer.Bind(p, rowiter.Current, parent);
						psit_footer.RunSectionBound(rowiter.Current, parent);
						page.AddSection(psit_footer);
					}

					if (printfooter != null) {
						if (!design.PrintFooter.Floating && !flushed) {
							flushed = true;
							IPrintSectionInstance unit = new SectionInstance(null);
							unit.Height = avail;
							unit.Width = 1;
							page.AddSection(unit);
							avail = 0;
						}
						printfooter.RunSectionBound(rowiter.Current, parent);
						page.AddSection(printfooter);
					}



					if (!design.PageFooter.Floating && !flushed) {
						flushed = true;
						IPrintSectionInstance unit = new SectionInstance(null);
						unit.Height = avail;
						unit.Width = 1;
						page.AddSection(unit);
						avail = 0;
					}

					psfi.AvailableHeight = avail;
					psfi.Bind(p, rowiter.Current, parent);
					psfi.RunSectionBound(rowiter.Current, parent);
					page.AddSection(psfi);

					// jeżeli stopka wydruku przeszła na następna stronę to wypchnij jej resztę
					if (printfooter != null) {
						// A null rest means the print footer is complete, and the report ends
						// after this page.
						if (rest == null)
							break;
						printfooter = rest;
						rest = null;
					}

					// wyczysc strone i przejdz do nastepnej
					page = null;
				}

				// Runs the print-done step only once every page has been laid out.
				foreach (IPrintPageInstance pg in pages) {
					pg.RunPrintDone();
				}
			}
			finally {
				// Always cleared, even on failure, so the template does not keep the caller's
				// Graphics.
				design.LayoutGraphics = null;
				if (bar != null)
					bar.Dispose();

				DorvetecTrace.Print.TraceInformation("Zakończono\t" + design.GetType().Name);
			}
		}

		/// <summary>
		/// Helper: kreuje nową stronę.
		/// Strona wygenerowana jest dodawana do kolekcji stron.
		/// </summary>
		/// <returns>Strona.</returns>
		private IPrintPageInstance NewPage(IPrintPage page) {
			// Numbers the pages 1, 2, 3 in the order they are made; the counter is never reset, so
			// a second Print call on the same engine goes on counting.
			lastPage++;

			IPrintPageInstance p = new PageInstance(lastPage, width, height);
			pages.Add(p);

			return p;
		}

	}
}
