/*
 * Draws a custom button into one of two cached bitmaps, one for the focused look and one for the
 * unfocused look, and copies the right one to the screen on each paint. A resize disposes both
 * caches and a Text change clears them, so the next paint redraws. A focus change only
 * invalidates, which switches to the other bitmap. Arrow keys move focus among the parent's
 * controls, and Enter clicks unless IgnoreEnter is set.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

using System.Security.Permissions;

namespace Dorvetec.Terminal.UI
{
	internal class Button : UserControl
	{
		private const int BUMP = 20;
		private const int FADE = 20;
		public const int WIDTH = 50;
		public const int HEIGHT = 25;

		bool ignoreEnter;

		Bitmap bufferFocused;
		Bitmap bufferNonfocused;

		/// <summary>
		/// Pozwala obiektowi ignorować Enter - przycisk może samodzielnie obsługiwać to zdarzenie tak,
		/// jak sobie zażyczy.
		/// </summary>
		public bool IgnoreEnter
		{
			get { return ignoreEnter; }
			set { ignoreEnter = value; }
		}

		public Button()
			: base()
		{
			Font = new Font(Font.Name, 10, Font.Style);
			GotFocus += (sender, args) => Invalidate();
			LostFocus += (sender, args) => Invalidate();
			Resize += (sender, args) => DiscardCache();
		}

		private void DiscardCache()
		{
			if (bufferFocused != null) bufferFocused.Dispose();
			if (bufferNonfocused != null) bufferNonfocused.Dispose();
			bufferFocused = null;
			bufferNonfocused = null;
            Invalidate();
		}

		/// <summary>
		/// Shifts each channel by value times itself and clamps it to 0..255: R 200 with 0.2
		/// becomes 240, and R 100 with -0.1 becomes 90.
		/// </summary>
		private static Color AdjustColor(Color col, double value)
		{
			int dr = (int)(col.R * value);
			int dg = (int)(col.G * value);
			int db = (int)(col.B * value);
			int r = col.R + dr;
			int g = col.G + dg;
			int b = col.B + db;
			if (r < 0) r = 0;
			if (g < 0) g = 0;
			if (b < 0) b = 0;
			if (r > 255) r = 255;
			if (g > 255) g = 255;
			if (b > 255) b = 255;
			return Color.FromArgb(r, g, b);
		}

		private static void DrawButton(Graphics g, int width, int height, bool flat, string text, bool focused, Color bgcolor, Font font)
		{
			// The flat style fills the inside with one color. Otherwise rows 1 to 9 fade from 18%
			// lighter toward the base, the middle is filled plainly, and the last nine rows above
			// the bottom edge darken by up to 18%.
			if (flat)
			{
				using (Brush b = new SolidBrush(bgcolor))
				{
					g.FillRectangle(b, 1, 1, width - 2, height - 1);
				}
			}
			else
			{
				// A focused gradient button is lightened by 20% before its gradient is built.
				if (focused) bgcolor = AdjustColor(bgcolor, 0.2);
				for (int i = 1; i < 10; i++)
				{
					double factor = (10 - i) / 50.0;
					using (Pen p_ = new Pen(AdjustColor(bgcolor, factor)))
					{
						g.DrawLine(p_, 1, i, width - 2, i);
					}
				}
					using (Brush b = new SolidBrush(bgcolor))
					{
						g.FillRectangle(b, 1, 10, width - 2, height - 12);
					}
				for (int i = 1; i < 10; i++)
				{
					double factor = -i / 50.0;
					using (Pen p_ = new Pen(AdjustColor(bgcolor, factor)))
					{
						g.DrawLine(p_, 1, height - 11 + i, width - 2, height - 11 + i);
					}
				}
			}
			Pen p, pp;
			// Unfocused edges are light on the top and left and dark on the bottom and right.
			// Focus swaps them and adds a black inner rectangle.
			if (focused)
			{
				g.DrawRectangle(new Pen(Color.Black), 2, 2, width - 6, height - 6);
				pp = new Pen(SystemColors.ControlLightLight);
				p = new Pen(SystemColors.ControlDark);
			}
			else
			{
				p = new Pen(SystemColors.ControlLightLight);
				pp = new Pen(SystemColors.ControlDark);
			}
			g.DrawLine(p, 0, 0, width - 1, 0);
			g.DrawLine(p, 0, 0, 0, height - 1);
			g.DrawLine(pp, width - 1, 0, width - 1, height - 1);
			g.DrawLine(pp, 0, height - 1, width - 1, height - 1);
			SizeF size = g.MeasureString(text, font);
			// Text starts 4 pixels from the left and is centred vertically: height 25 and text
			// height 13 give y = 6.
			g.DrawString(text, font, new SolidBrush(Color.Black), 4, ((float)height - size.Height) / 2);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// A Bitmap can't be created with a zero size, so painting is skipped until the control
			// has one.
			if (Width <= 0 || Height <= 0) return;
			if (Focused)
			{
				if (bufferFocused == null)
				{
					bufferFocused = new Bitmap(Width, Height);
					using (Graphics g = Graphics.FromImage(bufferFocused))
					{
						// A system ForeColor selects the flat style filled with BackColor; any
						// other ForeColor is used as the gradient's fill color.
						DrawButton(g, Width, Height,
							ForeColor.IsSystemColor, Text, Focused, ForeColor.IsSystemColor ? BackColor : ForeColor, Font);
					}
				}
				e.Graphics.DrawImage(bufferFocused, 0, 0);
			}
			else
			{
				if (bufferNonfocused == null)
				{
					bufferNonfocused = new Bitmap(Width, Height);
					using (Graphics g = Graphics.FromImage(bufferNonfocused))
					{
						DrawButton(g, Width, Height,
							ForeColor.IsSystemColor, Text, Focused, ForeColor.IsSystemColor ? BackColor : ForeColor, Font);
					}
				}
				e.Graphics.DrawImage(bufferNonfocused, 0, 0);
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Reporting the arrows as input keys lets OnKeyDown receive them instead of normal
			// dialog navigation.
			if (keyData == Keys.Up) return true;
			if (keyData == Keys.Down) return true;
			if (keyData == Keys.Left) return true;
			if (keyData == Keys.Right) return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down)
			{
				// Up and Down move through tab stops without wrapping at the ends, while Left and
				// Right wrap around.
				Parent.SelectNextControl(this, true, true, true, false);
			}
			else if (e.KeyCode == Keys.Up)
			{
				Parent.SelectNextControl(this, false, true, true, false);
			}
			else if (e.KeyCode == Keys.Right)
			{
				Parent.SelectNextControl(this, true, true, true, true);
			}
			else if (e.KeyCode == Keys.Left)
			{
				Parent.SelectNextControl(this, false, true, true, true);
			}
			else if (e.KeyCode == Keys.Return && Enabled && Visible && !IgnoreEnter)
			{
				PerformClick();
			}
			else base.OnKeyDown(e);
		}

		/// <summary>
		/// Wywołuje obsługę kliknięcia przycisku, o ile jest on widoczny i dostępny.
		/// </summary>
		public void PerformClick()
		{
			if (Enabled && Visible) OnClick(null);
		}

		/// <summary>
		/// Pobiera lub ustawia napis na przycisku.
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				if (base.Text != value)
				{
					bufferNonfocused = null;
					bufferFocused = null;
					base.Text = value;
					Invalidate();
				}
			}
		}
	}
}
