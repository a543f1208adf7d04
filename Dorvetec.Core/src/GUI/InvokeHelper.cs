using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Runs code on the thread that owns a control (directly when already on it); the control is passed to the code.
	/// </summary>
	public static class InvokeHelper
	{
		public static R Invoke<R>(Control c, Func<Control, R> f)
		{
			if (c.InvokeRequired)
				return (R)c.Invoke(f, c);
			return f(c);
		}

		public static void Invoke(Control c, Action<Control> a)
		{
			if (c.InvokeRequired)
				c.Invoke(a, c);
			else
				a(c);
		}

		/// <summary>
		/// Queues the call on the control's thread without waiting; before the control has a window
		/// (nothing to queue on yet) the call runs at once.
		/// </summary>
		public static void InvokeAsync(Control c, EmptyDelegate d)
		{
			if (c.IsHandleCreated)
				c.BeginInvoke(d);
			else
				d();
		}
	}
}
