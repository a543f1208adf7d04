/*
 * Sets a fixed form background. For RecEditNonGen forms it also finds the largest Panel,
 * TabControl or UserControl among the direct children and records the gaps between that control
 * and the client edges as a Padding. That padding goes to Aero.Ustaw and is filled black on every
 * paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dorvetec.GUI.MacOS
{
	class FormStyle
	{
		#region Fixed colors

		private static readonly Color BACK = Color.FromArgb(223, 228, 234);

		#endregion

		#region Fields

		private Padding mainComp;

		#endregion

		#region Constructor

		public static FormStyle Install(Form form)
		{
			return new FormStyle(form);
		}

		public FormStyle(Form form)
		{
			form.BackColor = BACK;

			// знаходимо контрол з найбільшою площею
			if (form is RecEditNonGen)
			{
				int maxSquare = 0;

				// Only direct children are checked. On equal areas the first one found wins, and
				// if none qualifies mainComp stays all zeros.
				foreach (Control c in form.Controls)
				{
					if (c is Panel || c is TabControl || c is UserControl)
					{
						if (c.Width * c.Height > maxSquare)
						{
							// Example: a 400×300 client area with a control at (10,20) sized
							// 380×250 gives Padding(10, 20, 10, 30).
							mainComp = new Padding(c.Location.X,
								c.Location.Y,
								form.ClientRectangle.Width - c.Width - c.Location.X,
								form.ClientRectangle.Height - c.Height - c.Location.Y);

							maxSquare = c.Width * c.Height;
						}
					}
				}

				Aero.Ustaw((RecEditNonGen)form, mainComp);
				form.Paint += new PaintEventHandler(form_Paint);
			}
		}

		private void form_Paint(object sender, PaintEventArgs e)
		{
			Form form = (Form)sender;
			int height = form.ClientRectangle.Height;
			int width = form.ClientRectangle.Width;

			// The four black strips cover the top, bottom, left and right margins around the
			// largest control, overlapping at the corners.
			e.Graphics.FillRectangle(Brushes.Black, 0, 0, width, mainComp.Top);
			e.Graphics.FillRectangle(Brushes.Black, 0, height - mainComp.Bottom, width, mainComp.Bottom);
			e.Graphics.FillRectangle(Brushes.Black, 0, 0, mainComp.Left, height);
			e.Graphics.FillRectangle(Brushes.Black, width - mainComp.Right, 0, mainComp.Right, height);
		}

		#endregion
	}
}
