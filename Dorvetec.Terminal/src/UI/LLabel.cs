/*
 * Wraps a Label whose text SetText breaks at spaces to fit the form's client width. It sizes the
 * height from the wrapped text and the preferred width from the unwrapped text, then asks the root
 * to lay out again. Centered switches between top-center and top-left alignment.
 */
using System.Windows.Forms;
using Dorvetec.Terminal;
using System.Drawing;

namespace Dorvetec.Terminal.UI {
	public class LLabel : LControl {

		string originalText;
		int preferredWidth = 0;

		// Define convenience property to cast the control...
		protected Label Control {
			get {
				return base.Control as Label;
			}
		}

		public override int PreferredWidth {
			get {
				return preferredWidth;
			}
		}

		public LLabel() : this("") { }

		public LLabel(string text) : this(text, false) {}

		public LLabel(string text, bool bold) : this(text, bold, false) {}

		public LLabel(string text, bool bold, bool centered) {
			Text = text;
			Bold = bold;
			Centered = centered;
		}

		public virtual bool Centered {
			get {
				return InvokeHelper.Invoke(Control, delegate {
					return Control.TextAlign == ContentAlignment.TopCenter;
				});
			}
			set {
				InvokeHelper.Invoke(Control, delegate {
					return Control.TextAlign = value ? ContentAlignment.TopCenter : ContentAlignment.TopLeft;
				});
			}
		}

		protected override void SetText(string text) {
			originalText = text;
			text = DoBreaking(originalText);
			base.SetText(text);

			// compute heights...
			using (Graphics g = Context.Form.CreateGraphics()) {
				// the height of the new text...
				SizeF size = g.MeasureString(Text, Control.Font);
				Control.Height = (int)size.Height;

				// PreferredWidth should be the length of the ORIGINAL text...
				size = g.MeasureString(originalText, Control.Font);
				preferredWidth = (int)size.Width;
			}

			// notify if necessary...
			if (Root != null) Root.DoLayout();
		}

		protected override Control  Instantiate()
		{
			TrackInstantiation();
			var control = new Label();
			return control;
		}

		// Helper for breaking the text at spaces...
		string DoBreaking(string text) {

			string result = "";
			// Two spaces are appended so that the last word also reaches a space where its width
			// is checked.
			text = text + "  ";

			// Get the width of a line...
			Size clientSize = InvokeHelper.Invoke(Context.Form, () => Context.Form.ClientSize);
			using (Graphics g = Context.Form.CreateGraphics()) {
				string line = "";
				// j marks the start of the current output line, and k the last break point: a
				// space that still fit, a newline, or the end.
				int i, j = 0, k = 0, l = text.Length;
				char c;
				bool flag;

				for (i = 0; i < l; ) {
					c = text[i];
					flag = false;

					if (c == ' ') {
						// An overflow breaks at the previous space k, so the word that overflowed
						// is scanned again as the start of the next line.
						if (g.MeasureString(line, Control.Font).Width > clientSize.Width) {
							flag = true;
						} else {
							line += " ";
							k = i;
						}
					}

					if (c == '\n' && !flag) {
						flag = true;
						k = i;
					}

					if (!flag) {
						line += text[i];
					}

					i++;
					if (i == l) {
						flag = true;
						k = i;
					}

					if (flag) {
						if (result != "") result += "\n";
						// k is left over from an earlier line when no space fit in this one, as
						// with a single word wider than the form, so the line runs to the current
						// index.
						if (k < j) {
							k = i;
						}

						result += text.Substring(j, k - j);
						i = k + 1;
						j = i;
						line = "";
					}
				}
			}

			return result;
		}
	}
}
