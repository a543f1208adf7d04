/*
 * Paints a two-dimensional barcode of the control's Text, as DataMatrix or QR depending on
 * RodzajKodu. OnPaint picks a string alignment from the rotation and lets the inherited
 * SetupRotation save the graphics state, rotate the canvas and replace szf with the rotated
 * bounding size. It then draws the code into that size and restores the state. QR error correction
 * comes from WariantKodu.
 */
using DataMatrix.net;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Pole kodu kreskowego 2D
	/// </summary>
	[Serializable]
	public class Kod2D : PoleTekstowe
	{
		private RodzajKodu2D rodzaj;
		private WariantKodu2D wariant;

		/// <summary>
		/// Nie obsługuje wpisywania ręcznego
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[GlobalizedProperty("Designer_Font")]
		public override Font Czcionka
		{
			get { return base.Czcionka; }
			set { base.Czcionka = value; Changed = true; }
		}

		/// <summary>
		/// Rodzaj kodu kreskowego może być jeden z wymienionych
		/// </summary>
		[DefaultValue(RodzajKodu2D.DataMatrix)]
		[Category("Zawartość")]
		[LDesigner]
		public RodzajKodu2D RodzajKodu
		{
			get { return rodzaj; }
			// Each change repaints the control and flags the item as modified.
			set { rodzaj = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Wariant kodu (poziom korekcji błędów)
		/// </summary>
		[Category("Zawartość")]
		[LDesigner]
		[DefaultValue(WariantKodu2D.L)]
		public WariantKodu2D WariantKodu
		{
			get { return wariant; }
			set { wariant = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Metoda przerysowująca kontrolkę na pulpicie
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (String.IsNullOrEmpty(Text))
				return;

			SizeF szf = new SizeF(Width, Height);
			StringFormat sf = new StringFormat(StringFormat.GenericTypographic);

			//przygotowujemy rotację
			if (obrot > 0 && obrot < 270)
			{
				// For 1 to 269 degrees the Far alignment makes SetupRotation shift the canvas
				// right by Width minus the rotated width; at 0 degrees SetupRotation does nothing.
				sf.LineAlignment = StringAlignment.Near;
				sf.Alignment = StringAlignment.Far;
			}
			else if (obrot >= 270 && obrot < 360)
			{
				// From 270 degrees the shift is downward instead, by Height minus the rotated
				// height.
				sf.LineAlignment = StringAlignment.Far;
				sf.Alignment = StringAlignment.Near;
			}
			GraphicsState state = SetupRotation(e.Graphics, sf, ref szf);

			//Tworzymy kod kreskowy i umieszczamy go w polu roboczym
			if (RodzajKodu == RodzajKodu2D.DataMatrix)
			{
				DmtxImageEncoder encoder = new DmtxImageEncoder();
				Image img = encoder.EncodeImage(Text);
				e.Graphics.DrawImage(img, 0, 0, szf.Width, szf.Height);
				if (state != null)
					e.Graphics.Restore(state);
			}
			if (RodzajKodu == RodzajKodu2D.QR)
			{
				// The cast relies on WariantKodu2D sharing numeric values with the library's
				// ErrorCorrectionLevel.
				QrEncoder encoder = new QrEncoder((ErrorCorrectionLevel)wariant);
				QrCode barcode = encoder.Encode(Text);
				if (barcode.Matrix == null)
					return;
				// The square side is the smaller dimension and there is no quiet zone, so 200 by
				// 120 gives a 120-pixel code.
				GraphicsRenderer renderer = new GraphicsRenderer(new FixedCodeSize(Math.Min((int)szf.Width, (int)szf.Height), QuietZoneModules.Zero));
				renderer.Draw(e.Graphics, barcode.Matrix);
			}
			if (state != null)
				e.Graphics.Restore(state);
		}
	}
}
