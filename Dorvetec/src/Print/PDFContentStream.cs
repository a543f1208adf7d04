using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dorvetec.Print
{
    /// <summary>
    /// Class to create a content stream and append text
    /// and drawing commands.
    /// </summary>
    class PDFContentStream : PDFIndirectObject
    {
        /// <summary>
        /// All drawing commands accumulate in this stream, which is also the Content of this
        /// indirect object, so whatever is appended here is what gets written for the page.
        /// </summary>
        private PDFStream stream;
        private PDFUnit width;
        private PDFUnit height;
        /// <summary>
        /// The translation offsets are added to every X and Y before they are written; Y is
        /// measured from the top of the page and flipped against the page height at output time.
        /// </summary>
        private PDFUnit translateX;
        private PDFUnit translateY;
        /// <summary>
        /// The current* fields remember the last graphics state written to the stream, so a setting
        /// is only emitted when it changes. Every value here is emitted the first time it differs
        /// from its default.
        /// </summary>
        private Color currentStroke;
        private Color currentFill;
        private PDFUnit currentWidth;
        private PDFFont currentFont;
        private decimal currentFontSize;
        private DashStyle currentDash;
        /// <summary>
        /// The line cap is written once per stream, before the first visible line.
        /// </summary>
        private bool capSet;

        /// <summary>
        /// Creates a new page content stream with the specified size.
        /// </summary>
        /// <param name="document">parent document</param>
        /// <param name="width">width of the parent page</param>
        /// <param name="height">height of the parent page</param>
        internal PDFContentStream(PDFDocument document,
            PDFUnit width, PDFUnit height)
            : base(document)
        {
            this.width = width;
            this.height = height;
            stream = new PDFStream();
            Content = stream;
            // Both offsets start at zero, so the first drawing call uses untranslated coordinates.
            translateX = PDFUnit.ZERO;
            translateY = PDFUnit.ZERO;
        }

        /// <summary>
        /// Translates the content stream by the specified amounts from its
        /// current position.
        /// </summary>
        /// <param name="x">amount to translate along the X axis</param>
        /// <param name="y">amount to translate along the Y axis</param>
        /// <remarks>
        /// <para>
        /// Please note that all drawing methods are affected by the
        /// translation, such that the position of e. g. a line or rectangle
        /// is always relative to the most recent translation action. As such,
        /// positive X offsets move the graphics to the right. Positive Y
        /// offsets move the graphics to top.
        /// </para>
        /// <para>
        /// Also note that the Y values are an exception to common PDF practice,
        /// in that they don't measure distance from the bottom but from the
        /// top of the page.
        /// </para>
        /// </remarks>
        public void Translate(PDFUnit x, PDFUnit y)
        {
            // Translations are cumulative: two calls with 10 each leave the offset at 20, and
            // nothing here resets them.
            translateX += x;
            translateY += y;
        }

        /// <summary>
        /// Sets the stroking dash pattern for paths.
        /// </summary>
        private void SetDash(System.Drawing.Drawing2D.DashStyle dash)
        {
            // Nothing is written while the pattern is unchanged. Solid and any style not listed
            // below give an empty array, which means a solid line.
            if (dash != currentDash)
            {
                PDFArray array = new PDFArray();
                if (dash == DashStyle.Dot)
                {
                    // Dash lengths are in user space units, so with the default scale a dot
                    // pattern is 1 point on, 1 point off, whatever the line width.
                    array.Add(new PDFInteger(1));
                    array.Add(new PDFInteger(1));
                }

                if (dash == DashStyle.Dash)
                {
                    array.Add(new PDFInteger(2));
                    array.Add(new PDFInteger(1));
                }

                if (dash == DashStyle.DashDot)
                {
                    array.Add(new PDFInteger(2));
                    array.Add(new PDFInteger(1));
                    array.Add(new PDFInteger(1));
                    array.Add(new PDFInteger(1));
                }

                if (dash == DashStyle.DashDotDot)
                {
                    array.Add(new PDFInteger(2));
                    array.Add(new PDFInteger(1));
                    array.Add(new PDFInteger(1));
                    array.Add(new PDFInteger(1));
                    array.Add(new PDFInteger(1));
                    array.Add(new PDFInteger(1));
                }

                Append(array.ToString());
                Append(" ");
                // The dash phase is always zero, so each pattern starts with its first element.
                Append(new PDFInteger(0).ToString());
                Append(" d\n");
                currentDash = dash;
            }
        }

        /// <summary>
        /// Draws an already created bitmap onto the page.
        /// </summary>
        /// <param name="x1">left coordinate</param>
        /// <param name="y1">top coordinate</param>
        /// <param name="iwidth">width</param>
        /// <param name="iheight">height</param>
        /// <param name="img">image object to draw</param>
        public void DrawImage(PDFUnit x1, PDFUnit y1, PDFUnit iwidth,
            PDFUnit iheight, PDFImage img)
        {
            // The q/Q pair keeps the image matrix from changing later drawing commands.
            Append("q\n");
            // Image XObjects draw into the unit square, so scaling by width and height stretches
            // the image to the requested size.
            Append(iwidth.ToString() + " 0 0 " + iheight.ToString()+ " ");
            Append((x1 + translateX).ToString() + " ");
            // The image's bottom edge is the top coordinate flipped and then lowered by the image
            // height. For example, on a 842 pt page with y1 = 100 and a height of 50, the edge is
            // at 692.
            Append((height - y1 - translateY - iheight).ToString() + " ");
            Append(" cm \n");
            Append(img.Name.ToString() + " Do \n");
            Append("Q\n");
        }

        /// <summary>
        /// Draws a line on the page
        /// </summary>
        /// <param name="x1">X Coordinate 1</param>
        /// <param name="y1">Y Coordinate 1</param>
        /// <param name="x2">X Coordinate 2</param>
        /// <param name="y2">Y Coordinate 2</param>
        /// <param name="color">line color</param>
        /// <param name="width">line width</param>
        /// <param name="dash">dash pattern</param>
        public void DrawLine(PDFUnit x1, PDFUnit y1, PDFUnit x2, PDFUnit y2,
            Color color, PDFUnit width, DashStyle dash)
        {
            // A fully transparent colour draws nothing. Any other alpha value is drawn opaque,
            // because only R, G and B are written.
            if (color.A == 0)
            {
                return;
            }

            if (!capSet)
            {
                // Line cap style 2 is the projecting square cap.
                Append(new PDFInteger(2).ToString());
				Append(" J\n");
                capSet = true;
            }

            SetDash(dash);

            // The width is compared in points. It is written the first time a line is drawn only
            // if it differs from the default, which is zero.
            if (width != currentWidth)
            {
                Append(width);
                Append(" w\n");
                currentWidth = width;
            }

            if (color != currentStroke)
            {
                // The components are scaled from 0–255 to the 0–1 range: 128 becomes about
                // 0.50196.
                PDFReal r = new PDFReal((decimal) color.R/255);
                PDFReal g = new PDFReal((decimal) color.G/255);
                PDFReal b = new PDFReal((decimal) color.B/255);
                Append(r.ToString());
                Append(" ");
                Append(g.ToString());
                Append(" ");
                Append(b.ToString());
                Append(" RG\n");
                currentStroke = color;
            }

            // The end points are flipped the same way as the other shapes: the page height minus Y
            // minus the Y translation.
            Append(x1 + translateX);
            Append(" ");
            Append(height - y1 - translateY);
            Append(" m ");
            Append(x2 + translateX);
            Append(" ");
            Append(height - y2 - translateY);
            Append(" l S\n");
        }

        /// <summary>
        /// Draws a filled rectangle on the page
        /// </summary>
        public void FillRect(PDFUnit x, PDFUnit y, PDFUnit width,
            PDFUnit height, Color color)
        {
            if (color.A == 0)
            {
                return;
            }

            // The colour is written as both fill and stroke colour, because the B operator both
            // fills and strokes the rectangle. It is rewritten if either one differs.
            if (color != currentFill || color != currentStroke)
            {
                PDFReal r = new PDFReal((decimal) color.R/255);
                PDFReal g = new PDFReal((decimal) color.G/255);
                PDFReal b = new PDFReal((decimal) color.B/255);
                Append(r.ToString());
                Append(" ");
                Append(g.ToString());
                Append(" ");
                Append(b.ToString());
                Append(" rg\n");
                Append(r.ToString());
                Append(" ");
                Append(g.ToString());
                Append(" ");
                Append(b.ToString());
                Append(" RG\n");
                currentFill = color;
                currentStroke = color;
            }

            Append(x + translateX);
            Append(" ");
            // this.height is the page height. The parameter called height hides it inside this
            // method.
            Append(this.height - y - translateY);
            Append(" ");
            Append(width);
            Append(" ");
            // Because the corner is the flipped top edge, a negative height makes the rectangle
            // extend downwards on the page.
            Append(-height);
            Append(" re B\n");
        }

        /// <summary>
        /// Draws text on the page at the specified location
        /// </summary>
        /// <param name="x">X Coordinate</param>
        /// <param name="y">Y Coordinate</param>
        /// <param name="font">font to use</param>
        /// <param name="fontSize">font size</param>
        /// <param name="color">text color</param>
        /// <param name="text">text to append</param>
        public void DrawText(PDFUnit x, PDFUnit y, PDFFont font,
            decimal fontSize, Color color, string text)
        {
            // Empty or null text writes nothing, not even a BT/ET pair.
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            if (color.A == 0)
            {
                return;
            }

            PDFReal r;
            PDFReal g;
            PDFReal b;
            // Text is painted with the fill colour only, so the stroke colour is left unchanged.
            if (color != currentFill)
            {
                r = new PDFReal((decimal) color.R/255);
                g = new PDFReal((decimal) color.G/255);
                b = new PDFReal((decimal) color.B/255);
                Append(r.ToString());
                Append(" ");
                Append(g.ToString());
                Append(" ");
                Append(b.ToString());
                Append(" rg\n");
                currentFill = color;
            }

            // The dash pattern is reset to solid before text, so a dashed line does not carry its
            // pattern into the text that follows.
            SetDash(DashStyle.Solid);
            Append("BT ");

            // The font and size persist across BT/ET blocks, so they are only written when they
            // change. TL is set to the font size, so each line written with the ' operator moves
            // down by one font size.
            if (font != currentFont || fontSize != currentFontSize)
            {
                Append("\n");
                Append(font.Name.ToString());
                Append(" ");
                Append(new PDFReal(fontSize).ToString());
                Append(" Tf\n");
                Append(new PDFReal(fontSize).ToString());
                Append(" TL\n");
                currentFontSize = fontSize;
                currentFont = font;
            }

            // The extra 1 point shifts text to the right.
            Append(x + translateX + PDFUnit.FromPoints(1));
            Append(" ");
            // Td takes the baseline. It is placed one ascent below the top coordinate: font.Ascent
            // is scaled by the font size, which is taken as points.
            Append(height - y - font.Ascent*fontSize - translateY);
            Append(" Td ");

            // The first line is written with Tj at the Td position. Each later line uses ', which
            // moves to the next line by the TL leading and then shows the text.
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string t = lines[i];
                Append(new PDFString(t).ToString());
                if (i == 0)
                {
                    Append(" Tj\n");
                }
                else
                {
                    Append(" '\n");
                }
            }

            Append("ET\n");
        }

        /// <summary>
        /// Appends text to the content stream. The text is copied as-is,
        /// so this method is only used internally.
        /// </summary>
        /// <param name="text">text to append as-is</param>
        public void Append(string text)
        {
            stream.Append(text);
        }

        /// <summary>
        /// Appends an unit to the content stream.
        /// </summary>
        /// <param name="val">unit to append</param>
        public void Append(PDFUnit val)
        {
            stream.Append(val.ToString());
        }
    }
}
