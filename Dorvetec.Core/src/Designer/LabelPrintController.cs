using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Kontroler drukowania, bez ramki
	/// </summary>
	public class LabelPrintController : StandardPrintController
	{
		/// <summary>
		/// Bezpośrednie wywołanie metody gdi32, żeby nie pojawiła się niepotrzebna ramka drukowania
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint = "StartPage", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
		public static extern int StartPage(HandleRef hDC);

		/// <summary>
		/// Flaga oznaczająca pierwszą stronę
		/// </summary>
		bool first = true;

		/// <summary>
		/// Rozpoczęcie kolejnej strony wydruku
		/// </summary>
		/// <param name="document"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
		{
			//nie podbijamy dla pierwszej strony, bo jest to domyślnie tolerowane przez system
			// The first page, and every page where StandardPrintController has no private "dc"
			// field (Mono), goes through the base implementation; only later pages call StartPage
			// directly.
			if (first || typeof(StandardPrintController).GetField("dc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance) == null)
			{
				first = false;
				return base.OnStartPage(document, e);
			}
			else
			{
				//pobieramy DC
				object dc = typeof(StandardPrintController).GetField("dc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this);
				// Reads the private "dc" and "graphics" fields of StandardPrintController by
				// reflection, so this depends on those framework field names.
				IntPtr hdc = (IntPtr)dc.GetType().GetProperty("Hdc").GetValue(dc, null);
				HandleRef hRef = new HandleRef(dc, hdc);

				//rozpoczynamy kolejną strone
				StartPage(hRef);

				//pobieramy grafiki z HDC
				Graphics graphics = Graphics.FromHdcInternal(hdc);

				//umieszczamy grafikę we właściwym polu
				typeof(StandardPrintController).GetField("graphics", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this, graphics);

				// The new Graphics is stored in the base field, so the base class refers to the
				// same object this method returns. The first flag is never reset, so a controller
				// reused for a second document treats its first page as a later one.
				return graphics;
			}
		}
	}
}
