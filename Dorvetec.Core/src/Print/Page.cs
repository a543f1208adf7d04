/*
 * Page is the designable report template: a WinForms control holding seven Section controls
 * (print, page and table headers and footers plus the data row) that Engine reads through the
 * IPrintSection properties and turns into section instances. During a run Engine calls
 * GetDataSource for the rows, sets LayoutGraphics before layout and clears it afterwards, and
 * checks GetAndClearPageBreak while filling a page. Subclasses supply data by overriding
 * GetDataSource and may request a new page with SetPageBreak. Page_Layout stacks the sections
 * vertically on every layout pass, and CreateInstance wraps the page in a SubreportInstance so it
 * can be embedded elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Collections;
using Dorvetec.ServiceProvider;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Dorvetec.Print {
	/// <summary>
	/// Wzorzec strony.
	/// </summary>
	[DefaultEvent("ReportBound")]
	[Designer(typeof(PageDesigner))]
	public class Page : UserControl, IPrintPage, IPrintElement {
		/// <summary>
		/// Default width given to every section in InitializeComponent.
		/// </summary>
		public const int WIDTH = 745;
		public const int HEIGHT = 1169;

		/// <summary>
		/// One-shot flag: SetPageBreak raises it and the first GetAndClearPageBreak afterwards
		/// lowers it again.
		/// </summary>
		private bool pagebreak = false;
		private bool landscape = false;
		private bool shrinkWhenHidden;
		private BindingType bindingType;
		private AnchorStyles attach;

		private event SectionBoundEvent reportBound;

		#region Designer-created
	
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
			
		/// <summary>
		/// The Locations set here are only starting values because Page_Layout recomputes them on
		/// each layout. With these Floating defaults only the page footer is not floating, so
		/// Engine pads with an empty section before the page footer and leaves the table and print
		/// footers directly under the data.
		/// </summary>
		private void InitializeComponent() {
			this.printFooter = new Section();
			this.tableFooter = new Section();
			this.pageFooter = new Section();
			this.dataRow = new Section();
			this.tableHeader = new Section();
			this.pageHeader = new Section();
			this.printHeader = new Section();
			this.sourceHeader = new Source();
			this.sourceRow = new Source();
			((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceRow)).BeginInit();
			this.SuspendLayout();
			// 
			// printFooter
			// 
			this.printFooter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.printFooter.AutoExpand = false;
			this.printFooter.AutoShrink = false;
			this.printFooter.Location = new System.Drawing.Point(0, 300);
			this.printFooter.Margin = new System.Windows.Forms.Padding(0);
			this.printFooter.Name = "printFooter";
			this.printFooter.PrintWhenNoData = false;
			this.printFooter.Size = new System.Drawing.Size(WIDTH, 50);
			this.printFooter.TabIndex = 6;
			this.printFooter.Floating = true;
			// 
			// tableFooter
			// 
			this.tableFooter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.tableFooter.AutoExpand = true;
			this.tableFooter.AutoShrink = false;
			this.tableFooter.Location = new System.Drawing.Point(0, 200);
			this.tableFooter.Margin = new System.Windows.Forms.Padding(0);
			this.tableFooter.Name = "tableFooter";
			this.tableFooter.PrintWhenNoData = false;
			this.tableFooter.Size = new System.Drawing.Size(WIDTH, 50);
			this.tableFooter.TabIndex = 4;
			this.tableFooter.Floating = true;
			// 
			// pageFooter
			// 
			this.pageFooter.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.pageFooter.AutoExpand = true;
			this.pageFooter.AutoShrink = false;
			this.pageFooter.Location = new System.Drawing.Point(0, 250);
			this.pageFooter.Margin = new System.Windows.Forms.Padding(0);
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.PrintWhenNoData = false;
			this.pageFooter.Size = new System.Drawing.Size(WIDTH, 50);
			this.pageFooter.TabIndex = 5;
			this.pageFooter.Floating = false;
			// 
			// dataRow
			// 
			this.dataRow.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.dataRow.AutoExpand = true;
			this.dataRow.AutoShrink = true;
			this.dataRow.Location = new System.Drawing.Point(0, 150);
			this.dataRow.Margin = new System.Windows.Forms.Padding(0);
			this.dataRow.Name = "dataRow";
			this.dataRow.PrintWhenNoData = false;
			this.dataRow.Size = new System.Drawing.Size(WIDTH, 50);
			this.dataRow.TabIndex = 3;
			// 
			// tableHeader
			// 
			this.tableHeader.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.tableHeader.AutoExpand = true;
			this.tableHeader.AutoShrink = false;
			this.tableHeader.Location = new System.Drawing.Point(0, 100);
			this.tableHeader.Margin = new System.Windows.Forms.Padding(0);
			this.tableHeader.Name = "tableHeader";
			this.tableHeader.PrintWhenNoData = false;
			this.tableHeader.Size = new System.Drawing.Size(WIDTH, 50);
			this.tableHeader.TabIndex = 2;
			// 
			// pageHeader
			// 
			this.pageHeader.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.pageHeader.AutoExpand = true;
			this.pageHeader.AutoShrink = false;
			this.pageHeader.Location = new System.Drawing.Point(0, 50);
			this.pageHeader.Margin = new System.Windows.Forms.Padding(0);
			this.pageHeader.Name = "pageHeader";
			this.pageHeader.PrintWhenNoData = false;
			this.pageHeader.Size = new System.Drawing.Size(WIDTH, 50);
			this.pageHeader.TabIndex = 1;
			// 
			// printHeader
			// 
			this.printHeader.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.printHeader.AutoExpand = true;
			this.printHeader.AutoShrink = false;
			this.printHeader.Location = new System.Drawing.Point(0, 0);
			this.printHeader.Margin = new System.Windows.Forms.Padding(0);
			this.printHeader.Name = "printHeader";
			this.printHeader.PrintWhenNoData = false;
			this.printHeader.Size = new System.Drawing.Size(WIDTH, 50);
			this.printHeader.TabIndex = 0;
			// 
			// Page
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.printFooter);
			this.Controls.Add(this.tableFooter);
			this.Controls.Add(this.pageFooter);
			this.Controls.Add(this.dataRow);
			this.Controls.Add(this.tableHeader);
			this.Controls.Add(this.pageHeader);
			this.Controls.Add(this.printHeader);
			this.Name = "Page";
			this.Size = new System.Drawing.Size(WIDTH, 350);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(Page_Layout);
			((System.ComponentModel.ISupportInitialize)(this.sourceHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceRow)).EndInit();
			this.ResumeLayout(false);

		}

		protected internal Source sourceHeader;

		#endregion

		protected Section printHeader;
		protected Section pageHeader;
		protected Section tableHeader;
		protected Section dataRow;
		protected Section tableFooter;
		protected Section printFooter;
		protected Section pageFooter;
		protected internal Source sourceRow;

		/// <summary>
		/// The defaults set here match the DefaultValue attributes on BindingType and Attach.
		/// </summary>
		public Page() {
			InitializeComponent();
			this.BorderStyle = BorderStyle.None;
			this.Margin = new Padding(0);
			this.Padding = new Padding(0);

			BindingType = BindingType.Row;
			Attach = AnchorStyles.Top | AnchorStyles.Left;

			this.AutoScaleMode = AutoScaleMode.None;
		}

		public int X {
			get {
				return Location.X;
			}
		}

		public int Y {
			get {
				return Location.Y;
			}
		}

		public int PrintOrder {
			get {
				return TabIndex;
			}
		}
		
		public IPrintSection PrintHeader {
			get {
				return this.printHeader;
			}
		}

		public IPrintSection PrintFooter {
			get {
				return this.printFooter;
			}
		}

		public IPrintSection PageHeader {
			get {
				return this.pageHeader;
			}
		}

		public IPrintSection PageFooter {
			get {
				return this.pageFooter;
			}
		}

		public IPrintSection TableHeader {
			get {
				return this.tableHeader;
			}
		}

		public IPrintSection TableFooter {
			get {
				return this.tableFooter;
			}
		}

		public IPrintSection DataRow {
			get {
				return this.dataRow;
			}
		}

		public bool Landscape {
			get {
				return landscape;
			}
			set {
				landscape = value;
			}
		}

		/// <summary>
		/// Explicit accessors over a private field so that RunReportBound can invoke the delegate
		/// directly.
		/// </summary>
		public event SectionBoundEvent ReportBound {
			add {
				reportBound += value;
			}
			remove {
				reportBound -= value;
			}
		}

		public bool ShrinkWhenHidden {
			get {
				return shrinkWhenHidden;
			}
			set {
				shrinkWhenHidden = value;
			}
		}

		/// <summary>
		/// To nie ma dla page znaczenia.
		/// </summary>
		public bool VisibleForPrinting {
			get {
				return true;
			}
			set {
				// ignoruj
			}
		}

		[DefaultValue(AnchorStyles.Top | AnchorStyles.Left)]
		[Category("Layout")]
		public AnchorStyles Attach {
			get {
				return attach;
			}
			set {
				attach = value;
			}
		}

		[DefaultValue(BindingType.Row)]
		public BindingType BindingType {
			get {
				return bindingType;
			}
			set {
				bindingType = value;
			}
		}

		/// <summary>
		/// Definiuje obiekt Graphics, na którym sekcje wzorca są układane.
		/// </summary>
		public Graphics LayoutGraphics {
			// Setter only; Engine assigns it before laying out sections and resets it to null in
			// its finally block.
			set {
				printHeader.LayoutGraphics = value;
				printFooter.LayoutGraphics = value;
				pageHeader.LayoutGraphics = value;
				pageFooter.LayoutGraphics = value;
				tableHeader.LayoutGraphics = value;
				tableFooter.LayoutGraphics = value;
				dataRow.LayoutGraphics = value;
			}
		}

		/// <summary>
		/// Pobierz źródła danych raportu podstawy podanego wiersza macierzystego dla raportu.
		/// </summary>
		/// <param name="parent">Wiersz macierzysty.</param>
		/// <returns>Kolekcja wierszy danych.</returns>
		public virtual ICollection<IRow> GetDataSource(IPersistence p, IRow parent) {
			// The base template has no data; subclasses override this to build rows from p and
			// parent.
			return new List<IRow>();
		}

		/// <summary>
		/// Order differs from InitializeComponent: page header first, then print header, table
		/// header, data row, table footer, print footer, page footer. With all seven at height 50
		/// they land at 0, 50, 100, 150, 200, 250, 300 and the page becomes 350 high.
		/// </summary>
		private void Page_Layout(object sender, EventArgs e) {

			pageHeader.Location = new Point(0, 0);
			printHeader.Location = new Point(0, pageHeader.Location.Y + pageHeader.Height);
			tableHeader.Location = new Point(0, printHeader.Location.Y + printHeader.Height);
			dataRow.Location = new Point(0, tableHeader.Location.Y + tableHeader.Height);
			tableFooter.Location = new Point(0, dataRow.Location.Y + dataRow.Height);
			printFooter.Location = new Point(0, tableFooter.Location.Y + tableFooter.Height);
			pageFooter.Location = new Point(0, printFooter.Location.Y + printFooter.Height);

			this.Height = pageFooter.Location.Y + pageFooter.Height;

			printHeader.Width = this.Width;
			pageHeader.Width = this.Width;
			tableHeader.Width = this.Width;
			dataRow.Width = this.Width;
			tableFooter.Width = this.Width;
			pageFooter.Width = this.Width;
			printFooter.Width = this.Width;
		}

		/// <summary>
		/// Sprawdź, czy należy drukować stronę od nowa i zarządź.
		/// </summary>
		/// <returns>Stronę należy drukować od nowa.</returns>
		public bool GetAndClearPageBreak() {
			// Engine calls this right after binding a new data row and after each printed row, so
			// a break requested during binding or printing ends the current page.
			if (pagebreak) {
				pagebreak = false;
				return true;
			}
			else
				return false;
		}

		protected void SetPageBreak() {
			pagebreak = true;
		}

		/// <summary>
		/// Wywołuje zdarzenie ReportBound.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="parent"></param>
		internal void RunReportBound(IRow row, IRow parent) {
			// The event field is null while nothing is subscribed.
			if (this.reportBound != null)
				this.reportBound(row, parent);
		}

		/// <summary>
		/// Dla raportu: nieistotne.
		/// </summary>
		/// <param name="instance"></param>
		public void RunPrintDone(IPrintElementInstance instance) {
		}

		/// <summary>
		/// Kreuje instancję dla raportu podstawy tego wzorca.
		/// </summary>
		/// <returns>Instancja raportu.</returns>
		public IPrintElementInstance CreateInstance() {
			// The instance takes the control's current design size, i.e. the height Page_Layout
			// computed from the stacked sections.
			SubreportInstance u = new SubreportInstance(this);
			DorvetecTrace.Print.TraceVerbose(GetType().Name+".CreateInstance("+Width+","+Height+")");
			u.Width = Width;
			u.Height = Height;

			return u;
		}

		#region IPrintElement Members

		/// <summary>
		/// Explicit interface members forward to the inherited Control properties.
		/// </summary>
		int IPrintElement.Width {
			get { return Width; }
		}

		int IPrintElement.Height {
			get { return Height; }
		}

		bool IPrintElement.Visible {
			get { return Visible; }
		}

		#endregion

	}
}
