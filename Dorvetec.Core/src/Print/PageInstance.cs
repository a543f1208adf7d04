/*
 * Holds one laid-out report page as an ordered list of section instances stacked top to bottom
 * without gaps, so a section's offset is the sum of the heights before it. Engine creates pages
 * through NewPage, appends sections in print order with AddSection, then calls RunPrintDone on
 * each page. Paint later draws the sections through an IPrintExporter, and Split cuts the page at
 * a height into two pages that keep the same number.
 */
using System;
using Dorvetec.ServiceProvider;
using System.Collections.Generic;
using System.Drawing;

namespace Dorvetec.Print {
	/// <summary>
	/// Stan strony raportu.
	/// </summary>
	internal class PageInstance : IPrintPageInstance {
		private int nr;
		private int width;
		private int height;
		private List<IPrintSectionInstance> sections;

		public int Number {
			get {
				return nr;
			}
		}

		public int Width {
			get {
				return width;
			}
		}

		public int Height {
			get {
				return height;
			}
		}

		/// <summary>
		/// Widest section, or 0 for a page with no sections.
		/// </summary>
		public int UsedWidth {
			get {
				int max = 0;
				foreach (IPrintSectionInstance u in sections) {
					max = Math.Max(max, u.Width);
				}
				return max;
			}
		}

		/// <summary>
		/// Total stacked height; padding sections added by Engine count too.
		/// </summary>
		public int UsedHeight {
			get {
				int sum = 0;
				foreach (IPrintSectionInstance u in sections) {
					sum += u.Height;
				}
				return sum;
			}
		}

		/// <summary>
		/// Konstruktor strony.
		/// </summary>
		/// <param name="nr">Numer strony.</param>
		/// <param name="width">Dostępna szerokość.</param>
		/// <param name="height">Dostępna wysokość.</param>
		public PageInstance(int nr, int width, int height) {
			this.nr = nr;
			this.width = width;
			this.height = height;
			this.sections = new List<IPrintSectionInstance>();
		}

		/// <summary>
		/// Dodaj sekcję do strony.
		/// </summary>
		/// <param name="section">Sekcja do dodania.</param>
		public void AddSection(IPrintSectionInstance section) {
			sections.Add(section);
		}

		/// <summary>
		/// Podziel stronę.
		/// </summary>
		/// <param name="splitY">Podział wysokosciowy.</param>
		/// <returns>Dwie strony (mogą być nulami).</returns>
		public IPrintPageInstance[] Split(int splitY) {
			DorvetecTrace.Print.TraceVerbose("PageInstance"+nr+".Split(" + splitY + ")");

			// Checked before splitY, so an empty page with splitY 0 returns {this, null}.
			if (UsedHeight <= splitY) {
				return new IPrintPageInstance[2] { this, null };
			}
			else if (splitY <= 0) {
				return new IPrintPageInstance[2] { null, this };
			}
			else {
				PageInstance prePage = new PageInstance(nr, width, height);
				PageInstance postPage = new PageInstance(nr, width, height);

				// podzial sekcji
				int pos = 0;
				foreach (IPrintSectionInstance sec in sections) {
					// splitY - pos gives the cut relative to this section's top. With splitY 120
					// and sections of 50, 100 and 30, they receive 120, 70 and -30.
					IPrintSectionInstance[] split = sec.Split(splitY - pos);

					if (split[0] != null)
						prePage.sections.Add(split[0]);
					if (split[1] != null)
						postPage.sections.Add(split[1]);

					// Advances by the unsplit section height, keeping later offsets in the
					// original page's coordinates.
					pos += sec.Height;
				}
				DorvetecTrace.Print.TraceVerbose( "Print\tPageInstance" + nr + ".Split(" + splitY + ") pre=" + prePage.sections.Count + ", post=" + postPage.sections.Count);

				return new IPrintPageInstance[2] { prePage, postPage };
			}
		}

		/// <summary>
		/// Drukuj stronę przy pomocy eksportera.
		/// </summary>
		/// <param name="g">Eksporter.</param>
		public void Paint(IPrintExporter g) {
			int ty = 0;
			Rectangle clip;

			foreach (IPrintSectionInstance section in sections) {
				// The clip is in section-local coordinates because the exporter is already
				// translated to this section's top.
				clip = new Rectangle(0, 0, section.Width, section.Height);
				if (g.IsVisible(clip)) {
					section.Paint(g);
				}
				ty += section.Height;
				g.Translate(0, section.Height);
			}

			// Undoes the accumulated translation so the exporter ends at the origin it had on
			// entry.
			g.Translate(0, -ty);
		}

		/// <summary>
		/// Forwards to each section in the order they were added.
		/// </summary>
		public void RunPrintDone() {
			foreach (IPrintSectionInstance section in sections) {
				section.RunPrintDone();
			}
		}

	}
}
