using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorvetec.Designer
{
	/// <summary>
	/// Prostokąt (ramka)
	/// </summary>
	[Serializable]
	public class Prostokąt : DesignerItem
	{
		private int grubosc = 1;

		/// <summary>
		/// Grubość ramki
		/// </summary>
		[LDesigner]
		[Category("Wygląd")]
		[GlobalizedProperty("Designer_Thickness")]
		[DefaultValue(1)]
		public int Grubość
		{
			get { return grubosc; }
			set { grubosc = value; Invalidate(); Changed = true; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (BackColor != Color.Transparent)
				using (SolidBrush b = new SolidBrush(BackColor))
					e.Graphics.FillRectangle(b, 0, 0, Width, Height);
			// The pen is inset by half its width, so the whole frame stays inside the field.
			using (Pen p = new Pen(ForeColor, grubosc))
			{
				float half = grubosc / 2f;
				e.Graphics.DrawRectangle(p, half, half, Width - grubosc, Height - grubosc);
			}
		}
	}
}
