// Replacement for the parts of Gma.QrCodeNet (QrCode.Net, not served here) that Dorvetec.Designer.Kod2D calls:
// QrEncoder, QrCode, BitMatrix, and in Windows.Render GraphicsRenderer, FixedCodeSize and DrawingSize.
// It sits beside QRCoder.cs (the library's enums and ISizeCalculation already copied into this assembly);
// the symbol itself is encoded by ZXing.Net.
using System.Collections.Generic;
using System.Drawing;
using Gma.QrCodeNet.Encoding.Windows.Render;
using ZXing;
using ZXingLevel = ZXing.QrCode.Internal.ErrorCorrectionLevel;

namespace Gma.QrCodeNet.Encoding
{
	/// <summary>Square module matrix of a code; true = dark module.</summary>
	public class BitMatrix
	{
		readonly bool[,] modules;

		public BitMatrix(int width) { modules = new bool[width, width]; }

		public int Width { get { return modules.GetLength(0); } }

		public bool this[int x, int y]
		{
			get { return modules[x, y]; }
			set { modules[x, y] = value; }
		}
	}

	public class QrCode
	{
		public QrCode(BitMatrix matrix) { Matrix = matrix; }

		/// <summary>The symbol's modules, without quiet zone; null when the text could not be encoded.</summary>
		public BitMatrix Matrix { get; private set; }
	}

	public class QrEncoder
	{
		readonly ErrorCorrectionLevel level;

		public QrEncoder(ErrorCorrectionLevel errorCorrectionLevel) { level = errorCorrectionLevel; }

		/// <summary>Encodes the text (ISO-8859-1, or UTF-8 when it holds other characters); too long a text gives a code without matrix.</summary>
		public QrCode Encode(string content)
		{
			ZXingLevel zl = level == ErrorCorrectionLevel.L ? ZXingLevel.L : level == ErrorCorrectionLevel.M ? ZXingLevel.M : level == ErrorCorrectionLevel.Q ? ZXingLevel.Q : ZXingLevel.H;
			Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
			foreach (char c in content)
				if (c > 0xFF) { hints[EncodeHintType.CHARACTER_SET] = "UTF-8"; break; }
			ZXing.QrCode.Internal.ByteMatrix m;
			try { m = ZXing.QrCode.Internal.Encoder.encode(content, zl, hints).Matrix; }
			catch (WriterException) { return new QrCode(null); }
			BitMatrix result = new BitMatrix(m.Width);
			for (int y = 0; y < m.Height; y++)
				for (int x = 0; x < m.Width; x++)
					result[x, y] = m[x, y] == 1;
			return new QrCode(result);
		}
	}
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
	/// <summary>Size of a rendered code: the module size in pixels and the quiet zone in modules.</summary>
	public struct DrawingSize
	{
		public DrawingSize(float moduleSize, int codeWidth, QuietZoneModules quietZoneModules) : this()
		{
			ModuleSize = moduleSize;
			CodeWidth = codeWidth;
			QuietZoneModules = quietZoneModules;
		}

		public float ModuleSize { get; private set; }
		public int CodeWidth { get; private set; }
		public QuietZoneModules QuietZoneModules { get; private set; }
	}

	/// <summary>A code drawn in a square of a fixed width, quiet zone included.</summary>
	public class FixedCodeSize : ISizeCalculation
	{
		readonly int width;
		readonly QuietZoneModules quietZone;

		public FixedCodeSize(int qrCodeWidthInPixels, QuietZoneModules quietZoneModules)
		{
			width = qrCodeWidthInPixels;
			quietZone = quietZoneModules;
		}

		public DrawingSize GetSize(int matrixWidth)
		{
			return new DrawingSize((float)width / (matrixWidth + 2 * (int)quietZone), width, quietZone);
		}
	}

	public class GraphicsRenderer
	{
		readonly ISizeCalculation size;

		public GraphicsRenderer(ISizeCalculation iSize) { size = iSize; }

		/// <summary>Draws the matrix at (0,0): a white square with the dark modules in black.</summary>
		public void Draw(Graphics graphics, BitMatrix matrix)
		{
			DrawingSize ds = size.GetSize(matrix.Width);
			float m = ds.ModuleSize, offset = (int)ds.QuietZoneModules * m;
			graphics.FillRectangle(Brushes.White, 0, 0, ds.CodeWidth, ds.CodeWidth);
			for (int y = 0; y < matrix.Width; y++)
				for (int x = 0; x < matrix.Width; x++)
					if (matrix[x, y])
						graphics.FillRectangle(Brushes.Black, offset + x * m, offset + y * m, m, m);
		}
	}
}
