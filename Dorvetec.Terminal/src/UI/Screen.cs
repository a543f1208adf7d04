/*
 * Base class for full-page screens. Subclasses build a control tree in layout, and the form drives
 * the lifecycle hooks and layout methods. OnConstructed gives buttons without a colour one from a
 * fixed palette. OnBack passes the previous screen's type to LoadScreen. Screens marked
 * IDeferredLayout only flag a layout in DoLayout and perform it later in DoPendingLayout.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorvetec.Terminal.UI
{
    public abstract class Screen
    {
        protected LControl layout;
        internal Screen previous;
        private Dictionary<int, LButton> shortcuts;
        /// <summary>
        /// This index into PASTELS is kept across walks, so a repeated walk continues the colour
        /// sequence instead of restarting it.
        /// </summary>
        private int btnidx = 0;

        public LControl Layout
        {
            get { return layout; }
        }

        internal Dictionary<int, LButton> Shortcuts
        {
            get { return shortcuts; }
        }

        private bool al;

        internal bool IsPendingLayout
        {
            get { return al; }
            set { al = value; }
        }

        public Screen()
        {
            this.shortcuts = new Dictionary<int,LButton>();
        }

        public virtual void OnConstructed()
        {
            WalkAndSetColors(layout);
        }

        public virtual void OnShown()
        {
        }

        private readonly static string[] PASTELS = new string[] { "#41AAE3" ,
            "#FCE51B", "#41B972", "#21C79F", "#E29C85", "#CD6C4C", "#898BC4",
            "#A3935F", "#C72139", "#855BA5", "#D4D0C8" };

        private void WalkAndSetColors(LControl ctl)
        {
            if (ctl is LButton)
            {
                if (!ctl.ColorDefined)
                {
                    // Buttons are coloured in depth-first order, wrapping back to the first colour
                    // after the eleventh.
                    if (btnidx >= PASTELS.Length) btnidx = 0;
                    ctl.Color = new LColor(PASTELS[btnidx]);
                    btnidx++;
                }
            }
            if (ctl is LPanel)
            {
                foreach (LControl sub in (ctl as LPanel).Controls)
                    WalkAndSetColors(sub);
            }
        }

        public virtual void OnHidden()
        {
        }

        public virtual void OnEnter()
        {
        }

        public virtual void OnBack()
        {
            // Only the previous screen's type is handed to LoadScreen, not the instance itself.
            if (previous != null) Context.Form.LoadScreen(previous.GetType());
        }

        public virtual void OnRPCError(RPCException exc)
        {
            // By default, RPC errors are rethrown to the caller.
            throw exc;
        }
        
        protected void GoTo<T>() where T : Screen
        {
            Context.Form.LoadScreen(typeof(T));
        }

        protected void BeepOK()
        {
            Context.BeepOK();
        }

        protected void BeepErr()
        {
            Context.BeepErr();
        }

        protected void BeepInfo()
        {
            Context.BeepInfo();
        }
        
        protected void Abort()
        {
            Context.Abort();
        }

        public void Refresh()
        {
            if (this.Layout == null)
                return;
            this.Layout.Control.Invalidate();
        }

        public void DoLayout()
        {
            if (this.Layout == null)
                return;
            if (this is IDeferredLayout)
            {
                // Deferred screens get no height set here; DoPendingLayout later lays them out
                // once and clears the flag.
                IsPendingLayout = true;
            }
            else
            {
                this.Layout.Height = Context.Form.AvailableHeight;
                this.Layout.DoLayout();
            }
        }

        internal void DoPendingLayout()
        {
            if (this.Layout == null)
                return;
            if (!IsPendingLayout)
                return;
            IsPendingLayout = false;
            this.Layout.DoLayout();
        }
    }
}
