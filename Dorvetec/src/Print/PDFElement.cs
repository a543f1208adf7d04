/*
 * Defines the dictionary-backed PDF objects: a base whose content is a dictionary starting with a
 * Type entry, the shared font encoding, font and image bases that name themselves after their
 * object number, Type 1 and TrueType fonts, and JPEG images. Subclasses fill the dictionary
 * through Add, mostly in their constructors, while an image adds its Length only when written,
 * after encoding its data. The encoding maps selected accented characters and the degree sign from
 * the single-byte stream encoding onto glyph names, and TrueType fonts refer to it and carry
 * widths measured for all 256 codes of code page 1250.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	/// <summary>
	/// Reprezentuje wszelkie obiekty graficzne na stronie oraz katalogi.
	/// </summary>
	internal abstract class PDFElement : PDFIndirectObject
	{
		private PDFDictionary dict;
	
		/// <summary>
		/// Inicjuje obiekt PDF.
		/// </summary>
		/// <param name="document">Dokument.</param>
		/// <param name="type">Typ obiektu. Słownik obiektu będzie zwierał odpowiednią wartość klucza "Type".</param>
		protected PDFElement(PDFDocument document, PDFName type)
			: base(document)
		{
			// The dictionary becomes the object's content, so entries added later are written with
			// it.
			dict = new PDFDictionary();
			Content = dict;
			Add((PDFName)"Type", type);
		}
		
		/// <summary>
		/// Definiuje cechę obiektu.
		/// </summary>
		/// <param name="name">Nazwa cechy.</param>
		/// <param name="value">Wartość cechy.</param>
		protected void Add(PDFName name, PDFDirectObject value)
		{
			dict.Add(name, value);
		}
	}
	
	internal class PDFEncoding : PDFElement
	{
		private PDFArray differences;
		
		public PDFEncoding(PDFDocument document)
			: base(document, (PDFName)"Encoding")
		{
			// Filled with code, name pairs; since each name is preceded by its own code, every
			// name is assigned to that one code only.
			differences = new PDFArray();
		
			Add('ą', (PDFName)"aogonek", document.StreamEncoding);
			Add('ć', (PDFName)"cacute", document.StreamEncoding);
			Add('ę', (PDFName)"eogonek", document.StreamEncoding);
			Add('ł', (PDFName)"lslash", document.StreamEncoding);
			Add('ń', (PDFName)"nacute", document.StreamEncoding);
			Add('ó', (PDFName)"oacute", document.StreamEncoding);
			Add('ś', (PDFName)"sacute", document.StreamEncoding);
			Add('ż', (PDFName)"zdot", document.StreamEncoding);
			Add('ź', (PDFName)"zacute", document.StreamEncoding);
			
			Add('Ą', (PDFName)"Aogonek", document.StreamEncoding);
			Add('Ć', (PDFName)"Cacute", document.StreamEncoding);
			Add('Ę', (PDFName)"Eogonek", document.StreamEncoding);
			Add('Ł', (PDFName)"Lslash", document.StreamEncoding);
			Add('Ń', (PDFName)"Nacute", document.StreamEncoding);
			Add('Ó', (PDFName)"Oacute", document.StreamEncoding);
			Add('Ś', (PDFName)"Sacute", document.StreamEncoding);
			Add('Ż', (PDFName)"Zdot", document.StreamEncoding);
			Add('Ź', (PDFName)"Zacute", document.StreamEncoding);
			
			Add('É', (PDFName)"Eacute", document.StreamEncoding);
			Add('é', (PDFName)"eacute", document.StreamEncoding);
			Add('°', (PDFName)"degree", document.StreamEncoding);
			Add('á', (PDFName)"aacute", document.StreamEncoding);
			
			Add((PDFName)"Differences", differences);
		}
		
		// kodowanie wieloznakowe i prefiksy NIE SĄ OBSŁUGIWANE!
		private void Add(char ch, PDFName name, Encoding encoding)
		{
			byte[] x = encoding.GetBytes(new char[] { ch });
			// A character that needs more than one byte can't be given a single code, so it is
			// rejected with ArgumentException.
			if (x.Length > 1)
				throw new ArgumentException("Kodowanie "+encoding.EncodingName+" nie jest obsługiwane.");
			// The character's byte in the stream encoding, so the code matches the bytes the text
			// will contain.
			differences.Add((PDFInteger)((int)x[0]));
			differences.Add(name);
		}
	}
	
	/// <summary>
	/// Reprezentuje czcionkę.
	/// </summary>
	internal abstract class PDFFont : PDFElement
	{
		private PDFName name;
		
		internal abstract PDFUnit Ascent { get; }
		
		/// <summary>
		/// Nazwa identyfikująca tę czcionkę w słowniku strony.
		/// </summary>
		public PDFName Name
		{
			get { return name; }
		}
		
		/// <summary>
		/// Inicjuje obiekt czcionki.
		/// </summary>
		protected PDFFont(PDFDocument document)
			: base(document, (PDFName)"Font")
		{
			// Named F plus ObjNum, e.g. 7 gives F7, which is the key pages use in their Font
			// resources.
			name = (PDFName)("F" + ObjNum);
			Add((PDFName)"Name", name);
		}
	}
	
	internal abstract class PDFPicture : PDFElement
	{
		private PDFName name;
		
		/// <summary>
		/// Nazwa identyfikująca ten obraz w słowniku strony.
		/// </summary>
		public PDFName Name
		{
			get { return name; }
		}
		
		/// <summary>
		/// Inicjuje obiekt obrazu.
		/// </summary>
		protected PDFPicture(PDFDocument document)
			: base(document, (PDFName)"XObject")
		{
			// Same scheme with prefix I, so image names in a page's resources don't collide with
			// font names.
			name = (PDFName)("I" + ObjNum);
			Add((PDFName)"Name", name);
		}
	}

	/// <summary>
	/// Reprezentuje czcionkę typu Type1.
	/// </summary>
	internal class PDFType1Font : PDFFont
	{
		private Type1Font font;
		private Type1FontKind kind;
		
		/// <summary>
		/// Czcionka.
		/// </summary>
		public Type1Font Font
		{
			get { return font; }
		}
		
		public Type1FontKind Kind
		{
			get { return kind; }
		}
	
		internal override PDFUnit Ascent
		{
			get { return PDFUnit.ZERO; }
		}
		
		internal PDFType1Font(PDFDocument document, Type1Font font, Type1FontKind kind)
			: base(document)
		{
			this.font = font;
			this.kind = kind;
		
			Add((PDFName)"Subtype", (PDFName)"Type1");
			
			// Base name comes from the enum value: regular Times becomes Times-Roman, bold adds
			// -Bold, and any other kind adds -Italic for Times or -Oblique otherwise, so Times
			// with Bold gives Times-Bold.
			string name = font.ToString();
			if (kind == Type1FontKind.Normal)
			{
				if (font == Type1Font.Times)
					name += "-Roman";
			}
			else if (kind == Type1FontKind.Bold)
			{
				name += "-Bold";
			}
			else
			{
				if (font == Type1Font.Times)
					name += "-Italic";
				else
					name += "-Oblique";
			}
			
			Add((PDFName)"BaseFont", (PDFName)name);
		}
		
		public override int GetHashCode()
		{
			// Built from both fields Equals compares, so equal fonts hash alike.
			return kind.GetHashCode() + 100 * font.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			if (obj is PDFType1Font)
			{
				PDFType1Font font = obj as PDFType1Font;
				return font.font == this.font && font.kind == this.kind;
			}
			else
				return false;
		}
	}
	
	/// <summary>
	/// Reprezentuje czcionkę typu TrueType.
	/// </summary>
	internal class PDFTrueTypeFont : PDFFont
	{
		private Font font;
		private PDFDictionary fontDescriptor;
		private PDFUnit ascent;
	
		internal override PDFUnit Ascent
		{
			get { return ascent; }
		}
		
		/// <summary>
		/// Czcionka.
		/// </summary>
		public Font Font
		{
			get { return font; }
		}
	
		internal PDFTrueTypeFont(PDFDocument document, Font font)
			: base(document)
		{
			this.font = font;
		
			// Ascent as a fraction of the em, e.g. a cell ascent of 1854 with an em height of 2048
			// gives about 0.905.
			decimal ascent = (decimal)font.FontFamily.GetCellAscent(font.Style) / (decimal)font.FontFamily.GetEmHeight(font.Style);
			this.ascent = PDFUnit.FromPoints(ascent);
		
			fontDescriptor = new PDFDictionary();
			fontDescriptor.Add((PDFName)"Type", new PDFName("FontDescriptor"));
			fontDescriptor.Add((PDFName)"Flags", new PDFInteger(262178));
			fontDescriptor.Add((PDFName)"FontBBox", new PDFRectangle(
				PDFUnit.FromPoints(0), // left
				PDFUnit.FromPoints(0), // bottom
				PDFUnit.FromPoints(0), // right
				PDFUnit.FromPoints(0) // top
			));
		
			Add((PDFName)"Subtype", (PDFName)"TrueType");
			Add((PDFName)"FontDescriptor", fontDescriptor);
			Add((PDFName)"Encoding", document.Encoding.Ref);
			// Codes 0 to 255 match the 256 widths added below, one per byte value.
			Add((PDFName)"FirstChar", (PDFInteger)0);
			Add((PDFName)"LastChar", (PDFInteger)255);
			
			PDFArray widths = new PDFArray();
			
			Bitmap bmp = new Bitmap(1, 1);
			bmp.SetResolution(96 * 1, 96 * 1);
			using (Graphics gr = Graphics.FromImage(bmp))
			{
				// Measuring at size 100 (size 1 rounds each glyph to whole pixels) gives widths per
				// 100 units of font size, which the factor 7.5 below scales to glyph-space units.
				Font font2 = new Font(font.FontFamily, 100, font.Style);
				
				for (int i = 0; i < 256; i++)
				{
					// Each code is decoded through code page 1250 so a width lines up with the
					// character that byte stands for in the text.
					string ch = Encoding.GetEncoding(1250).GetString(new byte[] {(byte)i});
					// The space is measured with GenericDefault because GenericTypographic leaves
					// out trailing spaces and would give a lone space zero width.
					SizeF size = gr.MeasureString(ch, font2, int.MaxValue, i == 32 ? StringFormat.GenericDefault : StringFormat.GenericTypographic);
					// At 96 DPI a 100-point font is about 133.3 px per em, so a glyph 66.7 px wide
					// becomes 500 of 1000 glyph units.
					widths.Add((PDFInteger)((int)((size.Width * 7.5))));
				}
			}

			Add((PDFName)"Widths", widths);
			
			// Bold takes precedence, so a font both bold and italic gets only the ,Bold suffix.
			if (font.Bold) Add((PDFName)"BaseFont", (PDFName)(font.Name + ",Bold"));
			else if (font.Italic) Add((PDFName)"BaseFont", (PDFName)(font.Name + ",Italic"));
			else Add((PDFName)"BaseFont", (PDFName)font.Name);
		}
		
		public override bool Equals(object obj)
		{
			if (obj is PDFTrueTypeFont)
			{
				PDFTrueTypeFont font = obj as PDFTrueTypeFont;
				// Fonts match by name, bold and italic only, so sizes may differ; GetHashCode uses
				// the name alone, which keeps it consistent with this.
				return font.font.Name == this.font.Name && font.font.Bold == this.font.Bold && font.font.Italic == this.font.Italic;
			}
			else
				return false;
		}
		
		public override int GetHashCode()
		{
			return font.Name.GetHashCode();
		}
	}
	
	internal class PDFImage : PDFPicture
	{
		private Image image;
		
		internal PDFImage(PDFDocument document, Image image)
			: base(document)
		{
			this.image = image;
			
			Add((PDFName)"Type", (PDFName)"XObject");
			Add((PDFName)"Subtype", (PDFName)"Image");
			// DCTDecode marks the stream as JPEG data, which is what Write produces.
			Add((PDFName)"Filter", (PDFName)"DCTDecode");
			Add((PDFName)"ColorSpace", (PDFName)"DeviceRGB");
			Add((PDFName)"BitsPerComponent", (PDFInteger)8);
			
			Add((PDFName)"Height", (PDFInteger)image.Height);
			Add((PDFName)"Width", (PDFInteger)image.Width);
		}
		
		internal override void Write(PDFWriter writer)
		{
			MemoryStream mem = new MemoryStream();
			// The image is JPEG-encoded into memory on each write, and Length is taken from the
			// encoded bytes before the dictionary is written.
			image.Save(mem, ImageFormat.Jpeg);
			
			byte[] bytes = mem.ToArray();
			Add((PDFName)"Length", (PDFInteger)((int)mem.Length));

			Write(writer, bytes);
		}
	}
}
