/*
 * Runs queued Handler delegates one at a time on a single background worker thread, so slow UI
 * actions stay off the form's thread. Enqueue adds an item under a lock on the queue and signals
 * itemQueued. DoWork dequeues one item, raises WorkStarted, runs the item, asks a deferred-layout
 * screen to lay itself out, and raises WorkFinished in a finally block. Exceptions from an item
 * become message boxes or the error screen instead of ending the loop. Start must be called once
 * after construction before anything runs. Abort drops pending items and swaps in a fresh worker
 * that shares the same queue and event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Dorvetec.Terminal.UI
{
    public class EventQueue
    {
        #region members

        /// <summary>
        /// FIFO shared by every enqueuing thread and the worker; each access locks on this object.
        /// </summary>
        private Queue<Handler> queue;
        /// <summary>
        /// Current worker thread; Abort replaces it with a new one.
        /// </summary>
        private Thread thread;

        #endregion

        #region events

        /// <summary>
        /// Raised on the worker thread just before each item runs.
        /// </summary>
        public event Handler WorkStarted;

        /// <summary>
        /// Raised from the finally block, so it follows each item whether the item returned or
        /// threw.
        /// </summary>
        public event Handler WorkFinished;

        #endregion

        #region Length

        /// <summary>
        /// Reads Count without taking the lock, so the value is only a snapshot.
        /// </summary>
        public int Length
        {
            get
            {
                return queue.Count;
            }
        }

        #endregion

        #region constructors

        public EventQueue()
        {
            this.queue = new Queue<Handler>();
            // Starts unsignalled, so the worker blocks until the first Enqueue.
            this.itemQueued = new AutoResetEvent(false);
            // Only creates the thread; nothing is processed until Start is called.
            InitializeThread();
        }

        #endregion

        #region InitializeThread

        private void InitializeThread()
        {
            thread = new Thread(new ThreadStart(DoWork));
            // A background thread does not keep the process alive once the foreground threads have
            // ended.
            thread.IsBackground = true;
        }

        #endregion

        #region Start

        /// <summary>
        /// Rozpoczyna przetwarzanie kolejki
        /// </summary>
        public void Start()
        {
            // A Thread can be started only once, which is why Abort builds a new thread before it
            // calls Start again.
            thread.Start();
        }

        #endregion

        #region Enqueue

        /// <summary>
        /// Dodaje zdarzenie do kolejki
        /// </summary>
        /// <param name="item">zdarzenie do dodania</param>
        public void Enqueue(Handler item)
        {
            lock (queue)
            {
                queue.Enqueue(item);
            }
            // Set runs after the lock is released. An AutoResetEvent keeps one pending signal, so
            // several Sets before the worker waits collapse into one; no item is lost because the
            // worker re-checks Count before it waits again.
            itemQueued.Set();
            Context.State = Context.State;
        }

        #endregion

        #region Abort

        /// <summary>
        /// Przerywa przetwarzanie kolejki, tworzy nowy wątek
        /// </summary>
        public void Abort()
        {
            lock (queue)
            {
                queue.Clear();
            }
            // The old reference is kept so that it can still be aborted after the field points at
            // the new thread.
            Thread oldThread = thread;

            InitializeThread();
            Start();
            // The abort is done from its own background thread, so Abort returns without waiting
            // for the old worker.
            new Aborter(oldThread);
        }

        private class Aborter
        {
            private Thread thread;

            public Aborter(Thread thread)
            {
                this.thread = thread;
                new Thread(new ThreadStart(DoAbort)) { IsBackground = true }.Start();
            }

            private void DoAbort()
            {
                try
                {
                    thread.Abort(true);
                }
                catch
                {
                    //wątek mógł się zakończyć naturalnie
                }

                thread = null;
            }
        }

        #endregion

        /// <summary>
        /// Example: three Enqueue calls made before the worker wakes leave one signal. The worker
        /// then dequeues all three on successive outer passes, because Count stays above zero and
        /// it never reaches WaitOne.
        /// </summary>
        private void DoWork()
        {
            while (true)
            {
                Handler item = null;
                bool found = false;
                while (!found)
                {
                    lock (queue)
                    {
                        found = queue.Count > 0;
                        if (found) item = queue.Dequeue();
                    }
                    // Waits outside the lock, so enqueuers can still take the lock and add items.
                    if (!found) itemQueued.WaitOne();
                }

                try
                {
                    if (WorkStarted != null) WorkStarted();

                    item();

                    // After each item, a screen implementing IDeferredLayout runs its
                    // DoPendingLayout on the form's thread.
                    if (Context.Form.CurrentScreen is IDeferredLayout)
                    {
                        InvokeHelper.InvokeCurrent(Context.Form.CurrentScreen.DoPendingLayout);
                    }
                }
                catch (ThreadAbortException)
                {
                    // Returning leaves the loop, which ends this worker thread.
                    return;
                }
                catch (FormatException)
                {
                    Context.MsgBoxWarn("Wprowadzona wartość nie jest poprawną liczbą.");
                }
                catch (OverflowException)
                {
                    Context.MsgBoxWarn("Wprowadzona wartość nie jest poprawną liczbą.");
                }
                catch (RPCException e)
                {
                    // The first character of the message picks the box: '!' shows an error, '@'
                    // shows info, and anything else, including a null or empty message, shows a
                    // warning.
                    if (!string.IsNullOrEmpty(e.Message) && e.Message[0] == '!')
                        Context.MsgBoxErr(e.Message);
                    else if (!string.IsNullOrEmpty(e.Message) && e.Message[0] == '@')
                        Context.MsgBoxInfo(e.Message);
                    else
                        Context.MsgBoxWarn(e.Message);
                }
                catch (ObjectDisposedException)
                {
                    //window was closed, thread is still running
                    //just discard the event
                }
                catch (Exception exc)
                {
                    Context.Log("--EQE--");
                    Context.Log(exc);
                    // The error screen is fetched on the form's thread, then given the exception
                    // before navigation.
                    ErrorScreen scr = InvokeHelper.Invoke(Context.Form, () => Context.GetScreen<ErrorScreen>());
                    scr.Exception = exc;
                    Context.GoTo<ErrorScreen>();
                }
                finally
                {
                    if (WorkFinished != null) WorkFinished();
                }
            }
        }

        /// <summary>
        /// Signalled by Enqueue and waited on by DoWork.
        /// </summary>
        public AutoResetEvent itemQueued;

    }
}
