/*
 * Gives a WinForms button a custom gradient look whose hover colours fade in and out. The
 * constructor switches the button to flat style, hooks its paint, mouse and focus events, and
 * creates a timer bound to the button. Entering or leaving sets mouseover and starts the timer.
 * Each tick moves stage by 0.05 toward 0 or 1 and repaints. Paint blends the normal and hover
 * colour pairs by stage through MixColor and swaps the border colours while the left button is
 * held. Each instance keeps its own state and timer for the one button it was created for.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dorvetec.GUI.MacOS
{
	class ButtonStyle
	{
		#region Fixed colors

		/// <summary>
		/// The *_HOVER colours are what MixColor moves toward as stage nears 1; the F_ pair feeds
		/// the fill gradient and the B_ pair the border lines in GradientButton_Paint.
		/// </summary>
		private static readonly Color F_TOP_HOVER = Color.FromArgb(178, 193, 214);
		private static readonly Color F_BOTTOM_HOVER = Color.FromArgb(126, 138, 167);
		private static readonly Color B_TOP_HOVER = Color.FromArgb(233, 238, 242);
		private static readonly Color B_BOTTOM_HOVER = Color.FromArgb(95, 106, 131);

		private static readonly Color F_TOP_NORMAL = Color.FromArgb(230, 231, 233);
		private static readonly Color F_BOTTOM_NORMAL = Color.FromArgb(194, 197, 202);
		private static readonly Color B_TOP_NORMAL = Color.FromArgb(249, 249, 249);
		private static readonly Color B_BOTTOM_NORMAL = Color.FromArgb(149, 158, 153);

		private static readonly Color B_LEFT = Color.FromArgb(66, 38, 83);
		private static readonly Color B_RIGHT = Color.FromArgb(81, 81, 81);

		/// <summary>
		/// T_LIGHT is drawn one pixel lower than T_DARK, and T_DARK is drawn only for enabled
		/// buttons, so disabled buttons show the light text alone.
		/// </summary>
		private static readonly Color T_LIGHT = Color.FromArgb(255, 255, 255);
		private static readonly Color T_DARK = Color.FromArgb(63, 72, 88);

		#endregion

		/// <summary>
		/// The timer's Tag holds the button, which is how timerHover_Tick finds what to repaint.
		/// </summary>
		private Timer timerHover;
		/// <summary>
		/// Blend factor from 0 (all normal colours) to 1 (all hover colours), clamped to that range
		/// by timerHover_Tick.
		/// </summary>
		private float stage;
		private bool mouseover;
		private bool mousedown;

		/// <summary>
		/// Returns null for buttons whose Name starts with "Sidebar.Header", so callers must allow
		/// a null result. The null check on Name comes before StartsWith.
		/// </summary>
		public static ButtonStyle Install(Button button)
		{
			if (button.Name != null && button.Name.StartsWith("Sidebar.Header")) return null;
			else return new ButtonStyle(button);
		}

		public ButtonStyle(Button button)
		{
			button.Paint += new PaintEventHandler(GradientButton_Paint);

			button.MouseEnter += new EventHandler(button_MouseEnter);
			button.MouseLeave += new EventHandler(button_MouseLeave);
			// Keyboard focus reuses the mouse handlers, so tabbing onto the button runs the same
			// hover fade, and losing focus fades it out even if the pointer is still over it.
			button.Enter += new EventHandler(button_MouseEnter);
			button.Leave += new EventHandler(button_MouseLeave);

			button.MouseDown += new MouseEventHandler(button_MouseDown);
			button.MouseUp += new MouseEventHandler(button_MouseUp);

			// A flat style with a zero-width border leaves the lines drawn in GradientButton_Paint
			// as the button's only frame.
			button.FlatAppearance.BorderSize = 0;
			button.FlatStyle = FlatStyle.Flat;

			timerHover = new Timer();
			timerHover.Tag = button;
			// With a 10 ms interval and a step of 0.05, a full fade takes 20 ticks, nominally 200
			// ms; the timer's real resolution can make it slower.
			timerHover.Interval = 10;
			timerHover.Tick += new EventHandler(timerHover_Tick);
		}

		void button_MouseUp(object sender, MouseEventArgs e)
		{
			// Only the left button of an enabled control changes mousedown. The repaint happens at
			// once, with no fade, because only the border colours swap.
			if (!((Button)sender).Enabled) return;
			if (e.Button != MouseButtons.Left) return;

			Button button = (Button)sender;
			mousedown = false;
			button.Invalidate();
		}

		void button_MouseDown(object sender, MouseEventArgs e)
		{
			if (!((Button)sender).Enabled) return;
			if (e.Button != MouseButtons.Left) return;

			Button button = (Button)sender;
			mousedown = true;
			button.Invalidate();
		}

		void button_MouseLeave(object sender, EventArgs e)
		{
			if (!((Button)sender).Enabled) return;

			mouseover = false;
			// Restarting the timer continues from the current stage, so leaving in the middle of a
			// fade-in reverses smoothly instead of jumping.
			timerHover.Enabled = true;
		}

		void button_MouseEnter(object sender, EventArgs e)
		{
			if (!((Button)sender).Enabled) return;

			mouseover = true;
			timerHover.Enabled = true;
		}

		void GradientButton_Paint(object sender, PaintEventArgs e)
		{
			Button b = (Button)sender;
			Graphics g = e.Graphics;

			// Example at stage 0.5: F_TOP_NORMAL (230,231,233) toward F_TOP_HOVER (178,193,214)
			// gives deltas −26, −19 and −9 (−9.5 truncated), so fillTop is (204,212,224).
			Color fillTop = this.MixColor(F_TOP_NORMAL, F_TOP_HOVER);
			Color fillBottom = this.MixColor(F_BOTTOM_NORMAL, F_BOTTOM_HOVER);
			Color borderTop = this.MixColor(B_TOP_NORMAL, B_TOP_HOVER);
			Color borderBottom = this.MixColor(B_BOTTOM_NORMAL, B_BOTTOM_HOVER);

			int left_x = 0;
			int top_y = 0;
			int right_x = b.Width - 1;
			int bottom_y = b.Height - 1;

			//малюємо блакитні бордери вверху і вліво
			Pen p = new Pen(mousedown ? borderBottom : borderTop);
			try
			{
				// The top edge runs from x=1 to Width−2 and the left edge from y=0 to Height−2.
				// While pressed, the dark colour goes on these edges and the light one on the
				// bottom and right, which inverts the bevel.
				g.DrawLine(p, left_x + 1, top_y, right_x - 1, top_y);
				g.DrawLine(p, left_x, top_y, left_x, bottom_y - 1);
			}
			finally { if (p != null) ((IDisposable)p).Dispose(); }

			//малюємо синенькі бордери знизу і вправо
			p = new Pen(mousedown ? borderTop : borderBottom);
			try
			{
				g.DrawLine(p, left_x + 1, bottom_y, right_x - 1, bottom_y);
				g.DrawLine(p, right_x, top_y, right_x, bottom_y);
			}
			finally { if (p != null) ((IDisposable)p).Dispose(); }


			// малюємо градієнт хоадної сталі

			Brush brush = new LinearGradientBrush(new Point(0, 0), new Point(0, b.Height), fillTop, fillBottom);
			try
			{
				// The fill is inset one pixel on every side so the border lines stay visible. The
				// gradient spans y=0 to Height.
				g.FillRectangle(brush, left_x + 1, top_y + 1, b.Width - 2, b.Height - 2);
			}
			finally { if (brush != null) ((IDisposable)brush).Dispose(); }


			// Малюємо ІКОНКУ
			Image img = b.Image;
			int textX = left_x;

			if (img != null)
			{
				// y is the vertical centring margin and is also used as the left margin. Example:
				// height 24 and a 16-pixel image give y=4, the image at (4,4), and
				// textX=4+16+4=24.
				int y = (b.Height - img.Height) / 2;
				g.DrawImage(img, y, y, img.Width, img.Height);
				textX += y + img.Width + y;
			}

			// малюємо текст

			StringFormat sformat = new StringFormat();
			sformat.Alignment = StringAlignment.Center;
			sformat.LineAlignment = StringAlignment.Center;

			string caption = b.Text;
			// DrawString would show '&' literally, so every ampersand is removed, including both
			// characters of an escaped "&&".
			caption = caption.Replace("&", "");

			// True when hovered and not pressed, or pressed with the pointer off the button. In
			// that case the light text is drawn last, on top; otherwise the dark text ends up on
			// top.
			if (mouseover ^ mousedown)
			{
				// малюємо синенький текст з тінню 
				if (b.Enabled)
				{
					brush = new SolidBrush(T_DARK);
					try
					{
						// The layout rectangle runs from textX to the right edge, so the centred
						// text is centred in the space to the right of any image.
						g.DrawString(caption, b.Font, brush,
							new RectangleF(textX + 0f, 0f, b.Width - textX + left_x + 0f, b.Height + 0f), sformat);
					}
					finally { if (brush != null) ((IDisposable)brush).Dispose(); }
				}

				brush = new SolidBrush(T_LIGHT);
				try
				{
					g.DrawString(caption, b.Font, brush, new RectangleF(textX + 0f, 1f, b.Width - textX + left_x + 0f, b.Height + 0f), sformat);
				}
				finally { if (brush != null) ((IDisposable)brush).Dispose(); }
			}
			else
			{
				// малюємо сірий текст з тінню
				brush = new SolidBrush(T_LIGHT);
				try
				{
					g.DrawString(caption, b.Font, brush, new RectangleF(textX + 0f, 1f, b.Width - textX + left_x + 0f, b.Height + 0f), sformat);
				}
				finally { if (brush != null) ((IDisposable)brush).Dispose(); }

				if (b.Enabled)
				{
					brush = new SolidBrush(T_DARK);
					try
					{
						g.DrawString(caption, b.Font, brush,
							new RectangleF(textX + 0f, 0f, b.Width - textX + left_x + 0f, b.Height + 0f), sformat);
					}
					finally { if (brush != null) ((IDisposable)brush).Dispose(); }
				}
			}
		}

		/// <summary>
		/// Steps stage toward the current target, clamps it, repaints, and stops the timer once
		/// either end is reached.
		/// </summary>
		protected void timerHover_Tick(object sender, EventArgs e)
		{
			Timer t = (Timer)sender;
			Button b = (Button)t.Tag;

			if (mouseover) stage += 0.05f;
			else stage -= 0.05f;

			// Repeated float additions of 0.05 may not land exactly on 0 or 1. The clamp
			// guarantees both the end colours and the stop condition below.
			if (stage < 0) stage = 0;
			if (stage > 1) stage = 1;

			b.Invalidate();

			if (stage >= 1 || stage <= 0)
				timerHover.Enabled = false;
		}

		/// <summary>
		/// Linear interpolation from c1 to c2 per channel, truncated toward zero. With stage in
		/// [0,1] each channel stays within 0–255, and the three-argument FromArgb makes the result
		/// fully opaque.
		/// </summary>
		private Color MixColor(Color c1, Color c2)
		{
			int deltaR = c2.R - c1.R;
			int deltaG = c2.G - c1.G;
			int deltaB = c2.B - c1.B;

			deltaR = (int)(deltaR * stage);
			deltaG = (int)(deltaG * stage);
			deltaB = (int)(deltaB * stage);

			Color ret = Color.FromArgb(c1.R + deltaR,
				c1.G + deltaG, c1.B + deltaB);

			return ret;
		}
	}
}
