/*
 * Browser action labelled "Drukuj ..." that opens a print preview of what the browser currently
 * shows, also triggered by Ctrl+Alt+P. RunImpl gives the report its browser and parameters, runs
 * Initialize, then has the IPrint service prepare and preview it.
 */
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.GUI;
using Resources = Dorvetec.Core.Resources;
using Dorvetec.Print;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Reports {
	internal class RunReportAction<TRecord> : BrowserAction<TRecord> where TRecord : IRecord {

		public override string Description {
			get {
				return "Wyświetla podgląd wydruku bieżącej zawartości spisu.";
			}
		}

		public override bool Global {
			get {
				return true;
			}
		}

		public override Image Icon {
			get {
				return Resources.Icons.print;
			}
		}

		public override bool Multi {
			get {
				return false;
			}
		}

		public override string Name {
			get {
				return "Drukuj ...";
			}
		}

		public override bool ReadOnly {
			get {
				return true;
			}
		}

		protected override bool RunImpl() {
			using (IPrint printService = Services.Get<IPrint>()) {
				ReportPrint<TRecord> rep = (ReportPrint<TRecord>)default(create<ReportPrint<TRecord>>);
				rep.Browser = Browser;
				// Uses the browser's own report parameters when set, otherwise defaults built for
				// the record type and this browser.
				rep.Params = Browser.reportParams ?? ReportParams.CreateFor<TRecord>(Browser);
				// Must come before Prepare, since it builds the fields and lists the report reads
				// while printing.
				rep.Initialize();
				IPrintInstance instance = printService.Prepare(rep);
				instance.ShowPreview(true);
				return true;
			}
		}

		protected override bool IsShortcut(KeyEventArgs e) {
			if (e.KeyCode == Keys.P && e.Control && e.Alt) return true;
			else return base.IsShortcut(e);
		}
	}
}
