using System.Drawing;
using System.Windows.Forms;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Etched horizontal separator line (2 px high).
	/// </summary>
	public class HorizontalEtch : Control
	{
		public HorizontalEtch()
		{
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.ResizeRedraw, true);
			TabStop = false;
		}

		protected override Size DefaultSize { get { return new Size(100, 2); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			ControlPaint.DrawBorder3D(e.Graphics, 0, Height / 2 - 1, Width, 2, Border3DStyle.Etched, Border3DSide.Top);
		}
	}

	/// <summary>
	/// Etched vertical separator line (2 px wide).
	/// </summary>
	public class VerticalEtch : Control
	{
		public VerticalEtch()
		{
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.ResizeRedraw, true);
			TabStop = false;
		}

		protected override Size DefaultSize { get { return new Size(2, 100); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			ControlPaint.DrawBorder3D(e.Graphics, Width / 2 - 1, 0, 2, Height, Border3DStyle.Etched, Border3DSide.Left);
		}
	}
}
