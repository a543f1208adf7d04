/*
 * Runs a scripted presentation from a subclass's RunImpl on a background thread while a small
 * topmost form offers a stop button. Steps find controls with FindControl and block in Show until
 * the user clicks, enters or types into the control. Control work is marshalled to the UI thread
 * with Invoke, and an AbortException ends the run quietly.
 */
using System;
using System.Windows.Forms;
using Dorvetec.ServiceProvider;
using System.Threading;
using System.Drawing;
using Dorvetec.Core.Resources;

namespace Inwentaryzacja.UI.Tutorials
{
	abstract class Tutorial
	{
		const int MAX_WAIT = 60; // 60 secs

		public abstract string Tytul { get; }
		public abstract string Opis { get; }

		protected Thread thr;
		Form helper;

		static EventHandler cb;

		protected Tutorial() { }

		protected abstract void RunImpl();

		public override string ToString()
		{
			return Tytul;
		}

		/// <summary>
		/// The helper is placed using the main form's width and height minus its own autosized
		/// size, and focus then returns to the main form.
		/// </summary>
		void InstallHelper()
		{
			Form f = Services.Get<IGUI>().Form;
			helper = new Form();
			helper.ShowInTaskbar = false;
			helper.TopMost = true;
			helper.Size = new Size(0, 0);
			helper.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Button btnStop = new Button();
			btnStop.AutoSize = true;
			btnStop.Text = "Zatrzmaj prezentację";
			btnStop.Image = Icons.delete;
			btnStop.ImageAlign = ContentAlignment.MiddleLeft;
			btnStop.TextAlign = ContentAlignment.MiddleRight;
			btnStop.Click += new EventHandler((a, e) => Stop());
			helper.AutoSize = true;
			helper.StartPosition = FormStartPosition.Manual;
			helper.Controls.Add(btnStop);
			helper.Location = new Point(f.Width - helper.Width, f.Height - helper.Height);
			helper.Show();
			f.Focus();
		}

		/// <summary>
		/// Called from the worker thread, so hiding and disposing go through Invoke.
		/// </summary>
		void RemoveHelper()
		{
			if (helper != null && helper.Visible)
				helper.Invoke(new EventHandler((a, el) =>
				{
					helper.Hide();
					helper.Dispose();
					helper = null;
				}));
		}

		/// <summary>
		/// A running presentation is aborted first, so there is at most one worker.
		/// </summary>
		public void Start()
		{
			if (thr != null)
				thr.Abort();
			this.thr = new Thread(Run);
			this.thr.IsBackground = true;
			this.thr.Start();
			InstallHelper();
		}

		/// <summary>
		/// The finally block removes the stop form and clears thr however RunImpl ends.
		/// </summary>
		void Run()
		{
			try
			{
				RunImpl();
			}
			catch (AbortException) { }
			finally
			{
				RemoveHelper();
				this.thr = null;
			}
		}

		void ShowImpl(ToolTip tt, Control ctl, string text, int x, int y)
		{
			if (!ctl.IsHandleCreated)
				return;
			ctl.Invoke(new EventHandler((a, e) =>
			{
				tt.ToolTipTitle = Tytul;
				tt.ToolTipIcon = ToolTipIcon.Info;
				// A zero or negative coordinate falls back to four fifths of the control's size,
				// e.g. a 200 by 50 control shows the tip at 160, 40.
				if (x > 0 && y > 0)
					tt.Show(text, ctl, x, y);
				else
					tt.Show(text, ctl, (ctl.Width * 4) / 5, (ctl.Height * 4) / 5);
			}));
		}

		protected void Show(Control ctl, string text)
		{
			Show(ctl, text, -1, -1);
		}

		protected void Show(Control ctl, string text, int x, int y)
		{
			bool clicked = false;
			ToolTip tt = null;
			Semaphore sem = new Semaphore(0, 1);
			ctl.Invoke(new EventHandler((a, e) =>
			{
			}));
			tt = new ToolTip();
			// The clicked flag releases the semaphore at most once, since releasing past its
			// maximum of one would throw.
			EventHandler handler = new EventHandler((a, e) =>
			{
				if (clicked)
					return;
				clicked = true;
				sem.Release();
			});
			ctl.Click += handler;
			ctl.Enter += handler;
			ctl.KeyDown += new KeyEventHandler((a, e) =>
			{
				handler(null, EventArgs.Empty);
			});
			ShowImpl(tt, ctl, text, x, y);
			try
			{
				// Waits up to MAX_WAIT one-second intervals, re-showing the tooltip each time; a
				// hidden or formless control aborts.
				for (int i = 0; i < MAX_WAIT; i++)
				{
					if (sem.WaitOne(1000))
						break;
					ShowImpl(tt, ctl, text, x, y);
					if (!ctl.Visible || ctl.FindForm() == null)
						throw new AbortException();
				}
			}
			finally
			{
				if (ctl.IsHandleCreated)
					ctl.Invoke(new EventHandler((a, e) =>
					{
						tt.Hide(ctl);
					}));
			}

			tt = null;
			if (!clicked)
				throw new AbortException();
		}

		protected T FindControl<T>(Control ctl, string name) where T : Control
		{
			// A match of the wrong type still lets the depth-first search continue into its
			// children.
			if (ctl.Name == name || ctl.Text == name)
				if (ctl is T)
					return ctl as T;
			foreach (Control c in ctl.Controls)
			{
				Control result = FindControl<T>(c, name);
				if (result != null)
					return result as T;
			}
			return null;
		}

		protected T FindControl<T>(string name) where T : Control
		{
			return FindControl<T>(name, false);
		}

		protected T FindControl<T>(string name, bool once) where T : Control
		{
			T ctl = null;
			// Polls the active form each second, MAX_WAIT / 6 = 10 tries; with once set it returns
			// after one try, possibly null.
			for (int i = MAX_WAIT / 6; ctl == null && i > 0; i--)
			{
				Thread.Sleep(1000);
				Form frm = Form.ActiveForm;
				if (frm != null)
					frm.Invoke(new EventHandler((a, e) => 
						ctl = FindControl<T>(frm, name)));
				if (once)
					return ctl;
			}
			if (ctl == null)
				throw new AbortException();
			return ctl;
		}

		protected void Stop()
		{
			if (thr != null)
				thr.Abort();
		}
	}
}
