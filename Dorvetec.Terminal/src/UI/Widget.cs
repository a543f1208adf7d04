using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal.UI {
    /// <summary>
    /// Base for status-bar items: fixed size from Width and Height at Init, painted through
    /// OnPaint, optionally refreshed on a timer via OnTick.
    /// </summary>
    public abstract class Widget {
        private System.Windows.Forms.PictureBox control;
        private System.Threading.Timer timerUpdate;
        private bool tickInProgress;
        private float scale;

        protected internal virtual int SubOrder {
            get {
                return 0;
            }
        }

        protected virtual System.TimeSpan AutoUpdate {
            get {
                return System.TimeSpan.Zero;
            }
        }

        protected virtual bool UseEQ {
            get {
                return true;
            }
        }

        protected internal abstract int Width {
            get;
        }

        protected internal abstract int Height {
            get;
        }

        protected internal abstract int Order {
            get;
        }

        protected int ActualWidth {
            get {
                return control.Width;
            }
        }

        protected int ActualHeight {
            get {
                return control.Height;
            }
        }

        internal System.Windows.Forms.Control Control {
            get {
                return control;
            }
        }

        protected internal float Scale {
            get => scale;
            set => scale = value;
        }

        protected Widget() {
            Scale = 1f;
        }

        internal void Init() {
            // Init runs once; the created control doubles as the already-initialised flag.
            if (control != null)
                return;
            OnInit();
            // The timer starts with zero delay, so the first OnTick may run before the PictureBox
            // below exists; a subclass tick that calls Invalidate that early would find no
            // control.
            if (AutoUpdate.TotalMilliseconds != 0.0)
                timerUpdate = new System.Threading.Timer(new System.Threading.TimerCallback(UpdateTick), (object)null, 0, (int)AutoUpdate.TotalMilliseconds);
            control = new System.Windows.Forms.PictureBox();
            control.Width = Width;
            control.Height = Height;
            control.Click += new System.EventHandler(control_Click);
            control.Paint += new System.Windows.Forms.PaintEventHandler(control_Paint);
        }

        private void control_Click(object sender, System.EventArgs e) {
            // By default clicks are handed to the context queue instead of run directly inside the
            // UI event handler; widgets overriding UseEQ to false run OnClick at once.
            if (UseEQ)
                Context.Queue.Enqueue(new Handler(OnClick));
            else
                OnClick();
        }

        private void control_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            LGraphics lgraphics = new LGraphics(e.Graphics);
            OnPaint(lgraphics);
        }

        protected virtual void OnInit() {
        }

        protected internal virtual void OnClick() {
        }

        /// <summary>
        /// Ticks come from a thread-pool timer, so repaint requests are marshalled to the control's
        /// thread through InvokeHelper.
        /// </summary>
        protected void Invalidate() {
            InvokeHelper.Invoke(control, new Handler(control.Invalidate));
        }

        protected internal virtual void OnPaint(LGraphics lg) {
        }

        protected virtual void OnTick() {
        }

        private void UpdateTick(object state) {
            // A tick that finds the previous one still running is skipped rather than queued, so a
            // slow OnTick never overlaps itself on the timer thread.
            if (tickInProgress) return;
            try {
            	tickInProgress = true;
            	OnTick();
            } catch {
            } finally {
                tickInProgress = false;
            }
        }

        internal static int ComparerLTR(Widget w1, Widget w2) {
            if (w1.Order == w2.Order)
                return w1.SubOrder.CompareTo(w2.SubOrder);
            else
                return w1.Order.CompareTo(w2.Order);
        }

        /// <summary>
        /// Right-to-left order only reverses Order; widgets with equal Order keep the same SubOrder
        /// order as left-to-right.
        /// </summary>
        internal static int ComparerRTL(Widget w1, Widget w2) {
            if (w1.Order == w2.Order)
                return w1.SubOrder.CompareTo(w2.SubOrder);
            else
                return -w1.Order.CompareTo(w2.Order);
        }
    }
}
