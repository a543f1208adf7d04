using System.Windows.Forms;

namespace Dorvetec.Terminal.UI
{
    /// <summary>
    /// Runs a delegate on the thread that owns a control, or inline when the caller is already on
    /// that thread.
    /// </summary>
    public class InvokeHelper
    {
        public static T Invoke<T>(Control ctl, Handler<T> method)
        {
            ctl = Owner(ctl);
            if (ctl.InvokeRequired)
            {
                object ret = ctl.Invoke(method);
                // If the result is not a T, for example null, default(T) is returned.
                if (ret is T)
                    return (T)ret;
                else
                    return default(T);
            }
            else
            {
                return method();
            }
        }

        public static void Invoke(Control ctl, Handler method)
        {
            ctl = Owner(ctl);
            if (ctl.InvokeRequired)
            {
                ctl.Invoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// A control not yet shown has no window, and Mono then answers InvokeRequired with false on
        /// any thread: made visible from the event queue it would get its window on that thread, which
        /// never paints it. The form's thread creates it instead.
        /// </summary>
        static Control Owner(Control ctl)
        {
            return (!ctl.IsHandleCreated && Context.Form != null && ctl != Context.Form) ? Context.Form : ctl;
        }

        /// <summary>
        /// Invokes a handler on a current screen UI thread
        /// </summary>
        /// <param name="handler">Handler to invoke</param>
        public static void InvokeCurrent(Handler handler)
        {
            Invoke(Context.Form, handler);
        }
    }
}
