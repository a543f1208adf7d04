/*
 * Draws a straight line with a pen of width Grubość in ForeColor. It runs along the top edge when
 * Wysokość is 1, down the left edge when Szerokość is 1, and otherwise diagonally from the
 * top-left to the bottom-right corner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Linia
	/// </summary>
	[Serializable]
	public class Linia : DesignerItem
	{
		private int grubosc;

		/// <summary>
		/// Grubość linii
		/// </summary>
		[LDesigner]
		[Category("Wygląd")]
		[GlobalizedProperty("Designer_Thickness")]
		public int Grubość
		{
			get { return grubosc; }
			set { grubosc = value; Changed = true; }
		}

		/// <summary>
		/// Metoda renderująca
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Pen p = new Pen(ForeColor, grubosc);
			if (this.Wysokość == 1)
				e.Graphics.DrawLine(p, 0, 0, this.Width - 1, 0);
			else if (this.Szerokość == 1)
				e.Graphics.DrawLine(p, 0, 0, 0, this.Height - 1);
			else
				e.Graphics.DrawLine(p, 0, 0, this.Width - 1, this.Height - 1);
		}
	}
}
