/*
 * Wraps a WinForms TextBox as an LControl. Enabled, Multiline and Password are forwarded to the
 * box through InvokeHelper.Invoke. When the box gains focus, it records itself as
 * Context.LastTextBox and selects all its text. A typed GS character (29) becomes an appended
 * asterisk before the base key handling runs.
 */
namespace Dorvetec.Terminal.UI
{
    using Dorvetec.Terminal;
    using System.Windows.Forms;

    public class LTextBox : LControl
    {
        protected TextBox Control
        {
            get { return base.Control as TextBox; }
        }

        public override int MaxHeight
        {
            get
            {
                // A multiline box reports unlimited height. In TopBottomPanel, Math.Min with
                // int.MaxValue then gives it its full share of the leftover height, while
                // single-line boxes keep the base limit.
                if (this.Multiline) return int.MaxValue;

                return base.MaxHeight;
            }
        }

        public bool Enabled
        {
            get { return InvokeHelper.Invoke(this.Control, new Handler<bool>(() => (this.Control.Enabled))); }
            set
            {
                InvokeHelper.Invoke(this.Control, new Handler<bool>(() => (this.Control.Enabled = value)));
            }
        }

        public bool Multiline
        {
            get { return InvokeHelper.Invoke(this.Control, new Handler<bool>(() => (this.Control.Multiline))); }
            set
            {
                InvokeHelper.Invoke(this.Control, new Handler<bool>(() => (this.Control.Multiline = value)));
            }
        }

        public bool Password
        {
            // Only '*' counts as password mode, so any other mask character reads false.
            get { return InvokeHelper.Invoke(this.Control, new Handler<bool>(() => (this.Control.PasswordChar == '*'))); }
            set
            {
                if (value)
                    InvokeHelper.Invoke(this.Control, new Handler<char>(() => (this.Control.PasswordChar = '*')));
                else
                    InvokeHelper.Invoke(this.Control, new Handler<char>(() => (this.Control.PasswordChar = (char)0)));
            }
        }

        public LTextBox()
            : this(false)
        {
        }

        public LTextBox(bool ignoreEnter)
        {
            this.IgnoreEnter = ignoreEnter;
        }

        protected override Control Instantiate()
        {
            this.TrackInstantiation();

            TextBox textBox = new TextBox();
            textBox.AcceptsReturn = true;
            textBox.GotFocus += new System.EventHandler(this.txt_GotFocus);
            return textBox;
        }

        private void txt_GotFocus(object sender, System.EventArgs e)
        {
            // The sender is the box whose focus handler was hooked in Instantiate, so the cast
            // resolves to this control's TextBox.
            Context.LastTextBox = sender as TextBox;
            (sender as TextBox).SelectAll();
        }

        public void Select()
        {
            InvokeHelper.Invoke(this.Control, new Handler(() => this.Control.SelectAll()));
        }

        protected override void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // GS is swallowed and replaced: '*' is appended at the end of the text, not at the
            // caret. The caret then moves one past its old spot. For example, with the caret at 2
            // in "abcd", the text becomes "abcd*" and the caret sits at 3.
            if (e.KeyChar == (char)29) // GS
            {
                var cursel = this.Control.SelectionStart;
                this.Control.Text += "*";
                this.Control.SelectionStart = cursel + 1;

                // Marking the key handled keeps the box from inserting the raw control character.
                e.Handled = true;
            }

            base.OnKeyPress(sender, e);
        }
    }
}
