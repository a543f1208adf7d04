/*
 * Prepared print job. It shows a modal or modeless preview or returns one as a Control, prints,
 * optionally quiet, and exports to a PDF file or stream or an HTML file. GetPages lays out pages
 * for given graphics, width and height. CurrentPage and Design can be set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Dorvetec.ServiceProvider {
	public interface IPrintInstance : IDisposable {
		void ShowPreview(bool modal);
		Control GetPreview();
		void Print(bool quiet);
		void ExportPDF(string file);
		void ExportPDF(System.IO.Stream stream);
		void ExportHTML(string file);
		IList<IPrintPageInstance> GetPages(Graphics layoutGraphics, int width, int height);
		int CurrentPage { get; set; }
		IPrintPage Design { get; set; }
	}
}
