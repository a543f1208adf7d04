using System;
using System.Windows.Forms;
using System.Threading;

using Dorvetec.ServiceProvider;

namespace Dorvetec.GUI {

    /// <summary>
    /// Shows a progress window on a thread of its own while the constructing thread, taken as the
    /// worker, keeps running. The stop button aborts that worker only when ThrowOnCancel is set.
    /// </summary>
    class ProgressHandle : IProgressBar, IProgressCounter, IProgressMessage, IProgress, IDisposable {

        Thread messagePump;
        Thread workerThread;

        // Thread-specific
        ProgressWindow window;
        /// <summary>
        /// semInit is released twice by the pump thread. The first release comes once the window
        /// object exists, and the second when its handle is created after Start.
        /// </summary>
        Semaphore semInit;
        /// <summary>
        /// Holds the pump thread back from ShowDialog until Start is called.
        /// </summary>
        Semaphore semRun;

        // Thread-safe
        bool cancelled = false;
        string message = "";

        int cnt = 0; // counter. Atomic operations on int
        // are in fact thread-safe since they do not require extra-memory

        Form parentForm;
        bool throwOnCancel = false;

        bool started = false;

        string newMessage = null; // atomic operations on reference types are again thread-safe

        int lastInvoke;

        public ProgressHandle(Form parentForm) {
            this.parentForm = parentForm;
            workerThread = Thread.CurrentThread;

            semInit = new Semaphore(0, 1);
            semRun  = new Semaphore(0, 1);

            // Start new thread for displaying message

            messagePump = new Thread(Pump);
            // The constructor blocks until Pump has built the window, so setters can use window
            // straight after construction.
            messagePump.Start();

            // Wait for window's initialization
            semInit.WaitOne();
        }

        public void Dispose() {
            Stop();
        }

        /// <summary>
        /// Disables the parent on its own thread, lets the pump show the dialog, then waits for the
        /// window handle, since Invoke on window needs a created handle.
        /// </summary>
        public void Start() {
            if (parentForm != null && parentForm.Visible) {
                // Thread-specific
                parentForm.Invoke(new InvokeDelegate(delegate() {
                    parentForm.Enabled = false;
                }));
            }

            semRun.Release();
            semInit.WaitOne();
            if (newMessage != null)
                InvokeHelper.InvokeAsync(window, new EmptyDelegate(DoUpdateMessage));
            // Throttling in LimitInvoke starts only from here, so every update made before Start
            // reaches the window.
            started = true;
        }

        /// <summary>
        /// Runs on the message thread. ShowDialog runs the window's message loop and returns when
        /// Stop closes the window.
        /// </summary>
        void Pump() {
            window = new ProgressWindow();

            window.btnStop.Enabled = false;
            window.btnStop.Click += new EventHandler(btnStop_Click);

            window.Load += new System.EventHandler(window_Load);
            window.HandleCreated += new EventHandler(window_HandleCreated);

            // Release to notify initializing thread that window
            // was created so that it can safely modify it
            semInit.Release();

            // Wait for initializer to send us start signal
            semRun.WaitOne();

            window.ShowDialog();
            window = null;
        }

        void window_HandleCreated(object sender, EventArgs e) {
            // Second release of semInit, awaited by Start.
            semInit.Release();
        }

        void window_Load(object sender, System.EventArgs e) {
            
        }

        /// <summary>
        /// Runs on the window thread. The flag is read by the worker through IsCancelled.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e) {
            cancelled = true;
            if (throwOnCancel) {
                workerThread.Abort();
            }
        }

        ////////////////////////////////////////////
        //   IProgressBar
        ////////////////////////////////////////////
    



        public bool ThrowOnCancel {
            get { return throwOnCancel; }
            set {
                throwOnCancel = value;
                // Throwing on cancel needs a usable stop button, so it is enabled too.
                if (value) IsCancellable = true;
            }
        }

        public bool IsCancellable {
            get { 
                return window.btnStop.Enabled; 
            }
            set { 
                if (window.InvokeRequired) {
                    window.Invoke(new InvokeDelegate(delegate() {
                        window.btnStop.Enabled = value;
                    }));
                } else {
                    window.btnStop.Enabled = value;
                }
            }
        }

        public bool IsCancelled {
            get { 
                return cancelled;
            }
            set { cancelled = value; }
        }

        public int MaxValue {
            get { return window.progressBar.Maximum; }
            set {
                if (window.InvokeRequired) {
                    window.Invoke(new InvokeDelegate(delegate() {
                        window.progressBar.Maximum = value;
                    }));
                } else {
                    window.progressBar.Maximum = value;
                }
            }
        }

