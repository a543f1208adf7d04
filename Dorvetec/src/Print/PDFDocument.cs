/*
 * Holds the object list of a PDF document and serializes it. The constructor creates the shared
 * encoding, the catalog with its page tree, and the document info, and points the trailer at the
 * last two. Write emits the header, every registered object in list order, a cross-reference table
 * built from the positions they were written at, and the trailer. Font requests search the object
 * list first so a matching font object is reused.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	/// <summary>
	/// Reprezentuje dokument PDF.
	/// </summary>
	internal class PDFDocument
	{
		private List<PDFIndirectObject> objlist;
		private int objnum;
		private Encoding streamencoding;
		
		private PDFCatalog catalog;
		private PDFDictionary trailer;
		private PDFDocumentInfo docinfo;
		private PDFEncoding encoding;
		
		/// <summary>
		/// Obiekt kataloga w dokumencie.
		/// </summary>
		public PDFCatalog Catalog
		{
			get { return catalog; }
		}
	
		/// <summary>
		/// Obiekt informacji o dokumencie.
		/// </summary>
		public PDFDocumentInfo DocInfo
		{
			get { return docinfo; }
		}
		
		/// <summary>
		/// Typ kodowania znaków w strumieniach zawartości.
		/// </summary>
		public Encoding StreamEncoding
		{
			get { return streamencoding; }
		}
		
		/// <summary>
		/// Kodowanie znaków w dokumencie.
		/// </summary>
		public PDFEncoding Encoding
		{
			get { return encoding; }
		}
		
		/// <summary>
		/// Tworzy nowy dokument PDF.
		/// </summary>
		public PDFDocument()
		{
			// Windows code page 1250; it is handed to the writer and is the encoding the
			// Differences table is built from.
			streamencoding = System.Text.Encoding.GetEncoding(1250);
			objlist = new List<PDFIndirectObject>();
			// Numbering starts at 1 because object 0 is the free head entry of the cross-reference
			// table.
			objnum = 1;
			
			encoding = new PDFEncoding(this);
		
			trailer = new PDFDictionary();
			catalog = new PDFCatalog(this);
			docinfo = new PDFDocumentInfo(this);
			
			trailer.Add((PDFName)"Root", catalog.Ref);
			trailer.Add((PDFName)"Info", docinfo.Ref);
		}
		
		private void WriteHeader(PDFWriter writer)
		{
			writer.Write("%PDF-1.4\n");
		}
		
		private void WriteObjects(PDFWriter writer)
		{
			foreach (PDFIndirectObject x in objlist)
			{
				x.Write(writer);
			}
		}
		
		private void WriteXRef(PDFWriter writer)
		{
			writer.Write("xref\n");
			writer.Write("0 ");
			// Count includes object 0, e.g. three objects give the subsection header 0 4.
			writer.Write((objlist.Count + 1).ToString());
			writer.Write("\n");
			writer.Write("0000000000 65535 f\n");
			// Entries follow objlist order, which matches the numbering because AddIndirectObject
			// appends and increments together: the i-th object in the list is number i + 1.
			foreach (PDFIndirectObject x in objlist)
			{
				writer.Write(x.Position.ToString("0000000000"));
				writer.Write(" 00000 n\n");
			}
		}
		
		private void WriteTrailer(PDFWriter writer, int xref)
		{
			trailer.Add((PDFName)"Size", (PDFInteger)(objlist.Count + 1));
			writer.Write("trailer\n");
			trailer.Write(writer);
			writer.Write("startxref\n");
			((PDFInteger)xref).Write(writer);
			writer.Write("\n");
			writer.Write("%%EOF");
		}

		/// <summary>
		/// Zapisuje dokument do strumienia.
		/// </summary>
		public void Write(PDFWriter writer)
		{
			writer.Start(StreamEncoding);
			WriteHeader(writer);
			WriteObjects(writer);
			// Byte offset of the xref keyword, taken before the table is written; startxref must
			// point here.
			int xref = writer.Position;
			WriteXRef(writer);
			WriteTrailer(writer, xref);
		}
		
		internal int AddIndirectObject(PDFIndirectObject iobject)
		{
			objlist.Add(iobject);
			return objnum++;
		}
		
		internal PDFFont GetType1Font(Type1Font font, Type1FontKind kind)
		{
			foreach (PDFIndirectObject iobject in objlist)
			{
				if (iobject is PDFType1Font)
				{
					PDFType1Font pdff = iobject as PDFType1Font;
					if (pdff.Font == font && pdff.Kind == kind)
						return pdff;
				}
			}
			return new PDFType1Font(this, font, kind);
		}
	
		internal PDFFont GetTrueTypeFont(Font font)
		{
			foreach (PDFIndirectObject iobject in objlist)
			{
				if (iobject is PDFTrueTypeFont)
				{
					PDFTrueTypeFont pdff = iobject as PDFTrueTypeFont;
					// == on a System.Drawing.Font compares references, so a distinct Font with the
					// same face and size does not match here.
					if (pdff.Font == font)
						return pdff;
				}
			}
			return new PDFTrueTypeFont(this, font);
		}
	}
}
