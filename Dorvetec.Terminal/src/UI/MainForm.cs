/*
 * Hosts the terminal's screens in a content panel and arranges widget controls in a bar along the
 * bottom edge. RebuildLayout shrinks the content panel to leave room for the tallest widget
 * column. It then places negative-Order widgets from the left and positive-Order widgets from the
 * right, and stretches Order 0 widgets across the gap between them. Screens are created once per
 * type by GetScreen and cached. LoadScreen swaps them on the form through InvokeHelper and queues
 * OnHidden and OnShown on Context.Queue. Queue work events switch Context.State between Busy and
 * Idle.
 */
namespace Dorvetec.Terminal.UI
{
    using Dorvetec.Terminal.BuiltIn;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class MainForm : Form
    {
        internal static readonly Color BACKGROUND = System.Drawing.Color.FromArgb(192, 192, 192);

        private Panel pnlContent;
        private Label lblInfo;

        /// <summary>
        /// The screen shown in pnlContent, which stays null until the first LoadScreen.
        /// </summary>
        private Screen current;

        private List<Widget> widgets;

        internal Screen CurrentScreen
        {
            get { return this.current; }
        }

        /// <summary>
        /// The height left for screens after RebuildLayout reserves space for the widget bar.
        /// </summary>
        public int AvailableHeight
        {
            get
            {
                return this.pnlContent.Height;
            }
        }

        public MainForm()
        {
            this.Width = 240;
            this.Height = 320;

            this.pnlContent = new Panel();
            this.lblInfo = new Label();

            widgets = new List<Widget>();
            widgets.Add(new BackWidget());
            widgets.Add(new MenuWidget());
            widgets.Add(new BatteryWidget());
            widgets.Add(new SignalWidget());
            widgets.Add(new InfoBarWidget());
            widgets.Add(new StatusBarWidget());
            RebuildLayout();

            this.BackColor = BACKGROUND;
            this.pnlContent.BackColor = this.BackColor;

            Context.Queue.WorkStarted += new Handler(Queue_WorkStarted);
            Context.Queue.WorkFinished += new Handler(Queue_WorkFinished);
        }

        internal void AddWidget(Widget widget)
        {
            widgets.Add(widget);
            // Widget list changes take effect only through a full RebuildLayout, which runs on the
            // form through InvokeHelper.
            InvokeHelper.Invoke(this, new Handler(this.RebuildLayout));
        }

        internal void RemoveWidget(Widget widget)
        {
            widgets.Remove(widget);
            InvokeHelper.Invoke(this, new Handler(this.RebuildLayout));
        }

        internal void RemoveWidgets()
        {
            widgets.Clear();
            InvokeHelper.Invoke(this, new Handler(this.RebuildLayout));
        }

        internal Widget[] Widgets()
        {
            return widgets.ToArray();
        }

        private void RebuildLayout()
        {
            if (this.Width > 240)
            {
                foreach (var w in this.widgets)
                {
                    // Scale follows whole multiples of 240 because of integer division, clamped to
                    // the range 1 to 3. Width 480 gives 2 * 0.7 = 1.4, while width 300 gives 0.7,
                    // which is raised to 1.
                    w.Scale = Math.Min(Math.Max(1, (this.Width / 240) * .7f), 3);
                }
            }

            // Sorting makes widgets with the same Order adjacent, and the loops below treat each
            // run of equal Order as one column.
            this.widgets.Sort(Widget.ComparerLTR);

            this.Controls.Clear();

            // max is the tallest column, since heights within one Order run add up. For example,
            // two Order -1 widgets of 20 and 16 make a column of 36.
            var max = 0;
            var order = int.MinValue;
            var current = 0;

            foreach (var w in this.widgets)
            {
                w.Init();

                if (order != w.Order)
                {
                    current = 0;
                    order = w.Order;
                }

                current += w.Height;
                if (max < current) max = current;
            }

            var width = this.ClientSize.Width;
            var height = this.ClientSize.Height;

            this.Controls.Add(this.pnlContent);
            this.pnlContent.Location = new Point(0, 0);
            this.pnlContent.Width = width;
            // The content panel takes the client height minus that tallest column, leaving the
            // bottom strip for widgets.
            this.pnlContent.Height = height - max;
            this.pnlContent.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            var xl = 0;
            var xr = width;

            order = int.MinValue;
            var maxwidth = 0;
            var offset = 0;

            foreach (var w in this.widgets)
            {
                // Relies on ascending LTR order: the first Order that is zero or more ends the
                // left-side pass.
                if (w.Order >= 0) break;

                if (w.Order != order)
                {
                    order = w.Order;
                    // A new Order starts a new column just right of the widest widget in the
                    // previous one. Within a column, offset stacks widgets upward from the bottom.
                    xl += maxwidth;
                    maxwidth = 0;
                    offset = 0;
                }

                var c = w.Control;

                this.Controls.Add(c);
                c.Location = new Point(xl, height - w.Height - offset);
                c.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);

                if (w.Width > maxwidth) maxwidth = w.Width;
                offset += w.Height;
            }

            xl += maxwidth;

            // Re-sorted so that positive Orders come first. The pass stops at the first Order of
            // zero or less.
            this.widgets.Sort(Widget.ComparerRTL);

            order = int.MinValue;
            offset = 0;
            maxwidth = 0;

            foreach (var w in this.widgets)
            {
                if (w.Order <= 0) break;

                if (w.Order != order)
                {
                    order = w.Order;
                    xr -= maxwidth;
                    maxwidth = 0;
                    offset = 0;
                }

                var c = w.Control;

                this.Controls.Add(c);
                // Positioned at xr minus the widget's width, so columns fill leftward from the
                // right edge.
                c.Location = new Point(xr - w.Width, height - w.Height - offset);
                c.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);

                if (w.Width > maxwidth) maxwidth = w.Width;
                offset += w.Height;
            }

