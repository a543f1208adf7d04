using System.Collections.Generic;
using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal.BuiltIn
{
	/// <summary>
	/// Obsługuje widget do cofania się do poprzedniego ekranu lub przerywania bieżącej operacji
	/// </summary>
	public class BackWidget : Widget
	{
		int width;
		int height;
		LImage img;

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
			get { return -10; }
		}

		protected override bool UseEQ
		{
			get { return false; }
		}

		protected override void OnInit()
		{
			base.OnInit();
			img = LImage.FromImage(Icons.cofnij);
			width = (int)(img.Width * Scale);
			height = (int)(img.Height * Scale);
		}

		/// <summary>
		/// Obsługuje kliknięcie ze strony użytkownika
		/// </summary>
		protected internal override void OnClick()
		{
			// When idle with nothing queued, Back goes to the previous screen; otherwise it aborts
			// the running or queued work. Escape in LControl follows the same rule.
			if (Context.State == State.Idle && Context.Queue.Length == 0) Context.Screen.OnBack();
			else Context.Abort();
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
