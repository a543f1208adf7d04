/*
 * Provides a two-column TableLayoutPanel of labelled rows: an auto-sized label column and a column
 * that fills the remaining width. Setting _RowCount drops the controls in rows past the new count.
 * It gives each newly added row a placeholder label and an empty FlowLayoutPanel. The constructor
 * starts from zero rows and then creates two.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace Dorvetec.GUI
{
	/// <summary>
	/// Names the standard table layout designer, so the panel is edited like a TableLayoutPanel at
	/// design time.
	/// </summary>
	[System.ComponentModel.Designer("System.Windows.Forms.Design.TableLayoutPanelDesigner")]
	public class TCP : TableLayoutPanel
	{
		public int _RowCount
		{
			get
			{
				return this.RowCount;
			}
			set
			{
				this.RowStyles.Clear();
				int oldRowCount = this.RowCount;
				this.RowCount = value;

				List<Control> controlsToDelete = new List<Control>();
				// Controls are gathered first and removed afterwards because the collection cannot
				// change while it is being enumerated.
				foreach (Control ctrl in this.Controls)
				{
					if (this.GetRow(ctrl) >= value)
						controlsToDelete.Add(ctrl);
				}
				foreach (Control ctrl in controlsToDelete)
				{
					this.Controls.Remove(ctrl);
				}

				for (int i = oldRowCount; i < value; i++)
				{
					this.RowStyles.Add(new RowStyle(SizeType.AutoSize));
					Label lbl = new Label();
					lbl.Name = "label" + i;
					lbl.AutoSize = true;
					lbl.Text = "[label" + i + "]";
					lbl.TextAlign = ContentAlignment.MiddleRight;
					lbl.Anchor = AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

					this.Controls.Add(lbl, 0, i);

					FlowLayoutPanel panel = new FlowLayoutPanel();
					panel.Margin = new Padding(0);
					panel.Name = "panel" + i;
					panel.AutoSize = true;
					panel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

					this.Controls.Add(panel, 1, i);
				}
			}
		}

		public TCP() : base()
		{
			this.ColumnCount = 2;
			this.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			this.Location = new System.Drawing.Point(0, 0);
			this.Width = this.Width;
			this.Height = this.Height;
			this.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			this.AutoSize = true;
			this.Name = "TableLayoutPanel";
			this.TabIndex = 0;
			this.RowCount = 0;

			this._RowCount = 2;
		}
	}
}
