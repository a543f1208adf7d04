using System.Collections.Generic;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Dorvetec.GUI
{
	internal class FileChooserDesigner : ControlDesigner
	{
		public override System.Collections.IList SnapLines
		{
			get
			{
				var control = Control as FileChooser;
				var textBox = control.txtPlik;

				int borderBottom = textBox.Font.FontFamily.GetCellAscent(textBox.Font.Style);
				int borderBottomPx = textBox.Font.FontFamily.GetEmHeight(textBox.Font.Style);

				int compY = Control.ClientRectangle.Top;
				int snapLinePosYPx = (int)(textBox.Font.Size * borderBottom / borderBottomPx) + compY + 8 + textBox.Location.Y;
				
				var snap = new SnapLine(SnapLineType.Baseline, snapLinePosYPx, SnapLinePriority.Medium);

				var snapLine = new System.Collections.ArrayList(base.SnapLines)
				{
					snap
				};

				return snapLine;
			}
		}
	}

}
