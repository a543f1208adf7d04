/*
 * Base error service that hooks the process-wide and UI-thread exception events during PreLoad and
 * routes what they catch to Handle, leaving the two Log methods to subclasses. Handle unwraps
 * UnhandledException. When a UI is available, it shows a tailored message box for recognised
 * exception kinds. Otherwise, it logs the exception and then shows a generic dialog with type,
 * message, stack trace and IL offsets. The event handlers fetch the current IErrorHandler from
 * Services rather than using this instance, and dispose it afterwards. Database connection errors
 * hold the user in a cancellable loop that retries the database every second.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Security.Permissions;
using Dorvetec.ServiceProvider;

namespace Dorvetec.ErrorHandler
{
	public abstract class CommonErrorHandler : ServiceBase, IErrorHandler
	{
		public abstract void Log(string msg);
		protected abstract void Log(Exception exc, bool send);

		/// <summary>
		/// A SecurityException from installing handlers is ignored so the service still loads
		/// without that permission; any failure while setting up tracing is swallowed too. With the
		/// trace setting on, one existing FileTraceListener is removed before a new one is added,
		/// and the break ends the foreach right after the collection changes.
		/// </summary>
		public override void PreLoad(IConfiguration config)
		{
			base.PreLoad(config);
			try
			{
				InstallHandlers();
			}
			catch (System.Security.SecurityException) { }

			try
			{
				IConfiguration configToUse = Services.Get<IConfiguration>();
				if (configToUse.GetBool("trace", false))
				{
					foreach (TraceListener listener in Trace.Listeners)
					{
						if (listener is FileTraceListener)
						{
							Trace.Listeners.Remove(listener);
							break;
						}
					}
					Trace.Listeners.Add(new FileTraceListener());
				}
			}
			catch { }
		}

		/// <summary>
		/// Demands ControlAppDomain, which is why PreLoad catches SecurityException.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
		private void InstallHandlers()
		{
			AppDomain.CurrentDomain.UnhandledException += (CurrentDomain_UnhandledException);
			Application.ThreadException += (Application_ThreadException);
		}

		public override void InitializeService(Transaction tr, IConfiguration configuration)
		{
			base.InitializeService(tr, configuration);
		}

		/// <summary>
		/// With a debugger attached it breaks; otherwise it calls MiniDump.Create, passing
		/// fulldump, when minidump (default true) or fulldump is set, keeping those defaults if
		/// configuration cannot be read. Dump failures are swallowed so the exception still reaches
		/// Handle, wrapped in UnhandledException; ExceptionObject that is not an Exception becomes
		/// a null inner exception.
		/// </summary>
		void CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs e)
		{
			try
			{
				if (Debugger.IsAttached)
				{
					Debugger.Break();
				}
				else
				{
					bool minidump = true, fulldump = false;
					try
					{
						IConfiguration cfg = Services.Get<IConfiguration>();
						minidump = cfg.GetBool("minidump", minidump);
						fulldump = cfg.GetBool("fulldump", fulldump);
					}
					catch (Exception) { }

					if (minidump || fulldump)
						MiniDump.Create(fulldump);
				}
			}
			catch { }

			using (IErrorHandler eh = Services.Get<IErrorHandler>())
			{
				eh.Handle(new UnhandledException(e.ExceptionObject as Exception), DorvetecEnv.UIAvailable);
			}
		}

		/// <summary>
		/// Exceptions from the UI thread are always handled as if a UI is available.
		/// </summary>
		void Application_ThreadException(Object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			using (IErrorHandler eh = Services.Get<IErrorHandler>())
			{
				eh.Handle(e.Exception, true);
			}
		}

		public void Handle(Exception exc, bool uiAvailable)
		{
			Handle(exc, uiAvailable, true);
		}

		public void Handle(Exception exc, bool uiAvailable, bool send)
		{
			// The wrapper is replaced by its inner exception, so classification and dialogs deal
			// with the real error.
			if (exc is UnhandledException)
			{
				exc = exc.InnerException;
			}
			if (uiAvailable)
			{
				// Recognised kinds below keep handled true and return after their own dialog,
				// skipping the generic log-and-show path at the end.
				bool handled = true;
				if (exc is System.Security.SecurityException)
				{
					MessageBox.Show(exc.Message, DorvetecLocale.Current.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if (exc is DBError)
				{
					DBError dbexc = (DBError)exc;
					if (dbexc.ShowDetails)
						MessageBox.Show(exc.Message + "\n\n" + exc.StackTrace, DorvetecLocale.Current.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					else
						MessageBox.Show(exc.Message, DorvetecLocale.Current.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);

					// A lost connection is not logged; a cancellable progress message instead
					// retries SELECT 1 in a fresh transaction every 1000 ms until it succeeds or
					// the user cancels. Other DBErrors are logged here, since returning early
					// skips the later Log.
					if (exc is DBConnectionError)
					{
						using (IProgressMessage pm = Services.Get<IGUI>().StartMessage("Łączenie z bazą danych..."))
						{
							pm.IsCancellable = true;
							while (pm.IsCancelled == false)
							{
								try
								{
									using (Transaction tr = Services.BeginTransaction())
									{
										tr.Get<IDB>().ExecuteQuery("SELECT 1");
									}
									break;
								}
								catch
								{
									System.Threading.Thread.Sleep(1000);
								}
							}
						}
					}
					else
						Log(exc, send);
				}
				else if (exc is Dorvetec.GUI.ApplicationWarning)
				{
					MessageBox.Show(exc.Message, DorvetecLocale.Current.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if (exc is System.Threading.ThreadAbortException)
				{
					MessageBox.Show(DorvetecLocale.Current.Error_Abort, DorvetecLocale.Current.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Cancels the pending abort so the thread keeps running after the warning.
					System.Threading.Thread.ResetAbort();
				}
				else if (exc is ApplicationException && !(exc is TargetInvocationException))
				{
					MessageBox.Show(exc.Message, DorvetecLocale.Current.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					handled = false;
				}

				if (handled)
					return;
			}

			Log(exc, send);

			// Walks to the innermost exception to show the root cause, stopping at one marked
			// IHideInnerException so what it wraps stays hidden.
			if (uiAvailable)
			{
				while (exc.InnerException != null)
				{
					if (exc is IHideInnerException)
						break;
					exc = exc.InnerException;
				}
				MessageBox.Show(DorvetecLocale.Current.Error_Message.F(exc.GetType(), exc.Message, exc.StackTrace, CaptureILOffsets(exc)), DorvetecLocale.Current.Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Builds comma-separated IL(native) offsets per frame in four-digit hex, for example
		/// "001A(0042),0003(000C)", or returns an empty string when the trace has no frames.
		/// </summary>
		protected string CaptureILOffsets(Exception exc)
		{
			string result = "";
			StackTrace st = new StackTrace(exc);
			StackFrame[] frames = st.GetFrames();
			if (frames == null)
				return "";
			foreach (StackFrame frame in frames)
			{
				if (result != "")
					result += ",";
				result += frame.GetILOffset().ToString("X4") + "(" + frame.GetNativeOffset().ToString("X4") + ")";
			}
			return result;
		}
	}
}
