// Stand-in for DataMatrix.net's DmtxImageEncoder (the library is not served here): only the member
// Dorvetec.Designer.Kod2D calls. The symbol itself is encoded by ZXing.Net's DataMatrixWriter.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;

namespace DataMatrix.net
{
	public class DmtxImageEncoder
	{
		const int ModuleSize = 5, QuietZone = 2;

		/// <summary>
		/// Draws the DataMatrix symbol of the text: black modules of 5 px on white, with a quiet zone of two modules.
		/// </summary>
		public Image EncodeImage(string val)
		{
			BitMatrix m = new DataMatrixWriter().encode(val, BarcodeFormat.DATA_MATRIX, 0, 0);
			Bitmap bmp = new Bitmap((m.Width + 2 * QuietZone) * ModuleSize, (m.Height + 2 * QuietZone) * ModuleSize);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(Color.White);
				for (int y = 0; y < m.Height; y++)
					for (int x = 0; x < m.Width; x++)
						if (m[x, y])
							g.FillRectangle(Brushes.Black, (x + QuietZone) * ModuleSize, (y + QuietZone) * ModuleSize, ModuleSize, ModuleSize);
			}
			return bmp;
		}
	}
}
