using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Pole kodu kreskowego 1D
	/// </summary>
	[Serializable]
	public class KodKreskowy : PoleTekstowe
	{
		private RodzajKodu rodzaj;
		private bool dopasujdpi;

		/// <summary>
		/// Nie obsługuje wpisywania ręcznego
		/// </summary>
		[GlobalizedProperty("Designer_Font")]
		[Browsable(false)]
		public override Font Czcionka
		{
			// Hidden from the grid by Browsable(false), but it is still stored through the base
			// surrogate.
			get { return base.Czcionka; }
			set { base.Czcionka = value; Changed = true; }
		}

		/// <summary>
		/// Rodzaj kodu kreskowego moze być jeden z wymienionych
		/// </summary>
		[DefaultValue("Code128")]
		[LDesigner]
		[Category("Zawartość")]
		public RodzajKodu RodzajKodu
		{
			get { return rodzaj; }
			set { rodzaj = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Celem korekty niestabilności przy różnych DPI
		/// W większości przypadków zmniejsza ale to
		/// w ostateczności co by nie uciąć kresek
		/// </summary>
		[LDesigner]
		[DefaultValue(false)]
		[Category("Wygląd")]
		public bool DopasujDPI
		{
			get { return dopasujdpi; }
			set { dopasujdpi = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Obrót kodu kreskowego w stopniach
		/// </summary>
		public override int Obrót
		{
			get { return base.Obrót; }
			set { base.Obrót = value; }
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public KodKreskowy() : base()
		{
			//domyślanie skalowanie odstępów
			this.XScale = 0.01f;
		}

		/// <summary>
		/// Metoda rysująca kontrolkę
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			SizeF szf = new SizeF(Width, Height);
			GraphicsState state = null; //stan rotacji obrazka

			//przygotowujemy rotację
			int w = (int)szf.Width;
			int h = (int)szf.Height;
			// Rotates about the centre. For a 200x50 control at 90°, w and h swap to 50x200. Then
			// theta = atan(4) + π/2, radius ≈ 103.08, dx ≈ -100 and dy ≈ 25, which gives a
			// translation of (200, 0). The 50x200 drawing then lands exactly on the 200x50
			// control.
			if (obrot != 0)
			{
				if (obrot == 90 || obrot == 270)
				{
					int tmp = w;
					w = h;
					h = tmp;
				}
				double theta = System.Math.Atan((double)h / (double)w);
				theta += Math.PI * obrot / 180d;
				double radius = System.Math.Sqrt(w * w + h * h) / 2;
				double dx = System.Math.Cos(theta) * radius;
				double dy = System.Math.Sin(theta) * radius;
				dx = szf.Width / 2 - dx;
				dy = szf.Height / 2 - dy;
				e.Graphics.TranslateTransform((float)dx, (float)dy);
				e.Graphics.RotateTransform(obrot);
			}

			// Without a data row, EAN and I2of5 get sample digits so the preview has content to
			// render. XScale reaches the painter only when DopasujDPI is set; otherwise 0 is
			// passed.
			var text = this.Text;
			if (this.currentRow == null && zrodlo == Źródło.Pole)
			{
				if (rodzaj == RodzajKodu.EAN)
					text = "123456789012";
				if (rodzaj == RodzajKodu.I2of5)
					text = "12345678";
			}

			//uzyskujemy bitmape z kodem
			BCPainter.Paint(e.Graphics, text, new Rectangle(0, 0, w, h), rodzaj, DopasujDPI ? this.XScale : 0);
			//reset to original
			if (state != null)
				e.Graphics.Restore(state);
		}
	}
}
