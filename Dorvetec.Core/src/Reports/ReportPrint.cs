/*
 * Builds a printable table from the rows a browser currently shows, with an optional title, row
 * numbers, page numbers and per-group summary lines. Initialize turns Params into header cells
 * and, for each visible column, two cells in the data row section: an upper summary cell and a
 * lower cell bound to the column. The upper cell shows a group key, a running total or a blank
 * filler. GetDataSource sorts the rows by the grouping columns and appends the last row a second
 * time as an end marker. While rows are bound, dataRow_SectionBinding compares each row with the
 * previous one. When a grouping value changes, it shows the upper line with the finished group's
 * totals before the new row, and the print header handler resets all counters and totals at the
 * start of each print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.Print;
using Dorvetec.ServiceProvider;
using Dorvetec.GUI;

namespace Dorvetec.Reports {
	internal partial class ReportPrint<T> : Dorvetec.Print.Page where T : IRecord {

		/// <summary>
		/// Source of the rows to print; GetDataSource reads its visible rows, so it must be set
		/// before printing.
		/// </summary>
		public BrowserBase<T> Browser { get; set; }

		/// <summary>
		/// Page counter: set to 1 by the print header and incremented by each page header; shown in
		/// the footer field.
		/// </summary>
		private int nrStrony;
		/// <summary>
		/// Row number shown in the L.p. column; the print header sets it to 1 and each bound data
		/// row adds 1.
		/// </summary>
		private int nrPozycji;
		/// <summary>
		/// Last data row bound; while the next row is being bound it is the row compared against
		/// and the source of the group key printed on the summary line.
		/// </summary>
		private IRow prevRow;
		/// <summary>
		/// Whether the row being bound starts a new group, which decides if the summary line above
		/// it prints.
		/// </summary>
		private bool changed;
		/// <summary>
		/// The final row, which GetDataSource appends a second time; when it comes round again as
		/// prevRow, the duplicate only flushes the last group's totals.
		/// </summary>
		private IRow lastMarkerRow;

		/// <summary>
		/// Running totals of the current group keyed by column name; prevSumRow holds the totals of
		/// the group that just ended, which the summary cells print.
		/// </summary>
		private Dictionary<string, object> sumRow;
		private Dictionary<string, object> prevSumRow;
		/// <summary>
		/// Upper-line cells of the data row by column role, plus the lower data-bound cells;
		/// Initialize fills these lists and the binding handler toggles their visibility.
		/// </summary>
		private List<TextField> groupingFields;
		private List<TextField> summingFields;
		private List<TextField> hiddenGroupingFields;
		private List<TextField> cellFields;

		private TextField fldStrona;

		public ReportParams Params { get; set; }

		/// <summary>
		/// Creates the designer parts and empty lists; the report is usable only after Params is
		/// set and Initialize has run.
		/// </summary>
		public ReportPrint() { //dont remove
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();

			groupingFields = new List<TextField>();
			summingFields = new List<TextField>();
			hiddenGroupingFields = new List<TextField>();
			cellFields = new List<TextField>();
			sumRow = new Dictionary<string, object>();
		}

		public void Initialize() {
			// Landscape swaps the WIDTH and HEIGHT page constants so Width becomes the longer
			// side.
			if (Params.Layout == ReportLayout.Pejzaż) {
				Landscape = true;
				Width = HEIGHT;
				Height = WIDTH;
			} else {
				Landscape = false;
				Width = WIDTH;
				Height = HEIGHT;
			};

			// The per-column Content bindings below name columns of sourceRow, whose data source
			// is the runtime type of the value MakeID<T>(0) returns.
			sourceRow.DataSource = ServicesHelper.MakeID<T>(0).GetType();

			// A title is added only for a non-empty Params.Title and spans the full width of the
			// print header.
			if (!string.IsNullOrEmpty(Params.Title)) {
				TextField fldTitle = new TextField();
				fldTitle.Width = Width;
				fldTitle.Height = printHeader.Height;
				fldTitle.Alignment = ContentAlignment.MiddleCenter;
				fldTitle.Content = Params.Title;
				fldTitle.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
				printHeader.Controls.Add(fldTitle);
			};

			// Margin and column widths are multiplied by 100 and divided by 2.54, turning
			// centimetres into hundredths of an inch; a margin of 2 gives 200 / 2.54 = 78.74,
			// truncated to x = 78.
			int x = (int)(Params.Margin * 100 / (decimal)2.54);
			TextField fldHeader, fldCell;

			// first gives only the leftmost cell a left border so neighbours share one line; it is
			// set back to true before the column loop, so the first visible column draws its own
			// left border even after the L.p. column.
			bool first = true;
			// The L.p. column is 50 wide; its data cell sits at the top of the data row and shows
			// nrPozycji through rowNum_GetValue.
			if (Params.RowNumbers) {
				//add header
				fldHeader = new TextField();
				fldHeader.BackColor = Color.LightGray;
				fldHeader.Content = "L.p.";
				fldHeader.Width = 50;
				fldHeader.Height = Params.HeaderHeight;
				fldHeader.Location = new Point(x, 0);
				fldHeader.BorderTopColor = Color.Black;
				fldHeader.BorderTopStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldHeader.BorderTopWidth = 1;
				fldHeader.BorderBottomColor = Color.Black;
				fldHeader.BorderBottomStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldHeader.BorderBottomWidth = 1;
				fldHeader.BorderRightColor = Color.Black;
				fldHeader.BorderRightStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldHeader.BorderRightWidth = 1;
				if (first) {
					fldHeader.BorderLeftColor = Color.Black;
					fldHeader.BorderLeftStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					fldHeader.BorderLeftWidth = 1;
				};
				tableHeader.Controls.Add(fldHeader);

				//add cell
				fldCell = new TextField();
				fldCell.GetValue += new GetValueEvent(rowNum_GetValue);
				fldCell.Alignment = ContentAlignment.MiddleRight;
				fldCell.Format = "";
				fldCell.Width = 50;
				fldCell.Height = Params.HeaderHeight;
				fldCell.Location = new Point(x, 0);
				fldCell.Attach = AnchorStyles.Bottom;
				fldCell.BorderBottomColor = Color.Black;
				fldCell.BorderBottomStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldCell.BorderBottomWidth = 1;
				fldCell.BorderRightColor = Color.Black;
				fldCell.BorderRightStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldCell.BorderRightWidth = 1;
				if (first) {
					fldCell.BorderLeftColor = Color.Black;
					fldCell.BorderLeftStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					fldCell.BorderLeftWidth = 1;
				};
				dataRow.Controls.Add(fldCell);

				x += fldHeader.Width;
				first = false;
			};

			first = true;
			foreach (ColumnInfo column in Params.Columns) {
				// Hidden columns take no space, because x advances only for visible ones.
				if (!column.Visible) continue;
				fldHeader = new TextField();
				fldHeader.BackColor = Color.LightGray;
				fldHeader.Content = column.Header;
				// A width of 3, for example, becomes 300 / 2.54 = 118.11, truncated to 118.
				fldHeader.Width = (int)(column.Width * 100 / (decimal)2.54);
				fldHeader.Height = Params.HeaderHeight;
				fldHeader.Location = new Point(x, 0);
				fldHeader.Attach = AnchorStyles.Bottom;
				fldHeader.BorderTopColor = Color.Black;
				fldHeader.BorderTopStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldHeader.BorderTopWidth = 1;
				fldHeader.BorderBottomColor = Color.Black;
				fldHeader.BorderBottomStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldHeader.BorderBottomWidth = 1;
				fldHeader.BorderRightColor = Color.Black;
				fldHeader.BorderRightStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldHeader.BorderRightWidth = 1;
				if (first) {
					fldHeader.BorderLeftColor = Color.Black;
					fldHeader.BorderLeftStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					fldHeader.BorderLeftWidth = 1;
				};
				tableHeader.Controls.Add(fldHeader);

				// Upper cell of the data row at y = 0, tagged with the column name so the handlers
				// can look up the column; its role follows the column's Grouping.
				fldCell = new TextField();
				if (column.Layout == ColumnLayout.Lewa) fldCell.Alignment = ContentAlignment.MiddleLeft;
				else
					if (column.Layout == ColumnLayout.Środek) fldCell.Alignment = ContentAlignment.MiddleCenter;
					else fldCell.Alignment = ContentAlignment.MiddleRight;
				fldCell.Format = column.Format;
				fldCell.Font = column.Font;
				fldCell.Width = fldHeader.Width;
				fldCell.Height = Params.HeaderHeight;
				fldCell.Location = new Point(x, 0);
				fldCell.Attach = AnchorStyles.Bottom;
				fldCell.BorderBottomColor = Color.Black;
				fldCell.BorderBottomStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldCell.BorderBottomWidth = 1;
				fldCell.Tag = column.Name;
				fldCell.ShrinkWhenHidden = true;
				fldCell.BorderRightColor = Color.Black;
				fldCell.BorderRightStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldCell.BorderRightWidth = 1;
				if (first) {
					fldCell.BorderLeftColor = Color.Black;
					fldCell.BorderLeftStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					fldCell.BorderLeftWidth = 1;
				};
				// Grouping columns show the key of the group just ended, summing columns its
				// total, and other columns a blank filler; all three print only when a group
				// changes.
				if (column.Grouping == Grouping.Grupowanie) {
					fldCell.BackColor = Color.Silver;
					fldCell.GetValue += new GetValueEvent(sum_GetValue_Group);
					groupingFields.Add(fldCell);
				} else if (column.Grouping == Grouping.Sumowanie) {
					fldCell.GetValue += new GetValueEvent(sum_GetValue_Sum);
					summingFields.Add(fldCell);
				} else {
					fldCell.BackColor = Color.WhiteSmoke;
					hiddenGroupingFields.Add(fldCell);
				};
				dataRow.Controls.Add(fldCell);

				// Lower cell at y = HeaderHeight, bound to the column's value for the current row;
				// kept in cellFields so the end-marker row can hide it.
				fldCell = new TextField();
				if (column.Layout == ColumnLayout.Lewa) fldCell.Alignment = ContentAlignment.MiddleLeft;
				else
					if (column.Layout == ColumnLayout.Środek) fldCell.Alignment = ContentAlignment.MiddleCenter;
					else fldCell.Alignment = ContentAlignment.MiddleRight;
				fldCell.Format = column.Format;
				fldCell.Font = column.Font;
				fldCell.DataBindings.Add(new System.Windows.Forms.Binding("Content", sourceRow, column.Name, true));
				fldCell.Width = fldHeader.Width;
				fldCell.Height = Params.HeaderHeight;
				fldCell.Location = new Point(x, Params.HeaderHeight);
				fldCell.Attach = AnchorStyles.Top | AnchorStyles.Bottom;
				fldCell.BorderBottomColor = Color.Black;
				fldCell.BorderBottomStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldCell.BorderBottomWidth = 1;
				fldCell.BorderRightColor = Color.Black;
				fldCell.BorderRightStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				fldCell.BorderRightWidth = 1;
				if (first) {
					fldCell.BorderLeftColor = Color.Black;
					fldCell.BorderLeftStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					fldCell.BorderLeftWidth = 1;
				};
				dataRow.Controls.Add(fldCell);
				cellFields.Add(fldCell);

				x += fldHeader.Width;
				first = false;
			};
			fldStrona.Visible = Params.PageNumbers;
		}

		/// <summary>
		/// Prints the grouping column's value from prevRow, which at binding time is the last row
		/// of the group that just ended; empty before any row has been bound.
		/// </summary>
		private string sum_GetValue_Group(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent) {
			if (prevRow == null) return "";
			string cname = (string)((TextField)pattern).Tag;
			string v = prevRow.Get<string>(cname);
			return v;
		}

		/// <summary>
		/// Prints the finished group's total for this column, or an empty string when no group has
		/// ended yet or the column held only nulls.
		/// </summary>
		private string sum_GetValue_Sum(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent) {
			string cname = (string)((TextField)pattern).Tag;
			if (prevSumRow == null) return "";
			if (prevSumRow.ContainsKey(cname)) return prevSumRow[cname].ToString();
			else return "";
		}

		/// <summary>
		/// Runs before a data row prints, while prevRow still holds the previous row, since only
		/// dataRow_SectionBound replaces it.
		/// </summary>
		private void dataRow_SectionBinding(IRow row, IRow parent) {
			changed = false;
			// A group changes when any grouping column differs from the previous row; two nulls
			// count as equal, the loop stops at the first difference, and the first row never
			// counts as a change.
			if (prevRow != null)
				foreach (TextField fldGroup in groupingFields) {
					string cname = (string)fldGroup.Tag;
					object v1 = row[cname], v2 = prevRow[cname];
					if (v1 == null) changed |= v2 != null;
					else changed |= !v1.Equals(v2);
					if (changed) {
						break;
					};
				};

			// The duplicated last row arrives with prevRow equal to lastMarkerRow; it is forced to
			// count as a change and its data cells are hidden, so only the last group's summary
			// line prints.
			if (prevRow == lastMarkerRow && lastMarkerRow != null) {
				changed = true;
				foreach (TextField fldCell in cellFields)
					fldCell.VisibleForPrinting = false;
			} else {
				foreach (TextField fldCell in cellFields)
					fldCell.VisibleForPrinting = true;
			};

			// The finished totals move to prevSumRow for the summary cells, and the new group
			// starts with an empty dictionary.
			if (changed) {
				prevSumRow = sumRow;
				sumRow = new Dictionary<string, object>();
			};

			// Nulls are skipped. A group's first value is stored as is, except strings and
			// records, which start a count of 1. Later values are added when both share a numeric
			// type, so 3 then 4 gives 7. Otherwise an int total is incremented, counting rows, and
			// any other mismatch leaves the total unchanged.
			foreach (TextField fldSum in summingFields) {
				fldSum.VisibleForPrinting = changed;
				string cname = (string)fldSum.Tag;
				object v = row[cname];
				if (v == null) continue;
				if (sumRow.ContainsKey(cname)) {
					object oldSum = sumRow[cname];
					object newSum = null;
					if (v is int && oldSum is int) newSum = (int)oldSum + (int)v;
					else if (v is long && oldSum is long) newSum = (long)oldSum + (long)v;
					else if (v is float && oldSum is float) newSum = (float)oldSum + (float)v;
					else if (v is double && oldSum is double) newSum = (double)oldSum + (double)v;
					else if (v is decimal && oldSum is decimal) newSum = (decimal)oldSum + (decimal)v;
					else if (v is int? && oldSum is int) newSum = (int)oldSum + ((int?)v).GetValueOrDefault();
					else if (v is long? && oldSum is long) newSum = (long)oldSum + ((long?)v).GetValueOrDefault();
					else if (v is float? && oldSum is float) newSum = (float)oldSum + ((float?)v).GetValueOrDefault();
					else if (v is double? && oldSum is double) newSum = (double)oldSum + ((double?)v).GetValueOrDefault();
					else if (v is decimal? && oldSum is decimal) newSum = (decimal)oldSum + ((decimal?)v).GetValueOrDefault();
					else if (oldSum is int) newSum = (int)oldSum + 1;
					if (newSum != null) sumRow[cname] = newSum;
				} else {
					if (v is string || v is IRecord) {
						sumRow[cname] = 1;
					} else {
						sumRow[cname] = v;
					};
				};
			};

			foreach (TextField fldGroup in groupingFields) {
				fldGroup.VisibleForPrinting = changed;
			};

			foreach (TextField fldHiddenGroup in hiddenGroupingFields) {
				fldHiddenGroup.VisibleForPrinting = changed;
			};
		}

		private string rowNum_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent) {
			return nrPozycji.ToString();
		}

		/// <summary>
		/// Keeps the browser's visible-row order and sorts stably by each grouping column in column
		/// order; values that are IComparable or null are compared directly, others by their
		/// ToStringSafe text.
		/// </summary>
		public override ICollection<IRow> GetDataSource(IPersistence p, IRow parent) {
			var rows = Browser.GetVisibleRows().OrderBy(r => 0);
			foreach (ColumnInfo c in Params.Columns) {
				if (c.Grouping == Grouping.Grupowanie) {
					// Copied to a local inside the loop so each deferred ThenBy key uses its own
					// column name.
					string cname = c.Name;
					rows = rows.ThenBy(r => (r[cname] is IComparable || r[cname] == null) ? r[cname] : Expanders.ToStringSafe(r[cname]));
				};
			};
			// When summary cells exist, the last row is appended once more as an end marker so the
			// final group's totals get printed; rows A, B become A, B, B.
			if ((summingFields.Count > 0 || groupingFields.Count > 0) && rows.Any()) {
				lastMarkerRow = rows.Last();
				return rows.Concat(new IRow[] { lastMarkerRow }).ToArray();
			} else return rows.ToArray();
		}

		/// <summary>
		/// Start of a print: resets page and row counters, the previous row and all totals, so a
		/// repeated print begins from the same state.
		/// </summary>
		private void printHeader_SectionBound(IRow row, IRow parent) {
			nrStrony = 1;
			nrPozycji = 1;
			prevRow = null;
			sumRow = new Dictionary<string, object>();
			prevSumRow = null;
		}

		private void pageHeader_SectionBound(IRow row, IRow parent) {
			nrStrony++;
		}

		private void tableHeader_SectionBound(IRow row, IRow parent) {
		}

		private void dataRow_SectionBound(IRow row, IRow parent) {
			nrPozycji++;
			prevRow = row;
		}

		/// <summary>
		/// Shows the page counter as it stands when the field is filled, giving text like "Strona
		/// 2".
		/// </summary>
		private string fldStrona_GetValue(IPrintTextField pattern, IPrintTextFieldInstance instance, IRow row, IRow parent) {
			return "Strona " + nrStrony;
		}

		/// <summary>
		/// Appends the counter's value at the time PrintDone is raised, turning for example "Strona
		/// 2" into "Strona 2 z 5" when nrStrony is 5.
		/// </summary>
		private void fldStrona_PrintDone(IPrintTextField pattern, IPrintTextFieldInstance instance) {
			instance.Content = instance.Content + " z " + nrStrony;
		}

	}

}
