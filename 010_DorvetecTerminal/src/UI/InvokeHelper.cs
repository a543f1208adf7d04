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
        /// Invokes a handler on a current screen UI thread
        /// </summary>
        /// <param name="handler">Handler to invoke</param>
        public static void InvokeCurrent(Handler handler)
        {
            Invoke(Context.Form, handler);
        }
    }
}
