/*
 * Builds one page object: a resource dictionary with font, image and procedure-set entries, a
 * media box from the origin to the given size, and a content stream the page refers to. Drawing
 * code gets fonts and images through the page so each one it uses is listed in the page's
 * resources. Fonts come from the document, which may reuse one across pages, and are listed once
 * per page by name; images are created anew on each call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	/// <summary>
	/// Reprezentuje stronę w dokumencie PDF.
	/// </summary>
	internal class PDFPage : PDFElement
	{
		private PDFDictionary resources;
		private PDFDictionary fonts;
		private PDFDictionary images;
		private PDFArray procset;
		private PDFRectangle mediaBox;
		private PDFContentStream stream;
		
		/// <summary>
		/// Strumień zawartości strony.
		/// </summary>
		public PDFContentStream Content
		{
			get { return stream; }
		}
		
		internal PDFPage(PDFDocument document, PDFPages parent, PDFUnit width, PDFUnit height)
			: base(document, (PDFName)"Page")
		{
			resources = new PDFDictionary();
			stream = new PDFContentStream(document, width, height);

			fonts = new PDFDictionary();
			images = new PDFDictionary();
			procset = new PDFArray();
			
			resources.Add((PDFName)"Font", fonts);
			resources.Add((PDFName)"ProcSet", procset);
			resources.Add((PDFName)"XObject", images);
			
			procset.Add((PDFName)"PDF");
			procset.Add((PDFName)"Text");
			procset.Add((PDFName)"ImageB");
			procset.Add((PDFName)"ImageC");
			procset.Add((PDFName)"ImageI");
			
			mediaBox = new PDFRectangle(PDFUnit.ZERO, PDFUnit.ZERO, width, height);

			Add((PDFName)"Parent", parent.Ref);
			Add((PDFName)"Resources", resources);
			Add((PDFName)"MediaBox", mediaBox);
			Add((PDFName)"Contents", stream.Ref);
		}
		
		/// <summary>
		/// Zwraca referencję do obiektu czcionki.
		/// </summary>
		/// <param name="font">Styl czcionki.</param>
		/// <param name="kind">Kategoria stylu czcionki.</param>
		public PDFFont GetType1Font(Type1Font font, Type1FontKind kind)
		{
			PDFFont pdff = Document.GetType1Font(font, kind);
			// The check stops a font requested many times from adding the same key twice to this
			// page's Font dictionary.
			if (!fonts.ContainsKey(pdff.Name))
				fonts.Add(pdff.Name, pdff.Ref);
			return pdff;
		}
	
		/// <summary>
		/// Zwraca referencję do obiektu czcionki typu TrueType.
		/// </summary>
		/// <param name="font">Czcionka.</param>
		public PDFFont GetTrueTypeFont(Font font)
		{
			PDFFont pdff = Document.GetTrueTypeFont(font);
			if (!fonts.ContainsKey(pdff.Name))
				fonts.Add(pdff.Name, pdff.Ref);
			return pdff;
		}
		
		/// <summary>
		/// Zwraca referencję do obiektu obrazu.
		/// </summary>
		public PDFImage GetImage(Image image)
		{
			// No lookup here, unlike fonts: each call creates a separate image object with its own
			// I-name.
			PDFImage pdfimg = new PDFImage(Document, image);
			images.Add(pdfimg.Name, pdfimg.Ref);
			return pdfimg;
		}
	}
}