        /// <summary>
        /// cnt is always stored, but the bar is redrawn at most every 50 ms after Start. A later
        /// redraw shows the newest cnt, so skipped values are never queued.
        /// </summary>
        public int Value {
            get { return cnt; }
            set {
                cnt = value;

                if (LimitInvoke()) return;

                if (window.progressBar.Style != ProgressBarStyle.Marquee) {
                    if (window.InvokeRequired) {
                        window.Invoke(new InvokeDelegate(delegate() {
                            // Ensure correct 'Value'. It's possible that some other thread
                            // has changed min-max limits, which can cause an exception
                            if (value < window.progressBar.Minimum) window.progressBar.Minimum = value;
                            if (value > window.progressBar.Maximum) window.progressBar.Maximum = value;

                            window.progressBar.Value = cnt;

                            CountInvoke();
                        }));
                    } else{
                        // Original thread (it executed end() for example)

                        // Ensure correct 'Value'. See above.
                        if (value < window.progressBar.Minimum) window.progressBar.Minimum = value;
                        if (value > window.progressBar.Maximum) window.progressBar.Maximum = value;
                        window.progressBar.Value = cnt;

                        CountInvoke();
                    }
                } else {
                    // Marguee
                    // We won't update 'marguee progressbar', only displaying
                    // the message, which'll contain the updated counter
                    UpdateMessage();
                }
            }
        }

        public ProgressBarStyle Style {
            get { return window.progressBar.Style; }
            set {
                InvokeHelper.Invoke<ProgressBarStyle>(window, delegate(Control ignored) {
                    return window.progressBar.Style = value;
                });
            }
        }

        /// <summary>
        /// Not throttled: every call queues one asynchronous Increment(1) on the window thread.
        /// </summary>
        public void Inc() {
            cnt++;

            if (window.progressBar.Style != ProgressBarStyle.Marquee) {
                InvokeHelper.InvokeAsync(window, new EmptyDelegate(DoInc));
            } else {
                // Marguee
                UpdateMessage();
            }
        }

        private void DoInc() {
            window.progressBar.Increment(1);
        }

        public string Message {
            get { return window.lblInfo.Text;  }
            set {
                message = value;
                UpdateMessage();
            }
        }

        /// <summary>
        /// True means skip this update. With the last redraw at tick 1000, a call at 1030 is
        /// skipped and one at 1050 goes through.
        /// </summary>
        bool LimitInvoke() {
            if (Environment.TickCount - lastInvoke < 50) 
                if (started) // Release all messages at start - very important
                    return true;
            return false;
        }

        void CountInvoke() {
            // Set only after the window thread has applied an update, so the 50 ms is counted from
            // the last real redraw.
            lastInvoke = Environment.TickCount;
        }

        /*  UpdateMessage()
         *  Updates message without synchronization (may skip messages, which is not a problem) 
         *
         *  If not skipped ensures proper numbering in "marguee" progressbar
         */
        void UpdateMessage() {
            if (LimitInvoke()) return;

            string msg = message;
            // Marquee shows the counter in the text. With "{0}" the text goes through F with cnt;
            // otherwise cnt is appended, so "Rows " with 12 gives "Rows 12". A negative cnt adds
            // nothing.
            if (window.progressBar.Style == ProgressBarStyle.Marquee && cnt >= 0 && msg != null) {
                if (msg.Contains("{0}"))
                    msg = msg.F(cnt);
                else msg += cnt.ToString();
            }

            // newMessage always holds the latest text. Only the caller that found it null queues
            // DoUpdateMessage, so at most one call is pending and it shows the newest text.
            string stored = Interlocked.Exchange(ref newMessage, msg);

            // If method hasn't updated 'newMessage' to be null i.e. there's an unprocessed message already,
            //  we don't need to queue action again
            // Before Start the window has no handle to invoke on; Start queues the stored text.
            if (stored == null && window.IsHandleCreated)
                InvokeHelper.InvokeAsync(window, new EmptyDelegate(DoUpdateMessage));
        }

        private void DoUpdateMessage() {
            // Taking and clearing lets the next UpdateMessage queue a call again.
            string msg = Interlocked.Exchange(ref newMessage, null);
            if (msg != null) window.lblInfo.Text = msg;

            CountInvoke();
        }

        /// <summary>
        /// Also run by Dispose. It re-enables the parent, closes the window on its thread, and
        /// returns only after the pump thread ends.
        /// </summary>
        public void Stop() {
            // The pump waits for Start before it can run and close the window.
            if (!started) Start();

            if (parentForm != null && parentForm.Visible) {
                // Thread-specific
                InvokeHelper.Invoke<bool>(parentForm,  delegate(Control form) {
                    return form.Enabled = true;
                });
            }

            ProgressWindow current = window;
            if (current != null) {
                InvokeHelper.Invoke(current, delegate(Control ignored) {
                    current.Close();
                });
            }

            // Wait for message window to close
            messagePump.Join();
        }


    }

}
