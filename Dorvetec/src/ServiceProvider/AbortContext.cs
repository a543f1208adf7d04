using System;

namespace Dorvetec.ServiceProvider
{
	/// <summary>
	/// A scope on the current thread whose database reads can be aborted from another thread
	/// (for example a cancel button): readers stop early and return no rows once Abort is called.
	/// <code>using (AbortContext ac = new AbortContext()) { ... }</code>
	/// </summary>
	public class AbortContext : IDisposable
	{
		[ThreadStatic]
		static AbortContext current;

		readonly AbortContext previous;
		volatile bool aborted;

		public AbortContext()
		{
			previous = current;
			current = this;
		}

		/// <summary>
		/// Whether an abort scope is active on this thread.
		/// </summary>
		public static bool Exists
		{
			get { return current != null; }
		}

		/// <summary>
		/// Whether the active scope of this thread was aborted.
		/// </summary>
		public static bool Aborted
		{
			get { return current != null && current.aborted; }
		}

		public void Abort()
		{
			aborted = true;
		}

		public void Dispose()
		{
			if (current == this)
				current = previous;
		}
	}
}
