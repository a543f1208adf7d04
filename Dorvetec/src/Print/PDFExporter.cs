using System;
using System.Drawing;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
    /// <summary>
    /// A print exporter implementation that exports to PDF 1.3.
    /// </summary>
    class PDFExporter : IPrintExporter, IDisposable
    {
        private PDFPage page;

        // used to measure strings
        private Graphics g;
        private Bitmap bmp;

        /// <summary>
        /// Constructs a new PDF exporter that operates on the specified
        /// page object.
        /// </summary>
        /// <param name="page">parent page</param>
        public PDFExporter(PDFPage page)
        {
            this.page = page;
            // The 1×1 bitmap exists only to give GDI+ a Graphics context. Its 96 dpi matches
            // PDFUnit.GDIDPI, so the measurements agree with the FromGDI conversion.
            bmp = new Bitmap(1, 1);
            bmp.SetResolution(96, 96);
            g = Graphics.FromImage(bmp);
        }

        /// <summary>
        /// Disposes of the bitmap and graphics instance used to measure strings.
        /// </summary>
        public void Dispose()
        {
            bmp.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// PDF supports everything ;-)
        /// </summary>
        public bool IsVisible(Rectangle box)
        {
            return true;
        }

        /// <summary>
        /// Translates (translate in graphics = translate, not move) the
        /// specified number of pixels from the current position.
        /// </summary>
        /// <param name="x">amount to move along the X axis</param>
        /// <param name="y">amount to move along the Y axis</param>
        public void Translate(double x, double y)
        {
            // Offsets arrive in 96 dpi pixels and are converted to points, so 96 px becomes 72 pt.
            page.Content.Translate(PDFUnit.FromGDI(x), PDFUnit.FromGDI(y));
        }

        /// <summary>
        /// Creates a filled rectangle at the specified location and with the
        /// specified width and height.
        /// </summary>
        public void FillRect(double x, double y, double width, double height,
            Color fillColor)
        {
            page.Content.FillRect(PDFUnit.FromGDI(x), PDFUnit.FromGDI(y),
                PDFUnit.FromGDI(width), PDFUnit.FromGDI(height), fillColor);
        }

        /// <summary>
        /// Measures the space a string of text will occupy when drawn with
        /// the specified value.
        /// </summary>
        /// <remarks>
        /// The space calculation is performed by the GDI+ engine.
        /// </remarks>
        public SizeF MeasureString(string text, Font font)
        {
            // Non-breaking spaces are replaced here and also in DrawString, so the measured text
            // and the drawn text stay the same.
            text = text.Replace('\u00A0', ' ');
            return g.MeasureString(text, font);
        }

        /// <summary>
        /// Draws a string of text at the specified location and with the specified
        /// font and color.
        /// </summary>
        public void DrawString(double x, double y, string text, Font font,
            Color color)
        {
            text = text.Replace('\u00A0', ' ');
            PDFFont f = page.GetTrueTypeFont(font);
            // The GDI font size is passed through unchanged and used as a size in points.
            page.Content.DrawText(PDFUnit.FromGDI(x), PDFUnit.FromGDI(y), f,
                (decimal) font.Size, color, text);
        }

        /// <summary>
        /// Draws a line at the specified location.
        /// </summary>
        public void DrawLine(double x1, double y1, double x2, double y2,
            Color color, double width, System.Drawing.Drawing2D.DashStyle dash)
        {
            page.Content.DrawLine(PDFUnit.FromGDI(x1), PDFUnit.FromGDI(y1),
                PDFUnit.FromGDI(x2), PDFUnit.FromGDI(y2), color,
                PDFUnit.FromPoints((decimal) width), dash);
        }

        /// <summary>
        /// Draws an image at the specified location and with the specified
        /// width and height.
        /// </summary>
        /// <param name="x">X Coordinate</param>
        /// <param name="y">Y Coordinate</param>
        /// <param name="width">Image width</param>
        /// <param name="height">Image height</param>
        /// <param name="image">image to draw</param>
        public void DrawImage(double x, double y, double width, double height,
            Image image)
        {
            // The image is obtained through the page, which owns it, and then referenced by name
            // in the content stream.
            PDFImage pdfimage = page.GetImage(image);
            page.Content.DrawImage(PDFUnit.FromGDI(x), PDFUnit.FromGDI(y),
                PDFUnit.FromGDI(width), PDFUnit.FromGDI(height), pdfimage);
        }
    }
}
