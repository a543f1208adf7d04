/*
 * Shows a scaled options icon that opens a context menu at the host control's top-left corner,
 * with entries to close the application, go to the info screen or open a calculator window. OnInit
 * builds the icon size and the menu once, and it must run before OnClick or OnPaint use them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorvetec.Terminal.UI;
using System.Drawing;

namespace Dorvetec.Terminal.BuiltIn
{
	/// <summary>
	/// Obsługuje widget wyświetlający menu kontekstowe
	/// </summary>
	public class MenuWidget : Widget
	{
		int width;
		int height;
		LImage img;
		ContextMenu menu;

		/// <summary>
		/// Szerokość widgeta
		/// </summary>
		protected internal override int Width
		{
			get { return width; }
		}

		/// <summary>
		/// Wysokość widgeta
		/// </summary>
		protected internal override int Height
		{
			get { return height; }
		}

		/// <summary>
		/// Pobiera priorytet widgeta
		/// </summary>
		protected internal override int Order
		{
			get { return 10; }
		}

		protected override bool UseEQ
		{
			get { return false; }
		}

		protected override void OnInit()
		{
			base.OnInit();
			img = LImage.FromImage(Icons.opcje);
			// The size is the icon size times Scale, truncated: a 32-pixel icon at Scale 1.5 gives
			// 48.
			width = (int)(img.Width * Scale);
			height = (int)(img.Height * Scale);
			menu = new ContextMenu();
			MenuItem miKoniec = new MenuItem();
			miKoniec.Text = InternalLocale.Current.Menu_Close;
			miKoniec.Click += new EventHandler(miKoniec_Click);
			menu.MenuItems.Add(miKoniec);
			MenuItem miInformacje = new MenuItem();
			miInformacje.Text = InternalLocale.Current.Menu_Info;
			miInformacje.Click += new EventHandler(miInformacje_Click);
			menu.MenuItems.Add(miInformacje);
			MenuItem miCalc = new MenuItem();
			miCalc.Text = "Kalkulator";
			miCalc.Click += new EventHandler(miCalc_Click);
			menu.MenuItems.Add(miCalc);
		}

		/// <summary>
		/// Obsługuje kliknięcie ze strony użytkownika
		/// </summary>
		protected internal override void OnClick()
		{
			menu.Show(Control, Point.Empty);
		}

		void miInformacje_Click(object sender, EventArgs e)
		{
			Context.GoTo<InfoScreen>();
		}

		void miCalc_Click(object sender, EventArgs e)
		{
			Calculator c = new Calculator();
			// The calculator is a square whose side is the form's shorter edge, placed at the
			// bottom-left: a 240x320 form gives a 240x240 window at Y = 80.
			int min = Math.Min(Context.Form.Width, Context.Form.Height);
			c.Location = new Point{ X = 0, Y = Context.Form.Height - min };
			c.Width = min;
			c.Height = min;
			c.Show();
		}

		void miKoniec_Click(object sender, EventArgs e)
		{
			// The form is closed first, and then the process is ended through PInvoke.Exit.
			Context.Form.Close();
			PInvoke.Exit();
		}

		/// <summary>
		/// Rysuje widget
		/// </summary>
		/// <param name="lg">Przekazane przez parent HDI</param>
		protected internal override void OnPaint(LGraphics lg)
		{
			lg.DrawImage(img, 0, 0, ActualWidth, ActualHeight);
		}
	}
}
