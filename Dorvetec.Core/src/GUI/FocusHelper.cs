using System.Windows.Forms;

namespace Dorvetec.GUI
{
	public static class FocusHelper
	{
		/// <summary>
		/// Enter in a text box, combo box, check box, date or number field moves the focus to the next
		/// control (multi-line text boxes and buttons keep Enter).
		/// </summary>
		public static void SetFocusTraversalOnEnter(Control root)
		{
			foreach (Control c in root.Controls)
			{
				TextBoxBase tb = c as TextBoxBase;
				if ((tb != null && !tb.Multiline) || c is ComboBox || c is CheckBox || c is DateTimePicker || c is NumericUpDown)
				{
					c.KeyDown -= OnKeyDown;
					c.KeyDown += OnKeyDown;
				}
				SetFocusTraversalOnEnter(c);
			}
		}

		private static void OnKeyDown(object sender, KeyEventArgs e)
		{
			ComboBox cb = sender as ComboBox;
			if (e.KeyCode != Keys.Enter || e.Modifiers != Keys.None || (cb != null && cb.DroppedDown)) return;
			Control c = (Control)sender;
			Form f = c.FindForm();
			if (f == null) return;
			e.Handled = e.SuppressKeyPress = true;
			f.SelectNextControl(c, true, true, true, true);
		}
	}
}
