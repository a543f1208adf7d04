/*
 * Holds a label design, made of one DesignerRoot plus a list of DesignerItem objects, and moves it
 * between three forms: a binary stream, a printed run of labels, and ZPL printer text. Binary save
 * and load both go through one shared SurrogateSelector, so every type registered there is
 * serialized by its surrogate. Load(string, int) walks the ZPL text one command at a time, keeping
 * the current position, font and pending item in local state; each ^FS places that pending item
 * and adds it to the design. The Print overloads hand root and items to a Printer and queue one
 * label per row and per copy.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using Dorvetec.ServiceProvider;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using Dorvetec.Designer;

namespace Dorvetec.Designer
{
    /// <summary>
    /// A label design whose Root holds the label-wide settings such as Szerokość and Wysokość, and
    /// whose Items are the elements placed on it; Printer receives both by reference.
    /// </summary>
    public class Design
    {
        /// <summary>
        /// Elements in the order they were added; Load(string, int) appends them in ^FS order, and
        /// for a KodKreskowy it adds the PoleTekstowe text line before the code itself.
        /// </summary>
        internal List<DesignerItem> items = new List<DesignerItem>();
        internal DesignerRoot root = new DesignerRoot();

        public List<DesignerItem> Items { get { return items; } }
        public DesignerRoot Root { get { return root; } }
		
		/// <summary>
		/// Reading returns true if the root or any item is marked; with an empty list only the root
		/// counts. Setting writes the same value to the root and every item, so false clears all
		/// marks after a save.
		/// </summary>
		public Boolean Changed {
			get {
				if (root.Changed) return true;
				foreach (var item in items) if (item.Changed) return true;
				return false;
			}
			set {
				root.Changed = value;
				foreach (var item in items) item.Changed = value;
			}
		}

        /// <summary>
        /// Built lazily by CreateSurrogateSelector and shared by all instances and by both Save and
        /// Load, so surrogates added through AddSurrogate apply to every later call.
        /// </summary>
        static SurrogateSelector selector;
        public static SurrogateSelector CreateSurrogateSelector()
        {
            // Only the first call registers the built-in surrogates; later calls return the same
            // selector, including any types added since.
            if (selector == null)
            {
                selector = new SurrogateSelector();
                selector.AddSurrogate(
                    typeof(DesignerItem),
                    new StreamingContext(StreamingContextStates.All),
                    new DesignerItemSurrogate());
                selector.AddSurrogate(
                    typeof(KodKreskowy),
                    new StreamingContext(StreamingContextStates.All),
                    new KodKreskowySurrogate());
                selector.AddSurrogate(
                    typeof(Kod2D),
                    new StreamingContext(StreamingContextStates.All),
                    new Kod2DSurrogate());
                selector.AddSurrogate(
                    typeof(PoleTekstowe),
                    new StreamingContext(StreamingContextStates.All),
                    new PoleTekstoweSurrogate());
                selector.AddSurrogate(
                    typeof(Prostokąt),
                    new StreamingContext(StreamingContextStates.All),
                    new ProstokątSurrogate());
                selector.AddSurrogate(
                    typeof(Linia),
                    new StreamingContext(StreamingContextStates.All),
                    new LiniaSurrogate());
                selector.AddSurrogate(
                    typeof(Obrazek),
                    new StreamingContext(StreamingContextStates.All),
                    new ObrazekSurrogate());
                selector.AddSurrogate(
                    typeof(Design),
                    new StreamingContext(StreamingContextStates.All),
                    new DesignSurrogate());
            }
            return selector;
        }
        /// <summary>
        /// Registers a surrogate only when none is registered for that type in the All context, so
        /// the first registration for a type wins and a repeat call is silently ignored instead of
        /// failing on a duplicate.
        /// </summary>
        public static void AddSurrogate(Type type, ISerializationSurrogate surrogate)
        {
            SurrogateSelector selector = CreateSurrogateSelector();
            ISurrogateSelector dummySelector;
            if (selector.GetSurrogate(type, new StreamingContext(StreamingContextStates.All), out dummySelector) == null)
            {
                selector.AddSurrogate(type, new StreamingContext(StreamingContextStates.All), surrogate);
            }
        }
        public void Save(System.IO.Stream stream)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // Without the selector the formatter would need the registered types to be
            // serializable on their own, and Load could not read back what the surrogates wrote.
            bf.SurrogateSelector = CreateSurrogateSelector();
            bf.Serialize(stream, this);
        }
        /// <summary>
        /// Returns null on a SerializationException or an IOException, so callers must check for
        /// null; any other exception, such as an InvalidCastException when the stream holds
        /// something other than a Design, goes to the caller.
        /// </summary>
        public static Design Load(System.IO.Stream stream)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.SurrogateSelector = CreateSurrogateSelector();
            try
            {
                // The binder is set before Deserialize so that every type name in the stream is
                // resolved through TrustedTypesBinder.
                bf.Binder = new ServiceProvider.TrustedTypesBinder();
                Design d = (Design)bf.Deserialize(stream);
                return d;
            }
            catch (SerializationException)
            {
                return null;
            }
            catch (System.IO.IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a design from ZPL text printed at the given dpi, converting dots to millimetres.
        /// Commands it does not recognise are skipped, and an item is added to the design only when
        /// an ^FS closes it.
        /// </summary>
        public static Design Load(string zpl, int dpi)
        {
            // Dots to whole millimetres, truncated: at 203 dpi, 406 dots give 406 * 25.4 / 203 =
            // 50.8, stored as 50.
            Func<int, int> wymiarDoMilimetra = pix => (int)(pix * 25.4 / dpi);
            Func<float, float> calDoMilimetra = inch => (inch * 25.4f);
            // Treats a ZPL font height as 1/72 inch, scales it by 2.5 and truncates to whole
            // millimetres: 30 gives 30 / 72 * 2.5 = 1.04 in, 26.46 mm, stored as 26.
            Func<float, float> czcionkaDoMilimetra = (float font) => (int)calDoMilimetra(font / 72f * 2.5f);

            // Line breaks are removed first, so a command split across lines is read as one token,
            // and image payloads carry no line breaks.
            zpl = zpl.Replace("\r\n", "");

            Design design = new Design();
            int tokenStart = 0;
            int tokenEnd = 0;

            // Module width from the last ^BY or ^A field; ^FS uses it to size a KodKreskowy and
            // its text line.
            int currentWidth = 2; // ^BY
            int currentBarHeight = 0; // ^BY
            // True after ^FT and false after ^FO; ^FS uses it to decide whether currentY is the
            // bottom or the top edge of the item.
            bool isCurrentFT = true;
            int currentX = 0;
            int currentY = 0;
            // The item being built between a ^A, ^XG, ^BY or ^BC command and the next ^FS; ^FD
            // writes its text, and ^FS places it and sets it back to null.
            DesignerItem currentText = null;
            Dictionary<string, Bitmap> bitmapy = new Dictionary<string, Bitmap>();
            Dictionary<string, Font> czcionki = new Dictionary<string, Font>();
            Dictionary<string, Font> currentFonts = new Dictionary<string, Font>();

            while (tokenEnd < zpl.Length)
            {
                tokenStart = tokenEnd;
                // The search starts one past tokenStart so a command never ends at its own prefix;
                // a token therefore runs from one '~' or '^' up to the next, so an ^FD text
                // containing either character is cut there.
                tokenEnd = zpl.IndexOfAny(new char[] { '~', '^' }, tokenStart + 1);
                if (tokenEnd == -1) tokenEnd = zpl.Length;

                string komenda = zpl.Substring(tokenStart, tokenEnd - tokenStart);
                if (komenda.StartsWith("~DG"))
                { //Załaduj obraz
                    // Fields are name, total bytes and bytes per row, followed by the hex payload.
                    // For "~DGX,200,10,..." each row has 10 bytes, that is 20 hex digits, and
                    // there are 200 / 10 = 20 rows, giving an 80 by 20 pixel bitmap.
                    string[] lista = komenda.Split(',');
                    int lenght = int.Parse(lista[2]) * 2;
                    int count = int.Parse(lista[1]) / int.Parse(lista[2]);
                    // Skips the three fields and their three commas, so payload starts at the
                    // first hex digit.
                    string payload = komenda.Substring(lista[0].Length + lista[1].Length + lista[2].Length + 3);
                    payload = payload.Replace("\r\n", "");
                    string bitmap = DekompresujObraz(payload, lenght, count);
                    Bitmap b = KonwertujNaBitmape(bitmap, lenght, count);
                    // The key is the name without "~DG", which is what ^XG looks up; a second ~DG
                    // with the same name throws, because Dictionary.Add rejects duplicate keys.
                    bitmapy.Add(lista[0].Substring(3), b);
                }
                else if (komenda.StartsWith("~DB"))
                { // load bitmap font
                    string[] lista = komenda.Split(',');
                    string name = lista[0].Substring(3);
                    // Field 4 is taken as the size and field 7 as the font family name; the font
                    // is only remembered here and is used once ^CW assigns it to a letter.
                    float size = czcionkaDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[4], 0));
                    string family = lista[7];
                    czcionki.Add(name, new Font(family, size));
                }
                else if (komenda.StartsWith("^CW"))
                { // assign font
                    string[] lista = komenda.Split(',');
                    string font = lista[1];
                    string variable = lista[0].Substring(3);
                    // A name with no matching ~DB entry is stored as null, which makes ^A fall
                    // back to a generic sans-serif font.
                    if (currentFonts.ContainsKey(variable)) currentFonts[variable] = czcionki.ContainsKey(font) ? czcionki[font] : null;
                    else currentFonts.Add(variable, czcionki.ContainsKey(font) ? czcionki[font] : null);
                }
                else if (komenda.StartsWith("^PW"))
                { // szerokość
                    string[] lista = komenda.Substring(3).Split(',');
                    design.Root.Szerokość = wymiarDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[0], 0));
                }
                else if (komenda.StartsWith("^LL"))
                { // wysokość
                    string[] lista = komenda.Substring(3).Split(',');
                    design.Root.Wysokość = wymiarDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[0], 0));
                }
                else if (komenda.StartsWith("^FT"))
                { // x+y bazowany od lewego-dolnego rogu
                    isCurrentFT = true;
                    string[] lista = komenda.Substring(3).Split(',');
                    currentX = wymiarDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[0], 0));
                    currentY = wymiarDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[1], 0));
                }
                else if (komenda.StartsWith("^FO"))
                { // x+y bazowany od lewego-górnego rogu
                    isCurrentFT = false;
                    string[] lista = komenda.Substring(3).Split(',');
                    currentX = wymiarDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[0], 0));
                    currentY = wymiarDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[1], 0));
                }
                else if (komenda.StartsWith("^A"))
                { // czcionka
                    // For "^A0N,30,30" the fields are "0N", "30" and "30": the letter "0" picks
                    // the font, the second field is the height used for the fallback size, and the
                    // third replaces currentWidth.
                    string[] lista = komenda.Substring(2).Split(',');
                    currentText = new PoleTekstowe();

                    currentWidth = Dorvetec.ServiceProvider.Expanders.ToInt(lista[2], 0);

                    string variable = lista[0].Substring(0, 1);
                    if (currentFonts.ContainsKey(variable) && currentFonts[variable] != null) ((PoleTekstowe)currentText).Czcionka = currentFonts[variable];
                    else ((PoleTekstowe)currentText).Czcionka = new Font(FontFamily.GenericSansSerif, czcionkaDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[1], 0)));
                    ((PoleTekstowe)currentText).Źródło = Źródło.Tekst;
                    ((PoleTekstowe)currentText).Wyrównanie = ContentAlignment.TopLeft;
                }
                else if (komenda.StartsWith("^XG"))
                { // image
                    string[] lista = komenda.Substring(3).Split(',');
                    currentText = new Obrazek();
                    // An unknown image name still produces an Obrazek, with a 10 by 10 size and no
                    // content.
                    if (bitmapy.ContainsKey(lista[0]))
                    {
                        Bitmap bitmap = bitmapy[lista[0]];
                        currentText.Wysokość = wymiarDoMilimetra(bitmap.Height);
                        currentText.Szerokość = wymiarDoMilimetra(bitmap.Width);
                        ((Obrazek)currentText).DołączZawartość = true;
                        // The bitmap is stored in the Obrazek as PNG bytes, with DołączZawartość
                        // set so that the content is kept inside the design itself.
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png); // Save
                        ((Obrazek)currentText).UstawZawartosc(ms.ToArray());
                    }
                    else
                    {
                        currentText.Wysokość = 10;
                        currentText.Szerokość = 10;
                    }
                }
                else if (komenda.StartsWith("^FD"))
                { // zawartość
                    String tekst = komenda.Substring(3);
                    // Text starting with a >; >: or >9 code-set prefix has every two-character
                    // sequence starting at a '>' removed. For ">;123>6AB" the loop removes ">;"
                    // and then ">6", leaving "123AB".
                    if (tekst.StartsWith(">;") || tekst.StartsWith(">:") || tekst.StartsWith(">9"))
                    {
                        int pos = 0;
                        while (pos != -1)
                        {
                            tekst = tekst.Remove(pos, 2);
                            pos = tekst.IndexOf('>');
                        }
                        currentText.Text = tekst;
                    }
                    else
                    {
                        currentText.Text = tekst;
                    }
                }
                else if (komenda.StartsWith("^FS"))
                { // koniec zawartości
                    if (currentText != null)
                    {
                        // ^FT gives the bottom-left corner, so the item's current height is
                        // subtracted to get its top; ^FO gives the top directly.
                        if (isCurrentFT) currentText.Y = currentY - currentText.Wysokość; else currentText.Y = currentY;
                        currentText.X = currentX;

                        // pole tekstowe - pozycja
                        if (currentText.GetType() == typeof(PoleTekstowe))
                        {
                            // Text size is measured on a throwaway 10 by 10 bitmap only to get a
                            // Graphics object. Both measured dimensions are divided by 10, and the
                            // width is also widened by 5 percent.
                            using (Graphics g = Graphics.FromImage(new Bitmap(10, 10)))
                            {
                                SizeF size = g.MeasureString(currentText.Text, currentText.Font);
                                currentText.Szerokość = (int)(Dorvetec.ServiceProvider.Expanders.ToInt(size.Width, 0) * 1.05 / 10.0);
                                currentText.Wysokość = Dorvetec.ServiceProvider.Expanders.ToInt(size.Height, 0) / 10;
                            }
                        }
                        else if (currentText.GetType() == typeof(KodKreskowy))
                        {
                            // Width in modules is (characters + 3) * 11 + 2, the Code 128 layout
                            // with start, check and stop characters. For "12345" with module width
                            // 2 that is (8 * 11 + 2) * 2 = 180 dots, which is 22 mm at 203 dpi.
                            currentText.Szerokość = wymiarDoMilimetra(((currentText.Text.Length + 3) * 11 + 2) * currentWidth);
                            // A centred PoleTekstowe with the same text is placed directly under
                            // the code, as wide as the code. Its height is currentWidth * 8 dots,
                            // and its font size is currentWidth * 8 with no unit conversion.
                            var textToAdd = new PoleTekstowe();
                            textToAdd.Szerokość = currentText.Szerokość;
                            textToAdd.Wysokość = wymiarDoMilimetra((currentWidth * 8));
                            textToAdd.Czcionka = new Font(FontFamily.GenericSansSerif, (currentWidth * 8));
                            textToAdd.Wyrównanie = ContentAlignment.MiddleCenter;
                            textToAdd.X = currentText.X;
                            textToAdd.Y = currentText.Y + currentText.Wysokość;
                            textToAdd.Tekst = currentText.Text;
                            textToAdd.Źródło = Źródło.Tekst;
                            design.Items.Add(textToAdd);
                        }

                        design.Items.Add(currentText);
                        currentText = null;
                    }
                }
                else if (komenda.StartsWith("^BY"))
                { // dodaj kod kreskowy
                    string[] lista = komenda.Substring(3).Split(',');
                    // ^BY starts a new KodKreskowy: field 0 is the module width, defaulting to 2,
                    // and field 1 is the bar height, which is also kept for a later ^BC that has
                    // no pending item.
                    currentText = new KodKreskowy();
                    currentWidth = Dorvetec.ServiceProvider.Expanders.ToInt(lista[0], 2);
                    currentBarHeight = wymiarDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[1], 0));
                    currentText.Wysokość = currentBarHeight;
                    ((KodKreskowy)currentText).Źródło = Źródło.Tekst;
                }
                else if (komenda.StartsWith("^BC"))
                { // settings
                    string[] lista = komenda.Substring(3).Split(',');
                    // A ^BC with no ^BY before it in the same field still creates a code, using
                    // the last ^BY bar height; a nonzero height in its own second field overrides
                    // that height.
                    if (currentText == null)
                    {
                        currentText = new KodKreskowy();
                        currentText.Wysokość = currentBarHeight;
                        ((KodKreskowy)currentText).Źródło = Źródło.Tekst;
                    }
                    if (Dorvetec.ServiceProvider.Expanders.ToInt(lista[1], 0) != 0)
                    {
                        currentText.Wysokość = wymiarDoMilimetra(Dorvetec.ServiceProvider.Expanders.ToInt(lista[1], 0));
                    }
                }
            }

            return design;
        }

        /// <summary>
        /// Turns a string of '0' and '1' characters, one per pixel in row order, into a bitmap with
        /// four pixels per hex digit of each row.
        /// </summary>
        private static Bitmap KonwertujNaBitmape(string strumien, int dlugoscLinii, int iloscLinii)
        {
            int width = dlugoscLinii * 4;
            int height = iloscLinii;
            Bitmap bmp = new Bitmap(width, height);
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(new Rectangle(0, 0, width, height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);
            // The default Bitmap format is 32 bits per pixel ARGB, so each pixel takes four bytes.
            // The buffer starts all zero, which makes every pixel fully transparent.
            int bytes = Math.Abs(bmpData.Stride) * bmp.Height;
            byte[] rgbValues = new byte[bytes];

            for (int i = 0; i < strumien.Length; i++)
            {
                // Pixel i starts at byte i * 4, and byte +3 is its alpha. Setting only that byte
                // makes a '1' opaque black while each '0' stays transparent.
                if (strumien[i] == '1')
                {
                    // here pixel's are A=255, r=0, g=0, b=0
                    rgbValues[i * 4 + 3] = 255;
                }
            }

            System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, bmpData.Scan0, bytes);
            bmp.UnlockBits(bmpData);
            return bmp;
        }

        /// <summary>
        /// Expands compressed hex image data into a '0'/'1' bit string of up to iloscLinii rows,
        /// each dlugoscLinii hex digits long. It stops early once the data runs out.
        /// </summary>
        private static string DekompresujObraz(string obraz, int dlugoscLinii, int iloscLinii)
        {
            StringBuilder returnValue = new StringBuilder(); //initialize sring builder

            StringBuilder line = new StringBuilder(); //for current line being built
            int ptr = 0; //data pointer
            int count = 0; //count of current repeats
            for (int y = 0; y < iloscLinii; y++)
            {
                for (int x = 0; x < dlugoscLinii; x++)
                {
                    //look for multi-line commands
                    if (obraz[ptr] == ':') //copy previous line to current line
                    {
                        ptr++; //go to next character in data
                        break; //skip rest of line
                    }
                    //reset line for new line
                    if (x == 0) line.Length = 0;
                    //check for zero - fill line to end
                    if (obraz[ptr] == ',') //fill rest of line with 0 when rest of line is 0's
                    {
                        ptr++; //go to next character in data
                        for (int i = x; i < dlugoscLinii; i++)
                        { //copy rest of line 0's
                            line.Append("0000");
                        }
                        break; //skip rest of line
                    }

                    //check for numbers
                    while (true)
                    {
                        char currChar = obraz[ptr];
                        ptr++; //read next character in data
                        // A letter from g to y sets the repeat count to 20 times its distance from
                        // 'f', and a letter from G to Y adds its distance from 'F'; both take
                        // CompareTo's result as that distance. "hJF" gives 2 * 20 + 4 = 44 copies
                        // of F.
                        if (currChar > 102 && currChar < 122)
                        {
                            //between g and z is the repeat count
                            count = ((currChar.CompareTo('f')) * 20);
                        }
                        else if (currChar > 70 && currChar < 90)
                        { //between G and Z is the repeat count
                            count += (currChar.CompareTo('F'));
                        }
                        else if ((currChar >= '0' && currChar <= '9') || (currChar >= 'A' && currChar <= 'F') || (currChar >= 'a' && currChar <= 'f'))
                        { //check if it's a valid hex characters
                            // A hex digit with no count before it is written once. x moves forward
                            // by the extra copies, so one run can fill many columns of the row.
                            if (count == 0) count = 1;
                            for (int i = 0; i < count; i++)
                            {
                                // One hex digit becomes four bits, padded on the left: 'A' becomes
                                // 1010 and '3' becomes 0011.
                                line.Append(System.Convert.ToString(System.Convert.ToInt32(currChar.ToString(), 16), 2).PadLeft(4, '0'));
                            }
                            x += count - 1;
                            count = 0;
                            //go to next character
                            break;
                        }
                    }
                }

                returnValue.Append(line); //append line to bitmap
                if (ptr >= obraz.Length)
                {
                    break;
                }
            }
            return returnValue.ToString();
        }

        /// <summary>
        /// Prints with the dialog shown and empty-input messages on.
        /// </summary>
        public bool Print(IEnumerable<IRow> rows)
        {
            return Print(rows, false);
        }

        /// <summary>Prints one label per row; false when there was nothing to print or the print dialog was cancelled.</summary>
        public bool Print(IEnumerable<IRow> rows, bool quiet)
        {
            bool printed = false;
            // Emptiness is tested on a separate enumerator and rows is enumerated again below, so
            // the sequence must give the same rows every time it is enumerated.
            if (!rows.GetEnumerator().MoveNext())
            {
                if (!quiet) Services.Get<IGUI>().MessageBox(Dorvetec.ServiceProvider.DorvetecLocale.Current.Print_Empty, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {
                PrintDialog pd = new PrintDialog();
                pd.UseEXDialog = true;
                pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // The printer name is read before the dialog so a change of printer in the dialog
                // can be detected.
                String pName = pd.PrinterSettings.PrinterName;
                // In quiet mode no dialog is shown and the dialog's default settings are used.
                if (quiet || (pd.ShowDialog() == DialogResult.OK))
                {
                    Printer p = new Printer(root, items, quiet);
                    p.DocumentName = "labels";
                    String pNameN = pd.PrinterSettings.PrinterName;
                    // When the user picked another printer, fresh settings are built for it, and
                    // only the copy count and collation are taken over from the dialog.
                    if (pNameN != pName)
                    {
                        System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                        ps.PrinterName = pNameN;
                        p.PrinterSettings = ps;
                        p.PrinterSettings.Copies = pd.PrinterSettings.Copies;
                        p.PrinterSettings.Collate = pd.PrinterSettings.Collate;
                    }
                    else
                    {
                        p.PrinterSettings = pd.PrinterSettings;
                    }

                    // The printer is set to one copy, and copies are made by queueing rows again.
                    // With rows A and B and two copies, collated order is A B A B and uncollated
                    // order is A A B B.
                    int copies = p.PrinterSettings.Copies;
                    p.PrinterSettings.Copies = 1;
                    Boolean collate = p.PrinterSettings.Collate;

                    p.PrintController = new LabelPrintController();
                    if (p.PrinterSettings.Collate)
                    {
                        for (int copy = 0; copy < copies; copy++)
                        {
                            foreach (var row in rows)
                            {
                                p.AddRow(row);
                            }
                        }
                    }
                    else
                    {
                        foreach (var row in rows)
                        {
                            for (int copy = 0; copy < copies; copy++)
                            {
                                p.AddRow(row);
                            }
                        }
                    }

                    p.Print();
                    printed = true;
                }
                pd.Dispose();
            }
            return printed;
        }

        /// <summary>
        /// Prints every row once with the given settings, with no dialog and no copy expansion;
        /// unlike the other overload it reports nothing back.
        /// </summary>
        public void Print(IEnumerable<IRow> rows, Boolean quiet, PrinterSettings ps)
        {
            if (!rows.GetEnumerator().MoveNext())
            {    
                if (!quiet) Services.Get<IGUI>().MessageBox(Dorvetec.ServiceProvider.DorvetecLocale.Current.Print_Empty, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {
                Printer p = new Printer(root, items, quiet);
                p.DocumentName = "labels";
                p.PrinterSettings = ps;
                p.PrintController = new LabelPrintController();
                foreach (var row in rows)
                {
                    p.AddRow(row);
                }
                p.Print();
            }
        }
    }
}
