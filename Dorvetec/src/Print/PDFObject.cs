using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Print
{
	/// <summary>
	/// Reprezentuje obiekt w dokumencie PDF.
	/// </summary>
	internal abstract class PDFObject
	{
		/// <summary>
		/// Zapisuje objekt do strumienia.
		/// </summary>
		/// <param name="writer">Obiekt pisarza.</param>
		internal abstract void Write(PDFWriter writer);
	}
}
