/*
 * Builds an RDLC report definition in memory for a generic item type T: a single table whose
 * columns are the public properties of T that were registered, with an optional title, subtitle,
 * footer and sum row. Callers set the layout properties and add columns, either one at a time or
 * copied from a grid's visible columns. Build then writes the XML in schema order: data source,
 * data set fields, body items stacked top to bottom, and page setup. Load feeds that definition
 * and the Items under the name "DataSet1" to a local report. Column widths are rescaled in place
 * during each Build.
 */
using Dorvetec.ServiceProvider;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace Dorvetec.GUI
{
    /// <summary>
    /// Automatycznie generuje plik RDLC.
    /// </summary>
    public class AutoRDLC<T> : RDLC
    {
        /// <summary>
        /// Tytuł strony. Domyślnie "".
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Podtytuł strony. Domyślnie "".
        /// </summary>
        public string Subtitle { get; set; }
        /// <summary>
        /// Stopka strony.
        /// </summary>
        public string Footer { get; set; }
        /// <summary>
        /// Orientacja chorizontalna. Domyślnie false.
        /// </summary>
        public bool Landscape { get; set; }
        /// <summary>
        /// Szerokość pliku w [cm]. Domyślnie 21.0.
        /// </summary>
        public decimal Width { get; set; }
        /// <summary>
        /// Wysokość pliku w [cm]. Domyślnie 29.7.
        /// </summary>
        public decimal Height { get; set; }
        /// <summary>
        /// Rozmiar marginesów w [cm]. Domyślnie 1.5.
        /// </summary>
        public decimal Margins { get; set; }
        /// <summary>
        /// Szerokość zawartości, wyliczena na podstawie szerokości pliku i marginesów.
        /// </summary>
        public decimal ContentWidth
        {
            get
            {
                // An explicit value wins; otherwise the usable width is the page side that runs
                // across (Height in landscape), less both margins and 0.1 cm, e.g. portrait 21 - 2
                // × 1.5 - 0.1 = 17.9 cm, landscape 29.7 - 3 - 0.1 = 26.6 cm.
                return contentWidth ?? (Landscape ? Height : Width) - 2 * Margins - 0.1m;
            }
            set
            {
                // Once set, the value stays fixed and no longer follows later changes to page
                // size, orientation or margins.
                contentWidth = value;
            }
        }
        /// <summary>
        /// Internal.
        /// </summary>
        private decimal? contentWidth;
        /// <summary>
        /// Czcionka. Domyślnie "Calibri".
        /// </summary>
        public string FontFamily { get; set; }
        /// <summary>
        /// Rozmiar czcionki. Domyślnie 6.
        /// </summary>
        public int FontSize { get; set; }
        /// <summary>
        /// Wysokość wierszy tabeli [cm]. Domyślnie 0.6.
        /// </summary>
        public decimal RowHeight { get; set; }
        /// <summary>
        /// Dodaj wiersz podsumowania. Domyślnie true.
        /// </summary>
        public bool Sum { get; set; }
        /// <summary>
        /// Dodaj wiersz nagłówka. Domyślnie true.
        /// </summary>
        public bool Header { get; set; }
        /// <summary>
        /// Kolor tła nagłówka i podsumowania. Domyślnie "Gainsboro".
        /// </summary>
        public string HeaderBackground { get; set; }
        /// <summary>
        /// Wysokość bloku tytułu [cm]. Domyślnie 1.5.
        /// </summary>
        public decimal TitleHeight { get; set; }
        /// <summary>
        /// Wysokość bloku podtytułu [cm]. Domyślnie 1.0.
        /// </summary>
        public decimal SubtitleHeight { get; set; }
        /// <summary>
        /// Wysokość bloku stopki [cm]. Domyślnie 1.0.
        /// </summary>
        public decimal FooterHeight { get; set; }
        /// <summary>
        /// Rozciągnij szerokość kolumn do szerokości strony. Domyślnie true.
        /// </summary>
        public bool StretchToWidth { get; set; }
        /// <summary>
        /// Źródło danych.
        /// </summary>
        public IEnumerable<T> Items { get; set; }

        /// <summary>
        /// Utwórz.
        /// </summary>
        public AutoRDLC()
        {
            // The column list must exist before AddColumn is called. Footer is left null, so no
            // footer is written unless one is assigned.
            columns = new List<ColumnInfo>();
            Title = "";
            Subtitle = "";
            Landscape = false; 
            Width = 21;
            Height = 29.7m;
            Margins = 1.5m;
            RowHeight = 0.6m;
            Sum = true;
            Header = true;
            FontFamily = "Calibri";
            FontSize = 6;
            HeaderBackground = "Gainsboro";
            TitleHeight = 1.5m;
            SubtitleHeight = 1.0m;
            FooterHeight = 1.0m;
            StretchToWidth = true;
        }

        /// <summary>
        /// Dodaj kolumnę.
        /// </summary>
        public void AddColumn(string name, decimal width = 1, string header = null, bool sum = true, string align = null, string format = null)
        {
            var ci = new ColumnInfo();
            ci.name = name;
            ci.width = width;
            // Without an explicit header, the property name with its underscores removed is used,
            // e.g. "Net_Value" becomes "NetValue".
            ci.header = header ?? name.Replace("_", "");
            // The name must match a public property of T. If it does not, GetProperty returns null
            // and reading PropertyType throws a NullReferenceException.
            ci.type = typeof(T).GetProperty(name).PropertyType;
            // A total is only allowed for exactly decimal, int, long, float or double. Nullable
            // forms such as int? do not match, so those columns never get a sum.
            ci.sum = sum && (ci.type == typeof(decimal) || ci.type == typeof(int) || ci.type == typeof(long) || ci.type == typeof(float) || ci.type == typeof(double));
            if (string.IsNullOrEmpty(align))
            {
                // With no alignment given, summable numeric columns align right and all others
                // align left.
                align = ci.sum ? "Right" : "Left";
            }
            ci.align = align;
            ci.format = format;
            columns.Add(ci);
        }

        /// <summary>
        /// Utwórz kolumny na podstawie browsera.
        /// </summary>
        public void AddColumnsFromBrowser(BrowserBase browser)
        {
            // Hidden grid columns are skipped, so the report follows the grid's visible layout and
            // order.
            foreach (DataGridViewColumn col in browser.Browser.Columns)
            {
                if (!col.Visible) continue;

                var align = (string)null;
                // The grid alignment enum names combine vertical and horizontal parts, such as
                // MiddleLeft or TopCenter, so only the horizontal part is matched. NotSet matches
                // none of them and leaves align null, and AddColumn then picks a default.
                if (col.DefaultCellStyle.Alignment.ToString().Contains("Left")) align = "Left";
                else if (col.DefaultCellStyle.Alignment.ToString().Contains("Center")) align = "Center";
                else if (col.DefaultCellStyle.Alignment.ToString().Contains("Right")) align = "Right";

                // The grid width in pixels becomes the column width. With StretchToWidth on, only
                // the ratios between the widths matter. Each column still needs a DataPropertyName
                // that names a property of T.
                AddColumn(col.DataPropertyName, col.Width, col.HeaderText, true, align, col.DefaultCellStyle.Format);
            }
        }

        /// <summary>
        /// Schemat kolumn
        /// </summary>
        private class ColumnInfo
        {
            /// <summary>
            /// Field name in the data set, and also the property name of T that is read in the
            /// "=Fields!name.Value" expressions.
            /// </summary>
            public string name;
            public System.Type type;
            /// <summary>
            /// Relative width before stretching. WriteTablixBody replaces it with the width in
            /// centimetres.
            /// </summary>
            public decimal width;
            public string header;
            /// <summary>
            /// Whether the footer row shows a "=Sum(...)" expression for this column. This is only
            /// true for numeric types.
            /// </summary>
            public bool sum;
            public string align;
            public string format;
        }
        /// <summary>
        /// Kolekcja kolumn.
        /// </summary>
        private List<ColumnInfo> columns;

        /// <summary>
        /// Wywoływane wewnętrznie.
        /// </summary>
        internal override void Load(Microsoft.Reporting.WinForms.LocalReport report)
        {
            // The definition must be built before it is loaded. The data set name "DataSet1" must
            // match the name written in WriteDataSets, or the table will find no data. Items must
            // be set, because ToArray throws on null.
            var content = Build();
            LoadDefinition(content);
            AddDataSource("DataSet1", Enumerable.ToArray(Items));
            base.Load(report);
        }

        /// <summary>
        /// Utwórz plik RDLC.
        /// </summary>
        public System.IO.Stream Build()
        {
            // The stream is handed to the caller and is not disposed here.
            var stream = new System.IO.MemoryStream();
            var settings = new System.Xml.XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = System.Text.Encoding.UTF8;

            // Disposing the writer flushes it into the stream, so the position is only reset after
            // the using block.
            using (var xw = System.Xml.XmlWriter.Create(stream, settings))
            {
                // Resetting the counter makes textbox names start again at Textbox0 on every
                // Build, so names stay unique within one definition.
                elementIdx = 0;
                xw.WriteStartDocument();
                WriteReport(xw);
            }
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Numerator obiektów.
        /// </summary>
        private int elementIdx;

        /// <summary>
        /// Zapisz węzeł.
        /// </summary>
        private void WriteNode(XmlWriter xw, string name, decimal value)
        {
            string prefix = null;
            // A name such as "rd:ReportID" is split into the prefix "rd" and the local name
            // "ReportID".
            if (name.Contains(":")) { prefix = name.Substring(0, name.IndexOf(':')); name = name.Substring(name.IndexOf(':') + 1); }

            xw.WriteStartElement(name, prefix);
            // The invariant culture keeps a dot as the decimal separator under any UI culture, and
            // RDLC sizes need a unit, e.g. 17.9 is written as "17.9cm".
            xw.WriteString(value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "cm");
            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz węzeł.
        /// </summary>
        private void WriteNode(XmlWriter xw, string name, string value)
        {
            string prefix = null;
            if (name.Contains(":")) { prefix = name.Substring(0, name.IndexOf(':')); name = name.Substring(name.IndexOf(':') + 1); }

            // The namespace is passed as null, so the writer resolves the prefix from declarations
            // in scope. "rd" is declared on the Report root, and an unprefixed name takes the
            // default report namespace.
            xw.WriteStartElement(prefix, name, null);
            // Backspace and vertical tab are removed because XML 1.0 does not allow these
            // characters.
            xw.WriteString(value.Replace("\b", "").Replace("\v", ""));
            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz XML raportu.
        /// </summary>
        private void WriteReport(XmlWriter xw)
        {
            xw.WriteStartElement("Report", "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition");
            // Declares the "rd" prefix on the root so that every later "rd:" node written through
            // WriteNode can resolve it.
            xw.WriteAttributeString("xmlns", "rd", null, "http://schemas.microsoft.com/SQLServer/reporting/reportdesigner");
            WriteNode(xw, "Width", ContentWidth);
            // A new GUID is written on each Build, so two builds never share a report ID.
            WriteNode(xw, "rd:ReportID", Guid.NewGuid().ToString());
            WriteNode(xw, "rd:ReportUnitType", "Cm");
            // The report language follows the current UI culture, e.g. "pl-PL", which affects how
            // numbers and dates are formatted when the report is rendered.
            WriteNode(xw, "Language", System.Globalization.CultureInfo.CurrentCulture.Name);

            // Child elements are written in the order the report definition schema lists them.
            WriteDataSources(xw);
            WriteDataSets(xw);
            WriteBody(xw);
            WritePage(xw);

            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz XML źródeł danych.
        /// </summary>
        private void WriteDataSources(XmlWriter xw)
        {
            xw.WriteStartElement("DataSources");
            xw.WriteStartElement("DataSource");
            xw.WriteAttributeString("Name", "DataSource1");
            xw.WriteStartElement("ConnectionProperties");
            // Marks the source as local, so data is supplied at run time through the data set name
            // and not through a query.
            WriteNode(xw, "DataProvider", "System.Data.DataSet");
            WriteNode(xw, "ConnectString", "/* Local Connection */");
            xw.WriteEndElement();
            WriteNode(xw, "rd:DataSourceID", Guid.NewGuid().ToString());
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz XML obiektów danych.
        /// </summary>
        private void WriteDataSets(XmlWriter xw)
        {
            xw.WriteStartElement("DataSets");
            xw.WriteStartElement("DataSet");
            xw.WriteAttributeString("Name", "DataSet1");
            xw.WriteStartElement("Fields");
            foreach (var ci in columns)
            {
                xw.WriteStartElement("Field");
                // One field is written per registered column. The field name, the data field and
                // the property name are all the same.
                xw.WriteAttributeString("Name", ci.name);
                WriteNode(xw, "DataField", ci.name);
                WriteNode(xw, "rd:TypeName", ci.type.FullName);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteStartElement("Query");
            WriteNode(xw, "DataSourceName", "DataSource1");
            WriteNode(xw, "CommandText", "/* Local Query */");
            xw.WriteEndElement();
            xw.WriteStartElement("rd", "DataSetInfo", null);
            WriteNode(xw, "rd:DataSetName", typeof(T).FullName);
            WriteNode(xw, "rd:TableName", typeof(T).Name);
            // The assembly-qualified name of T is recorded so that the object data source type can
            // be matched to the supplied items.
            WriteNode(xw, "rd:ObjectDataSourceType", typeof(T).AssemblyQualifiedName);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz XML elementu body.
        /// </summary>
        private void WriteBody(XmlWriter xw)
        {
            xw.WriteStartElement("Body");
            // Running vertical offset in cm. Each item writer places itself at pos and then
            // advances it by its own height.
            var pos = 0m;
            WriteNode(xw, "Style", "");
            WriteBodyReportItems(xw, ref pos);
            // The body height is the sum of all stacked items, e.g. title 1.5 + subtitle 1.0 +
            // three table rows 3 × 0.6 + footer 1.0 = 5.3 cm.
            WriteNode(xw, "Height", pos);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz XML listy obiektów body.
        /// </summary>
        private void WriteBodyReportItems(XmlWriter xw, ref decimal pos)
        {
            xw.WriteStartElement("ReportItems");
            // The order sets the vertical layout. Title, subtitle and footer are skipped when
            // empty, and pos is then not advanced for them.
            WriteTitle(xw, ref pos);
            WriteSubtitle(xw, ref pos);
            WriteTablix(xw, ref pos);
            WriteFooter(xw, ref pos);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz textbox.
        /// </summary>
        private void WriteTextBox(XmlWriter xw, decimal x, decimal y, decimal width, decimal height, string align, int fontSize, bool bold, string bgColor, bool border, string content, string format)
        {
            xw.WriteStartElement("Textbox");
            // The post-increment gives every textbox its own name. The report format requires item
            // names to be unique within the definition.
            xw.WriteAttributeString("Name", "Textbox" + elementIdx++);
            WriteNode(xw, "CanGrow", "true");
            WriteNode(xw, "KeepTogether", "true");

            xw.WriteStartElement("Paragraphs");
            xw.WriteStartElement("Paragraph");
            xw.WriteStartElement("TextRuns");
            xw.WriteStartElement("TextRun");

            WriteNode(xw, "Value", content);

            xw.WriteStartElement("Style");
            WriteNode(xw, "FontFamily", FontFamily);
            // A size of zero leaves out FontSize, so the report default applies. Callers pass the
            // size in points.
            if (fontSize != 0) WriteNode(xw, "FontSize", fontSize + "pt");
            if (bold) WriteNode(xw, "FontWeight", "Bold");
            if (!string.IsNullOrEmpty(format)) WriteNode(xw, "Format", format);
            xw.WriteEndElement();

            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteStartElement("Style");
            WriteNode(xw, "TextAlign", align);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndElement();

            // Zero values are left out. Table cells pass zeros for all four, so their position and
            // size come from the tablix row and column.
            if (y != 0) WriteNode(xw, "Top", y);
            if (x != 0) WriteNode(xw, "Left", x);
            if (width != 0) WriteNode(xw, "Width", width);
            if (height != 0) WriteNode(xw, "Height", height);

            xw.WriteStartElement("Style");
            xw.WriteStartElement("Border");
            WriteNode(xw, "Style", border ? "Solid" : "None");
            xw.WriteEndElement();
            // A null colour leaves out BackgroundColor, which keeps the cell transparent.
            if (bgColor != null) WriteNode(xw, "BackgroundColor", bgColor);
            WriteNode(xw, "VerticalAlign", "Middle");
            WriteNode(xw, "PaddingLeft", "2pt");
            WriteNode(xw, "PaddingRight", "2pt");
            WriteNode(xw, "PaddingTop", "2pt");
            WriteNode(xw, "PaddingBottom", "2pt");
            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz tytuł.
        /// </summary>
        private void WriteTitle(XmlWriter xw, ref decimal pos)
        {
            if (string.IsNullOrEmpty(Title)) return;

            // The title spans the full content width and is bold, at 6 pt above the base size,
            // e.g. 6 + 6 = 12 pt.
            WriteTextBox(xw, 0, pos, ContentWidth, TitleHeight, "Center", FontSize + 6, true, null, false, Title, null);

            pos += TitleHeight;
        }

        /// <summary>
        /// Zapisz podtytuł.
        /// </summary>
        private void WriteSubtitle(XmlWriter xw, ref decimal pos)
        {
            if (string.IsNullOrEmpty(Subtitle)) return;

            // The subtitle is not bold and is 4 pt above the base size, e.g. 10 pt with the
            // default 6.
            WriteTextBox(xw, 0, pos, ContentWidth, SubtitleHeight, "Center", FontSize + 4, false, null, false, Subtitle, null);

            pos += SubtitleHeight;
        }

        /// <summary>
        /// Zapisz stopkę.
        /// </summary>
        private void WriteFooter(XmlWriter xw, ref decimal pos)
        {
            if (string.IsNullOrEmpty(Footer)) return;

            // The footer sits below the tablix because WriteFooter runs after WriteTablix has
            // advanced pos past the table rows.
            WriteTextBox(xw, 0, pos, ContentWidth, FooterHeight, "Center", FontSize, false, null, false, Footer, null);

            pos += FooterHeight;
        }

        /// <summary>
        /// Zapisz tablicę.
        /// </summary>
        private void WriteTablix(XmlWriter xw, ref decimal pos)
        {
            xw.WriteStartElement("Tablix");
            xw.WriteAttributeString("Name", "Tablix1");
            WriteNode(xw, "DataSetName", "DataSet1");
            // Top uses pos before the row writers advance it, so the table starts right below the
            // title and subtitle.
            WriteNode(xw, "Top", pos);
            // The declared height counts two rows, plus a third when Sum is set, e.g. 0.6 × 3 =
            // 1.8 cm. The real table grows with the data at render time.
            WriteNode(xw, "Height", RowHeight * (Sum ? 3 : 2));
            WriteNode(xw, "Width", ContentWidth);
            xw.WriteStartElement("Style");
            xw.WriteStartElement("Border");
            WriteNode(xw, "Style", "None");
            xw.WriteEndElement();
            xw.WriteEndElement();

            WriteTablixBody(xw, ref pos);
            WriteTablixHierarchy(xw);

            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz body tablicy.
        /// </summary>
        private void WriteTablixBody(XmlWriter xw, ref decimal pos)
        {
            // Each width is scaled by ContentWidth / total, so the columns fill the content width
            // exactly, e.g. widths 1, 2, 1 with ContentWidth 17.9 become 4.475, 8.95 and 4.475.
            // The widths are overwritten in place. A second Build with the same ContentWidth
            // leaves them unchanged, but all widths summing to zero throws DivideByZeroException.
            if (StretchToWidth)
            {
                var f = 0.0m;
                foreach (var col in columns) f += col.width;
                foreach (var col in columns) col.width = col.width * ContentWidth / f;
            }

            xw.WriteStartElement("TablixBody");

            xw.WriteStartElement("TablixColumns");
            foreach (var col in columns)
            {
                xw.WriteStartElement("TablixColumn");
                WriteNode(xw, "Width", col.width);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();

            xw.WriteStartElement("TablixRows");
            // The rows written here must match the row hierarchy in WriteTablixHierarchy one for
            // one: an optional header, the detail row, then an optional sum row.
            if (Header) WriteTablixHeader(xw, ref pos);
            WriteTablixRow(xw, ref pos);
            WriteTablixFooter(xw, ref pos);
            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz nagłówek tablicy.
        /// </summary>
        private void WriteTablixHeader(XmlWriter xw, ref decimal pos)
        {
            xw.WriteStartElement("TablixRow");
            WriteNode(xw, "Height", RowHeight);
            xw.WriteStartElement("TablixCells");
            foreach (var col in columns)
            {
                xw.WriteStartElement("TablixCell");
                xw.WriteStartElement("CellContents");
                // The header cell is bold and centred, with the header background and a border,
                // and shows the column header text.
                WriteTextBox(xw, 0, 0, 0, 0, "Center", FontSize, true, HeaderBackground, true, col.header, null);
                xw.WriteEndElement();
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();

            pos += RowHeight;
        }

        /// <summary>
        /// Zapisz wiersz tablicy.
        /// </summary>
        private void WriteTablixRow(XmlWriter xw, ref decimal pos)
        {
            xw.WriteStartElement("TablixRow");
            WriteNode(xw, "Height", RowHeight);
            xw.WriteStartElement("TablixCells");
            foreach (var col in columns)
            {
                xw.WriteStartElement("TablixCell");
                xw.WriteStartElement("CellContents");
                // This detail row is repeated once per item by the Details group, and each cell
                // binds to its field through an expression.
                WriteTextBox(xw, 0, 0, 0, 0, col.align, FontSize, false, null, true, "=Fields!" + col.name + ".Value", col.format);
                xw.WriteEndElement();
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();

            pos += RowHeight;
        }

        /// <summary>
        /// Zapisz stopę tablicy.
        /// </summary>
        private void WriteTablixFooter(XmlWriter xw, ref decimal pos)
        {
            // When Sum is off, no footer row is written. The row hierarchy also leaves out the
            // matching member in that case.
            if (!Sum) return;

            xw.WriteStartElement("TablixRow");
            WriteNode(xw, "Height", RowHeight);
            xw.WriteStartElement("TablixCells");
            foreach (var col in columns)
            {
                xw.WriteStartElement("TablixCell");
                xw.WriteStartElement("CellContents");
                // Numeric columns show a bold total with the column's own format. Any other column
                // gets an empty cell shaded like the header.
                if (col.sum)
                    WriteTextBox(xw, 0, 0, 0, 0, col.align, FontSize, true, null, true, "=Sum(Fields!" + col.name + ".Value)", col.format);
                else WriteTextBox(xw, 0, 0, 0, 0, col.align, FontSize, true, HeaderBackground, true, "", null);
                xw.WriteEndElement();
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();

            pos += RowHeight;
        }

        /// <summary>
        /// Zapisz szablon tablicy.
        /// </summary>
        private void WriteTablixHierarchy(XmlWriter xw)
        {
            xw.WriteStartElement("TablixColumnHierarchy");
            xw.WriteStartElement("TablixMembers");
            // One empty member is written per column. The count has to equal the number of
            // TablixColumn entries written in WriteTablixBody.
            foreach (var col in columns)
            {
                WriteNode(xw, "TablixMember", "");
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteStartElement("TablixRowHierarchy");
            xw.WriteStartElement("TablixMembers");
            if (Header)
            {
                xw.WriteStartElement("TablixMember");
                // KeepWithGroup "After" keeps the header row with the details that follow, so the
                // header repeats next to the data across page breaks.
                WriteNode(xw, "KeepWithGroup", "After");
                xw.WriteEndElement();
            }
            xw.WriteStartElement("TablixMember");
            // The Details group has no grouping expression, so it produces one detail row per data
            // item.
            xw.WriteStartElement("Group");
            xw.WriteAttributeString("Name", "Details");
            xw.WriteEndElement();
            xw.WriteEndElement();
            if (Sum)
            {
                xw.WriteStartElement("TablixMember");
                // KeepWithGroup "Before" keeps the sum row with the last detail rows, so it does
                // not end up alone on a new page.
                WriteNode(xw, "KeepWithGroup", "Before");
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
        }

        /// <summary>
        /// Zapisz szablon strony.
        /// </summary>
        private void WritePage(XmlWriter xw)
        {
            xw.WriteStartElement("Page");
            if (Landscape)
            {
                // In landscape the stored portrait sizes are swapped, e.g. 21 × 29.7 becomes a
                // page 29.7 cm wide and 21 cm high.
                WriteNode(xw, "PageHeight", Width);
                WriteNode(xw, "PageWidth", Height);
            }
            else
            {
                WriteNode(xw, "PageHeight", Height);
                WriteNode(xw, "PageWidth", Width);
            }
            WriteNode(xw, "LeftMargin", Margins);
            WriteNode(xw, "RightMargin", Margins);
            WriteNode(xw, "TopMargin", Margins);
            WriteNode(xw, "BottomMargin", Margins);
            // Column spacing is set to a fixed 0.13 cm. It is written in cm like every other
            // decimal size.
            WriteNode(xw, "ColumnSpacing", 0.13m);
            WriteNode(xw, "Style", "");
            xw.WriteEndElement();
        }
    }
}
