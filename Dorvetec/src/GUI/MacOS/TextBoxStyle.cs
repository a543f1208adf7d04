/*
 * Gives a text box a single-line border and background colour feedback. The HOVER colour shows
 * while the pointer is over an unfocused box, FOCUS while it has focus, and the back colour
 * captured at install time otherwise.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dorvetec.GUI.MacOS
{
	class TextBoxStyle
	{
		#region Fixed colors

		private static readonly Color HOVER = Color.FromArgb(240, 238, 254);
		private static readonly Color FOCUS = Color.FromArgb(233, 231, 255);

		#endregion

		#region Fields

		private Color NORMAL;

		#endregion

		#region Useful things

		public static TextBoxStyle Install(TextBox textbox)
		{
			return new TextBoxStyle(textbox);
		}

		public TextBoxStyle(TextBox textbox)
		{
			textbox.BorderStyle = BorderStyle.FixedSingle;
			// NORMAL is read once here, so a BackColor set later by other code is replaced by this
			// value on the next leave.
			this.NORMAL = textbox.BackColor;

			textbox.Enter += new EventHandler(textbox_Enter);
			textbox.Leave += new EventHandler(textbox_Leave);
			textbox.MouseEnter += new EventHandler(textbox_MouseEnter);
			textbox.MouseLeave += new EventHandler(textbox_MouseLeave);
		}

		private void textbox_MouseLeave(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			// The Focused check keeps a pointer leaving or entering the box from replacing the
			// focus colour.
			if (!tb.Focused) tb.BackColor = this.NORMAL;
		}

		private void textbox_MouseEnter(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			if (!tb.Focused) tb.BackColor = HOVER;
		}

		private void textbox_Leave(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			// Losing focus always restores NORMAL, even when the pointer is still over the box,
			// until the next mouse enter.
			tb.BackColor = this.NORMAL;
		}

		private void textbox_Enter(object sender, EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			tb.BackColor = FOCUS;
		}

		#endregion
	}
}