            xr -= maxwidth;

            // Restores LTR order, which Widgets() and the next rebuild then see.
            this.widgets.Sort(Widget.ComparerLTR);

            var txtWidth = xr - xl;
            // If the left and right columns overlap, the middle width is forced to 1 instead of
            // going negative.
            if (txtWidth < 0) txtWidth = 1;
            var txtY = height;

            foreach (var w in this.widgets)
            {
                // Order 0 widgets fill the gap between the side columns at its full width, stacked
                // upward from the bottom.
                if (w.Order != 0) continue;

                var c = w.Control;

                this.Controls.Add(c);
                c.Location = new Point(xl, txtY - w.Height);
                c.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                c.Width = txtWidth;

                txtY -= w.Height;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The queue is started only once the form has loaded.
            Context.Queue.Start();
        }

        private void Queue_WorkStarted()
        {
            Context.State = State.Busy;
        }

        private void Queue_WorkFinished()
        {
            Context.State = State.Idle;
        }

        internal void LoadScreen(Type type)
        {
            // Screen swaps touch controls, so the work is run on the form through InvokeHelper.
            InvokeHelper.Invoke(this, new Handler(() => this.DoLoadScreen(type)));
        }

        public T GetScreen<T>()
            where T : Screen
        {
            return this.GetScreen(typeof(T)) as T;
        }

        /// <summary>
        /// Cache of one screen per type, which PurgeScreens replaces with an empty dictionary.
        /// </summary>
        private Dictionary<Type, Screen> screens = new Dictionary<Type, Screen>();

        private Screen GetScreen(Type type)
        {
            if (!this.screens.ContainsKey(type))
            {
                // instantiate the screen ONCE. This avoids issues in the [OnConstructor] method which
                // can update internal variables and cause havoc if the screen is instantiated more thatn
                // once (such as when going back to a previous screen)
                var s = null as Screen;

                try
                {
                    s = Activator.CreateInstance(type) as Screen;
                }
                catch (System.Reflection.TargetInvocationException ex)
                {
                    Context.Log(ex.InnerException);
                    throw;
                }

                // OnConstructed runs exactly once per cached instance, right after creation and
                // before caching.
                s.OnConstructed();

                this.screens[type] = s;
            }

            return this.screens[type];
        }

        private void DoLoadScreen(Type type)
        {
            var previous = null as Screen;

            if (this.current != null)
            {
                this.pnlContent.Controls.Clear();

                previous = this.current;

                // OnHidden is queued rather than called, so it runs from Context.Queue after the
                // swap.
                Context.Queue.Enqueue(this.current.OnHidden);

                this.current = null;
            }

            this.current = this.GetScreen(type);

            // Back link: the previous screen is recorded unless it is a LoadingScreen or was
            // itself reached from the screen now shown. That way, going back from B to A does not
            // make B the back target of A.
            if ((previous != null) && (previous.previous != this.current) && (!(previous is LoadingScreen)))
                this.current.previous = previous;

            var c = this.current.Layout.Control;

            // The screen's control takes the content panel's size before DoLayout runs, so its
            // layout works with the real area.
            c.Width = this.pnlContent.Width;
            c.Height = this.pnlContent.Height;
            c.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            this.pnlContent.Controls.Add(c);

            this.current.Layout.Root = this.current;
            this.current.Layout.DoLayout();
            this.current.Layout.Focus();

            Context.Queue.Enqueue(this.current.OnShown);
        }

        internal void PurgeScreens()
        {
            // Later GetScreen calls build fresh instances and rerun OnConstructed. The current
            // screen stays shown but loses its back link.
            this.screens = new Dictionary<Type, Screen>();
            current.previous = null;
        }
    }

    /// <summary>
    /// Parameterless callback used with InvokeHelper and Context.Queue. Handler&lt;T&gt; returns
    /// the value an invoked getter or assignment produces.
    /// </summary>
    public delegate void Handler();

    public delegate T Handler<T>();
}
