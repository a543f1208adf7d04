/*
 * Builds the catalog, the root of the PDF object tree, which owns an empty outline object and the
 * page-tree node and links to both by reference. The page-tree node collects a reference for each
 * page NewPage creates, and both children set their Count entry only when written, so it reflects
 * the pages added up to then.
 */
using System;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	/// <summary>
	/// Reprezentuje katalog w dokumencie PDF.
	/// </summary>
	internal class PDFCatalog : PDFElement
	{
		private PDFPages pages;
		private PDFOutlines outlines;
		
		/// <summary>
		/// Wykaz stron w dokumencie.
		/// </summary>
		public PDFPages Pages
		{
			get { return pages; }
		}
		
		/// <summary>
		/// Zakładki w dokumencie.
		/// </summary>
		public PDFOutlines Outlines
		{
			get { return outlines; }
		}

		internal PDFCatalog(PDFDocument document)
			: base(document, (PDFName)"Catalog")
		{
			outlines = new PDFOutlines(document);
			pages = new PDFPages(document);
			Add((PDFName)"Outlines", outlines.Ref);
			Add((PDFName)"Pages", pages.Ref);
		}
	}
	
	internal class PDFOutlines : PDFElement
	{
		internal PDFOutlines(PDFDocument document)
			: base(document, (PDFName)"Outlines")
		{
		}
		
		internal override void Write(PDFWriter writer)
		{
			Add((PDFName)"Count", (PDFInteger)0);
			base.Write(writer);
		}
	}
	
	internal class PDFPages : PDFElement
	{
		private PDFArray kids;
		
		internal PDFPages(PDFDocument document)
			: base(document, (PDFName)"Pages")
		{
			kids = new PDFArray();
			Add((PDFName)"Kids", kids);
		}
		
		public PDFPage NewPage(PDFUnit width, PDFUnit height)
		{
			PDFPage page = new PDFPage(Document, this, width, height);
			// Only the page's reference goes into Kids; the page itself is returned for drawing.
			kids.Add(page.Ref);
			return page;
		}
		
		internal override void Write(PDFWriter writer)
		{
			Add((PDFName)"Count", (PDFInteger)kids.Count);
			base.Write (writer);
		}
	}
}
