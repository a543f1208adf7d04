/*
 * Wraps a WinForms Button. A click either queues the Clicked handlers on the shared EventQueue or,
 * when useEQ is false, calls them directly. Assigning Root registers the button in that screen's
 * Shortcuts slot fn. Number keys D1 to D9 and D0 call shortcuts 1 to 10.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorvetec.Terminal.UI
{
    public class LButton : LControl
    {
        /// <summary>
        /// Shortcut slot; it stays 0 unless the fn constructor sets it.
        /// </summary>
        private int fn;

        #region events

        public event Handler Clicked;

        #endregion
        #region MaxHeight

        /// <summary>
        /// A fixed cap that GridPanel treats as a flexible row limited to 50.
        /// </summary>
        public override int MaxHeight
        {
            get { return 50; /*arbitrary constant */}
        }

        #endregion

        #region Root

        public override Screen Root
        {
            get
            {
                return base.Root;
            }
            set
            {
                base.Root = value;
                // Registers this button under slot fn; a later button with the same fn overwrites
                // the entry.
                value.Shortcuts[fn] = this;
            }
        }

        #endregion

        /// <summary>
        /// True by default, so clicks run on the EventQueue worker unless a constructor turns this
        /// off.
        /// </summary>
        private bool useEQ = true;

        #region constructors

        public LButton()
        {
        }

        public LButton(string text)
        {
            this.Text = text;
        }

        public LButton(string text, Handler handlerClick)
        {
            this.Text = text;
            this.Clicked += handlerClick;
        }

        public LButton(string text, Handler handlerClick, bool useEQ)
        {
            this.Text = text;
            this.Clicked += handlerClick;
            this.useEQ = useEQ;
        }

        public LButton(string text, int fn, Handler handlerClick)
        {
            this.Text = text;
            this.fn = fn;
            this.Clicked += handlerClick;
        }

        #endregion

        #region Instantiate

        protected override Control Instantiate()
        {
            TrackInstantiation();
            Button btn = new Button();
            btn.Click += new EventHandler(btn_Click);
            return btn;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            (sender as Button).Focus();
            // Focus is taken before the click is handled.
            DoClick();
        }

        internal void DoClick()
        {
            if (Clicked != null)
            {
                // Queued handlers run on the worker thread. When useEQ is false they run at once
                // on the calling thread.
                if (useEQ) Context.Queue.Enqueue(Clicked);
                else Clicked();
            }
        }

        protected override void OnKeyUp(object sender, KeyEventArgs e)
        {
            base.OnKeyUp(sender, e);

            // Number keys map to slots: D1 to D9 give 1 to 9, and D0 gives 10.
            if (e.KeyCode == Keys.D1) InvokeShortcut(1);
            else if (e.KeyCode == Keys.D2) InvokeShortcut(2);
            else if (e.KeyCode == Keys.D3) InvokeShortcut(3);
            else if (e.KeyCode == Keys.D4) InvokeShortcut(4);
            else if (e.KeyCode == Keys.D5) InvokeShortcut(5);
            else if (e.KeyCode == Keys.D6) InvokeShortcut(6);
            else if (e.KeyCode == Keys.D7) InvokeShortcut(7);
            else if (e.KeyCode == Keys.D8) InvokeShortcut(8);
            else if (e.KeyCode == Keys.D9) InvokeShortcut(9);
            else if (e.KeyCode == Keys.D0) InvokeShortcut(10);
        }

        #endregion
    }
}
