using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Dorvetec.ServiceProvider;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Pole tekstowe
	/// </summary>
	[Serializable]
	public class PoleTekstowe : DesignerItem
	{
		/// <summary>
		/// These defaults match the DefaultValue attributes on the properties below, so a new field
		/// counts as unchanged in the property grid: taken from a data field, wrapped, with no
		/// rotation and no stretch.
		/// </summary>
		protected Źródło zrodlo = Źródło.Pole;
		protected string pole = "";
		protected string tekst = "";

		protected int obrot = 0;
		protected bool rozciagnij = false;
		protected bool zawijaj = true;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public PoleTekstowe() : base()
		{
		}

		/// <summary>
		/// Sposób wyrównania tekstu
		/// </summary>
		[GlobalizedProperty("Designer_Alignment")]
		[DefaultValue(ContentAlignment.TopLeft)]
		[LDesigner]
		[Category("Wygląd")]
		public virtual ContentAlignment Wyrównanie
		{
			get { return TextAlign; }
			set { TextAlign = value; Changed = true; }
		}

		/// <summary>
		/// Źródło pola (do druku)
		/// </summary>
		[GlobalizedProperty("Designer_Source")]
		[LDesigner]
		[Category("Zawartość")]
		[DefaultValue(Źródło.Pole)]
		public virtual Źródło Źródło
		{
			get { return zrodlo; }
			set { zrodlo = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Tekst
		/// </summary>
		[Category("Zawartość")]
		[GlobalizedProperty("Designer_Text")]
		[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
		[DefaultValue("")]
		[LDesigner]
		public virtual string Tekst
		{
			get { return tekst; }
			set { tekst = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Czcionka
		/// </summary>
		[Category("Wygląd")]
		[GlobalizedProperty("Designer_Font")]
		[LDesigner]
		public virtual Font Czcionka
		{
			// The getter returns a new Font on every call, so the caller owns it and may dispose
			// it. The setter copies only family, size and style, and needs a non-null value.
			get { return new Font(Font.FontFamily, Font.Size, Font.Style); }
			set { Font = new Font(value.FontFamily, value.Size, value.Style); Changed = true; }
		}

		/// <summary>
		/// Pole
		/// </summary>
		[Category("Zawartość")]
		[GlobalizedProperty("Designer_Field")]
		[LDesigner]
		[TypeConverter(typeof(PoleConverter))]
		[DefaultValue("")]
		public virtual string Pole
		{
			get { return pole; }
			set { pole = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Obrót w stopniach
		/// </summary>
		[GlobalizedProperty("Designer_Rotation")]
		[DefaultValue("0")]
		[LDesigner]
		[Category("Zawartość")]
		public virtual int Obrót
		{
			get { return obrot; }
			set { obrot = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Rozciągnij pole na całą jego szerokość i wysokość
		/// </summary>
		[Category("Wygląd")]
		[DefaultValue(false)]
		[LDesigner]
		[GlobalizedProperty("Designer_Stretch")]
		public virtual bool Rozciągnij
		{
			get { return rozciagnij; }
			set { rozciagnij = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Zawijaj tekst do szerokości pola
		/// </summary>
		[LDesigner]
		[DefaultValue(true)]
		[GlobalizedProperty("Designer_Wrap")]
		[Category("Wygląd")]
		public virtual bool Zawijaj
		{
			get { return zawijaj; }
			set { zawijaj = value; Invalidate(); Changed = true; }
		}

		/// <summary>
		/// Nazwa pola jest przesłaniana przez aktualną zawartość pola na pulpicie
		/// </summary>
		public override string Text
		{
			get
			{
				// Fixed text ignores the data row. With no row, the field name is shown in
				// brackets as a placeholder: Pole "Cena" shows "[Cena]". With a row, an empty
				// field name or a lookup that throws ArgumentOutOfRangeException gives an empty
				// string.
				if (this.zrodlo == Designer.Źródło.Tekst)
					return tekst;

				//rysujemy nazwe pola w formularzu
				if (this.currentRow == null)
					return "[" + pole + "]";
				else
				{
					if (String.IsNullOrEmpty(pole))
						return "";
					try
					{
						return this.currentRow.Get<string>(pole);
					}
					catch (ArgumentOutOfRangeException)
					{
						return "";
					}
				}
			}
			// Writes tekst directly, without Invalidate or Changed, so setting Text neither
			// repaints nor marks the form as modified.
			set
			{
				tekst = value;
			}
		}

		/// <summary>
		/// Drukowanie pola
		/// </summary>
		/// <param name="g"></param>
		/// <param name="row"></param>
		public override void Print(Graphics g, IRow row)
		{
			base.Print(g, row);
		}

		/// <summary>
		/// Metoda konfigurująca standardowe obrócenie pola
		/// </summary>
		/// <param name="g">grafika</param>
		/// <param name="sf">format znaków</param>
		/// <param name="szf">rozmiar formatu obrocony</param>
		/// <returns></returns>
		protected GraphicsState SetupRotation(Graphics g, StringFormat sf, ref SizeF szf)
		{
			// Acts only when obrot is positive; zero and negative angles leave the graphics
			// untouched and return null. The caller must restore only a non-null state. Both sf
			// and szf are changed for the caller.
			const double pi = Math.PI;
			GraphicsState state = null;	//stan pierwotny grafiki

			// obrót
			if (obrot > 0)
			{
				//zapamietujemy stan
				state = g.Save();
				//obliczamy wymiary
				int ww = (int)Math.Abs(Math.Cos(obrot / 180d * pi) * szf.Width) + (int)Math.Abs(Math.Sin(obrot / 180d * pi) * szf.Height);
				// Bounding box of the rotated text, each term truncated: for 100x20 at 30°, ww =
				// 86 + 10 = 96 and hh = 17 + 50 = 67.
				int hh = (int)Math.Abs(Math.Cos(obrot / 180d * pi) * szf.Height) + (int)Math.Abs(Math.Sin(obrot / 180d * pi) * szf.Width);

				// These translations run before RotateTransform, so they work in unrotated control
				// coordinates. They place the rotated box inside the control according to the
				// original alignment.
				if (sf.Alignment == StringAlignment.Far)
					g.TranslateTransform(this.Width - ww, 0);
				if (sf.Alignment == StringAlignment.Center)
					g.TranslateTransform((this.Width - ww) / 2, 0);
				if (sf.LineAlignment == StringAlignment.Far)
					g.TranslateTransform(0, this.Height - hh);
				if (sf.LineAlignment == StringAlignment.Center)
					g.TranslateTransform(0, (this.Height - hh) / 2);

				//obracamy o kąt i poprawiamy błędny obrazek
				//wystepujacy podczas obrotu (korygujemy przesunięcie)
				//po obróceniu o 90,180,270 stopni grafika żyje jednak
				//w dawnym polu roboczym, dlatego ręcznie musimy poprawić
				//pozycję, oraz obrót - wielokrotnosc 90 stopni daje
				//nam caly czas ten sam obraz przesunięty o pewną stałą
				int offh = (int)(Math.Sin(obrot / 180d * pi) * szf.Width);
				// These offsets use the unreduced angle; sin and cos repeat every 360°, so they
				// equal the values for the reduced angle.
				int offw = (int)(Math.Sin(obrot / 180d * pi) * szf.Height);
				int pw = (int)(Math.Cos(obrot / 180d * pi) * szf.Width);	//przesunięcie
				int ph = (int)(Math.Cos(obrot / 180d * pi) * szf.Height);	//przesunięcia

				// The reduced angle is written back to the field, so a stored 400 becomes 40 after
				// the first paint.
				obrot %= 360;
				if (obrot > 0 && obrot < 90)
				{
					g.TranslateTransform(offw, 0);
				}
				else if (obrot >= 90 && obrot < 180)
				{
					// For 100x20 at 90°, offw = 20 while pw and ph truncate to 0, so the shift is
					// (20, 0). This moves the text, which rotation puts at x from -20 to 0, back
					// to 0..20.
					g.TranslateTransform(offw + -pw, -ph);
				}
				else if (obrot >= 180 && obrot < 270)
				{
					g.TranslateTransform(-pw, -offh + -ph);
				}
				else if (obrot >= 270 && obrot < 360)
				{
					g.TranslateTransform(0, -offh);
				}

				//obracamy
				g.RotateTransform(obrot);

				//ustawiamy poprawka na justowanie - poniewaz obracamy lewy gorny rog do
				//naszego pola i tak zawartosc ta zaczyna sie w nowym punkcie ukladu wspolrzednych
				//w zwiazku z tym musi byc wyrownana do lewej
				sf.LineAlignment = StringAlignment.Near;
				// The box is already positioned by the translations above, so any alignment other
				// than Near would shift it a second time.
				sf.Alignment = StringAlignment.Near;

				//poprawiamy wielkość pola tekstowego do grafiki
				szf.Width = ww;
				// The rotated extent replaces the measured size, so stretching in OnPaint scales
				// the rotated box and not the plain text.
				szf.Height = hh;
			}

			return state;
		}

		/// <summary>
		/// Metoda rysująca kontrolkę w kontrolce
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			//rysujemy tło pola tekstowego
			if (this.BackColor != Color.Transparent)
			{
				// A transparent field paints no background and leaves the underlying surface
				// visible.
				using (var f = new SolidBrush(this.BackColor))
					e.Graphics.FillRectangle(f, 0, 0, this.Width, this.Height);
			}

			//rysujemy zawartość pola tekstowego
			var text = Text;
			// With empty text only the background is drawn.
			if (String.IsNullOrEmpty(text))
				return;

			// GenericTypographic drops GDI+ padding, so the measured size matches the drawn size.
			// NoClip lets glyph overhangs extend past the layout rectangle.
			using (StringFormat sf = new StringFormat(StringFormat.GenericTypographic))
			{
				sf.FormatFlags = StringFormatFlags.NoClip;
				sf.FormatFlags |= StringFormatFlags.FitBlackBox;
				if (!Zawijaj)
					sf.FormatFlags |= StringFormatFlags.NoWrap;

				//justowanie lini w pionie
				if (TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.TopRight)
					sf.LineAlignment = StringAlignment.Near;
				if (TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.MiddleRight)
					sf.LineAlignment = StringAlignment.Center;
				if (TextAlign == ContentAlignment.BottomLeft || TextAlign == ContentAlignment.BottomCenter || TextAlign == ContentAlignment.BottomRight)
					sf.LineAlignment = StringAlignment.Far;

				//justowanie w poziomie
				if (TextAlign == ContentAlignment.TopLeft || TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.BottomLeft)
					sf.Alignment = StringAlignment.Near;
				if (TextAlign == ContentAlignment.TopCenter || TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.BottomCenter)
					sf.Alignment = StringAlignment.Center;
				if (TextAlign == ContentAlignment.TopRight || TextAlign == ContentAlignment.MiddleRight || TextAlign == ContentAlignment.BottomRight)
					sf.Alignment = StringAlignment.Far;


				// At 90° and 270° the text runs along the control's height, so width and height
				// are swapped for measuring. At any other non-straight angle the width is
				// unbounded, so only explicit line breaks split lines.
				SizeF szf;
				//wymiar obrysu obrazka po ewentualnej rotacji
				if (this.obrot == 0 || this.obrot == 180)
					szf = e.Graphics.MeasureString(text, this.Font, new SizeF(this.Width, this.Height), sf);
				else if (this.obrot == 90 || this.obrot == 270)
					szf = e.Graphics.MeasureString(text, this.Font, new SizeF(this.Height, this.Width), sf);
				else
					szf = e.Graphics.MeasureString(text, this.Font, int.MaxValue, sf);

				//rozciągnięty tekst wypełnia całe pole, więc wyrównanie nie przesuwa obrysu
				if (rozciagnij)
				{
					sf.LineAlignment = StringAlignment.Near;
					sf.Alignment = StringAlignment.Near;
				}

				//obrot w pamieci graficznej
				var state = this.SetupRotation(e.Graphics, sf, ref szf);

				//rozciągnij istniejący tekst
				if (rozciagnij && szf.Width > 0 && szf.Height > 0)
				{
					// Scales the box to fill the control: 50x10 text in a 100x40 field gives
					// factors 2 and 4. Alignment becomes Near because the scaled box already
					// covers the whole field. The size check avoids division by zero.
					if (state == null)
						e.Graphics.ScaleTransform(this.Width / szf.Width, this.Height / szf.Height);
					else
					{
						// The rotated box is scaled in control space, between the original
						// transform and the rotation with its offsets.
						using (var rel = e.Graphics.Transform)
						{
							e.Graphics.Restore(state);
							state = e.Graphics.Save();
							using (var inv = e.Graphics.Transform)
							{
								inv.Invert();
								rel.Multiply(inv, MatrixOrder.Append);
							}
							e.Graphics.ScaleTransform(this.Width / szf.Width, this.Height / szf.Height);
							e.Graphics.MultiplyTransform(rel);
						}
					}
					sf.LineAlignment = StringAlignment.Near;
					sf.Alignment = StringAlignment.Near;
				}

				//rysujemy tekst
				using (var b = new SolidBrush(this.ForeColor))
				{
					// The layout rectangle must match the one used for measuring, or wrapping
					// would differ from the measured size.
					if (this.obrot == 0 || this.obrot == 180)
						e.Graphics.DrawString(text, this.Font, b, new Rectangle(0, 0, this.Width, this.Height), sf);
					else if (this.obrot == 90 || this.obrot == 270)
						e.Graphics.DrawString(text, this.Font, b, new Rectangle(0, 0, this.Height, this.Width), sf);
					else
						e.Graphics.DrawString(text, this.Font, b, 0, 0, sf);
				}

				//przywracamy pierwotny stan
				if (state != null)
					e.Graphics.Restore(state);
			}
		}
	}
}
