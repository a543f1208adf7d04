/*
 * Shows a native Windows progress dialog on its own thread while the calling thread does the work.
 * Start records the calling thread as the worker, starts a polling thread and disables the parent
 * form. Every 200 ms the polling thread copies Value, MaxValue and Message into the dialog and
 * reads back the cancel state. Stop sets a shared flag that ends the polling loop and re-enables
 * the parent, and Dispose calls Stop.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI
{
	/// <summary>
	/// Use the native Win32 progress dialog.
	/// </summary>
	public class NativeProgressWindow : IProgressBar, IDisposable
	{
		Form parent;
		ProgressDialogClass pdc;
		public int MaxValue { get { return max; } set { max = value; } }
		public int Value { get { return value; } set { this.value = value; } }
		public string Message { get { return message; } set { message = value; } }
		public bool IsCancellable { get { return cancellable; } set { cancellable = value; } }
		public bool IsCancelled { get { return cancelled; } set { cancelled = value; } }
		public void Inc() { Value++; }
		int max, value;
		string message;
		bool cancelled, cancellable, throwOnCancel;
		Thread workerThread, progressThread;
		bool stopped;

		public NativeProgressWindow() {}

		public NativeProgressWindow (Form parent)
		{
			// The parent is kept only when this runs on the parent's UI thread, so Start and Stop
			// can set Enabled directly; otherwise no form is disabled.
			if (parent != null && !parent.InvokeRequired)
				this.parent = parent;
		}

		public bool ThrowOnCancel {
			get { return throwOnCancel; }
			set {
				if (throwOnCancel == value)
					return;
				// Turning ThrowOnCancel on also makes the dialog cancellable; turning it off
				// leaves IsCancellable unchanged.
				if ((throwOnCancel = value) == true)
					IsCancellable = true;
			}
		}

		void ProgressThread()
		{
			pdc = new ProgressDialogClass();
			pdc.SetTitle( Services.Get<IBrand>().PrimaryName );

			PROGDLG_FLAGS flags = PROGDLG_FLAGS.PROGDLG_MODAL;
			// A MaxValue of -1 means the total is unknown, so the dialog shows no bar and no time
			// estimate.
			if (MaxValue == -1) {
				flags |= PROGDLG_FLAGS.PROGDLG_NOPROGRESSBAR;
				flags |= PROGDLG_FLAGS.PROGDLG_NOTIME;
			} else {
				flags |= PROGDLG_FLAGS.PROGDLG_AUTOTIME;
			}

			pdc.StartProgressDialog(0, null, flags, IntPtr.Zero);
			try
			{
				while (!stopped)
				{
					Update();

					// A cancel ends the loop only when the dialog is cancellable; with
					// ThrowOnCancel it also aborts the thread that called Start.
					IsCancelled = pdc.HasUserCancelled() > 0;
					if (IsCancellable && IsCancelled)
					{
						if (ThrowOnCancel)
							workerThread.Abort();
						break;
					}

					Thread.Sleep(200);
				}
			}
			finally
			{
				// The dialog closes whether the loop ends through Stop, a cancel or an exception.
				pdc.StopProgressDialog();
			}
		}
		void Update() {
			if (pdc == null)
				return;
			pdc.SetProgress(Value, max);
			string txt = message;
			// When there is no maximum, the count goes into the text. A message containing "{0}"
			// is passed to Expanders.F with Value; any other message has Value appended, so
			// "Items: " becomes "Items: 7".
			if (max == -1 && Value >= 0) {
				if (txt != null && txt.Contains("{0}"))
					txt = Expanders.F(txt, Value);
				else txt += Value;
			}
			pdc.SetLine(1, txt, 0, IntPtr.Zero);
			if (IsCancellable)
				pdc.SetCancelMsg( DorvetecLocale.Current.Progress_Cancelled, IntPtr.Zero );
			else
				pdc.SetCancelMsg( DorvetecLocale.Current.Progress_Noncancellable, IntPtr.Zero );
		}
		public void Start()
		{
			// Start must run on the thread doing the work, because that is the thread a cancel may
			// abort.
			workerThread = Thread.CurrentThread;
			progressThread = new Thread(new ThreadStart(ProgressThread));
			progressThread.Start();

			if (parent != null)
				parent.Enabled = false;
		}

		public void Stop() {
			if (stopped)
				return;
			stopped = true;
			if (parent != null)
				parent.Enabled = true;
		}

		public void Dispose()
		{
			Stop();
		}
	}
}
