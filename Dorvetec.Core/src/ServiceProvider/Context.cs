using System;

namespace Dorvetec.ServiceProvider {
	/// <summary>
	/// An ambient value per thread and per T. Creating a context makes its value current;
	/// Dispose brings back the value that was current before.
	/// </summary>
	public class Context<T> : IDisposable {
		[ThreadStatic]
		private static T current;

		private readonly T previous;
		private bool disposed;

		/// <summary>
		/// default(T) while no context is active on this thread.
		/// </summary>
		public static T Current {
			get { return current; }
			protected set { current = value; }
		}

		protected Context() {
			previous = current;
		}

		public void Dispose() {
			if (disposed)
				return;
			disposed = true;
			current = previous;
		}
	}

	/// <summary>
	/// Inside this scope persistence applies the business permission check to what it reads.
	/// </summary>
	public class BusinessPermissionContext : Context<bool> {
		public BusinessPermissionContext() {
			Current = true;
		}
	}
}
