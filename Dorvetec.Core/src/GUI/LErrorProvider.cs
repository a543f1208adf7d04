using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Klasa derywowana od <see cref="ErrorProvider"/> oferuje
	/// podświetlanie tła obiektu, oraz przechowuje dodatkowo
	/// okno zawierające tekstowy opis błędów dla danej kontrolki.
	/// </summary>
	public class LErrorProvider : ErrorProvider
	{
		/// <summary>
		/// Holds each control's colour from before its first error, so clearing restores the
		/// original even after several errors in a row.
		/// </summary>
		private Dictionary<Control, Color> prevBg;
		private ToolTip tip;

		public LErrorProvider(ContainerControl container) : base(container)
		{
			tip = new ToolTip();
			prevBg = new Dictionary<Control, Color>();
		}

		/// <summary>
		/// Ustawia kontrolce komunikat o błędzie.
		/// </summary>
		/// <param name="value">Komunikat.
		/// Jeżeli parametr ma wartość <c>null</c> lub
		/// <c>""</c> błąd jest usuwany, a kontrolka
		/// odzyskuje poprzedni kolor tła.
		/// </param>
		public new void SetError(Control ctl, string value)
		{
			base.SetError(ctl, value);
			// Null and empty both count as clearing, matching the base class behaviour.
			if (value == "" || value == null)
			{
				if (prevBg.ContainsKey(ctl))
				{
					ctl.BackColor = prevBg[ctl];
					prevBg.Remove(ctl);
				}
				tip.SetToolTip(ctl, "");
			}
			else
			{
				// Saved only once; a second error must not overwrite the original colour with the
				// error colour.
				if (!prevBg.ContainsKey(ctl))
					prevBg[ctl] = ctl.BackColor;
				ctl.BackColor = Color.FromArgb(255, 128, 128);
				tip.SetToolTip(ctl, value);
			}
		}
	}
}
