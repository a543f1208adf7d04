using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Element etykiety. Położenie i rozmiar w milimetrach; na pulpicie 1 piksel = 1/96 cala.
	/// </summary>
	[Serializable]
	public class DesignerItem : Label
	{
		internal const float PikseliNaMilimetr = 96f / 25.4f;

		private bool changed;
		/// <summary>
		/// Wiersz danych drukowany w tej chwili (null na pulpicie)
		/// </summary>
		protected IRow currentRow;
		/// <summary>
		/// Szerokość modułu kodu w calach (0 = dopasuj do szerokości pola)
		/// </summary>
		protected float XScale;

		public DesignerItem()
		{
			AutoSize = false;
			BackColor = Color.Transparent;
			ForeColor = Color.Black;
			Size = new Size(100, 25);
		}

		internal static int DoMilimetrów(int piksele) { return (int)Math.Round(piksele / PikseliNaMilimetr); }
		internal static int DoPikseli(int milimetry) { return (int)Math.Round(milimetry * PikseliNaMilimetr); }

		[Browsable(false)]
		public bool Changed
		{
			get { return changed; }
			set { changed = value; }
		}

		[LDesigner]
		[Category("Układ")]
		public int X
		{
			get { return DoMilimetrów(Left); }
			set { Left = DoPikseli(value); }
		}

		[LDesigner]
		[Category("Układ")]
		public int Y
		{
			get { return DoMilimetrów(Top); }
			set { Top = DoPikseli(value); }
		}

		[LDesigner]
		[Category("Układ")]
		[GlobalizedProperty("Designer_Width")]
		public int Szerokość
		{
			get { return DoMilimetrów(Width); }
			set { Width = Math.Max(1, DoPikseli(value)); }
		}

		[LDesigner]
		[Category("Układ")]
		[GlobalizedProperty("Designer_Height")]
		public int Wysokość
		{
			get { return DoMilimetrów(Height); }
			set { Height = Math.Max(1, DoPikseli(value)); }
		}

		[LDesigner]
		[Category("Wygląd")]
		[GlobalizedProperty("Designer_Color")]
		public Color Kolor
		{
			get { return ForeColor; }
			set { ForeColor = value; Changed = true; }
		}

		[LDesigner]
		[Category("Wygląd")]
		[GlobalizedProperty("Designer_Background")]
		public Color Tło
		{
			get { return BackColor; }
			set { BackColor = value; Changed = true; }
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			Changed = true;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			Changed = true;
			Invalidate();
		}

		/// <summary>
		/// Drukuje element z danymi wiersza w jego położeniu (jednostki świata grafiki: piksele pulpitu).
		/// Element jest rysowany na bitmapie w rozdzielczości urządzenia (do 4 pikseli na piksel pulpitu),
		/// więc czcionki i kreski zachowują proporcje niezależnie od jednostek strony.
		/// </summary>
		public virtual void Print(Graphics g, IRow row)
		{
			currentRow = row;
			try
			{
				float[] m = g.Transform.Elements;
				float k = Math.Max(1f, Math.Min(4f, g.DpiX / 96f * (float)Math.Sqrt(m[0] * m[0] + m[1] * m[1])));
				using (Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(Width * k)), Math.Max(1, (int)Math.Ceiling(Height * k))))
				{
					using (Graphics bg = Graphics.FromImage(bmp))
					{
						bg.ScaleTransform(k, k);
						OnPaint(new PaintEventArgs(bg, new Rectangle(0, 0, Width, Height)));
					}
					g.DrawImage(bmp, new RectangleF(Left, Top, Width, Height));
				}
			}
			finally
			{
				currentRow = null;
			}
		}
	}
}
