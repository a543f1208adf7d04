using Dorvetec.ServiceProvider;
using System.Diagnostics;
using System.Threading;

namespace Dorvetec.Log
{
    /// <summary>
    /// Base class for <see cref="Log.TraceListener">TraceListener</see> derivatives.
    /// </summary>
    abstract internal class LogWriter : TraceListener, ILogContext
    {
        /// <summary>
        /// Set by WithTimestamp; when true, each line starts with a bracketed local time.
        /// </summary>
        bool timestamp;
        /// <summary>
        /// True when the next text written starts a new line, so WriteHeader knows to write the
        /// timestamp. It starts out true so the first line gets a header.
        /// </summary>
        bool newline;
        
        /// <summary>
        /// When set, Write drops all text from threads other than this one. Activate sets it and
        /// Dispose clears it.
        /// </summary>
        Thread thread;

        /// <summary>
        /// Writes the raw text to the underlying output.
        /// </summary>
        /// <param name="message">The text to write.</param>
        public abstract void WriteImpl(string message);

        /// <summary>
        /// Constructs a new LogWriter.
        /// </summary>
        public LogWriter()
        {
            newline = true;
        }

        /// <summary>
        /// Access the <see cref="Log.TraceListener"/> that can and should be used to attach to
        /// other <see cref="Log.TraceSource">TraceSources</see>.
        /// </summary>
        public TraceListener Listener
        {
            get { return this; }
        }

        #region ILogContext Members

        /// <summary>
        /// Activates a local trace on the calling thread. Only messages
        /// generated on the calling thread are written.
        /// </summary>
        public ILogContext Activate()
        {
            // Activate records the calling thread before registering, so no message from another
            // thread is written between the two steps.
            thread = Thread.CurrentThread;
            return ActivateGlobal();
        }

        /// <summary>
        /// Activates the trace globally. All messages are written,
        /// regardless of what thread generated them.
        /// </summary>
        public ILogContext ActivateGlobal()
        {
            // Registers with the global Trace listeners. Calling it twice adds this listener
            // twice, and each message is then written twice.
            Trace.Listeners.Add(this);
            return this;
        }

        /// <summary>
        /// Disposes the context. Removes the trace from the master <see cref="Log.Trace">Trace</see>
        /// and cleans up after us.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            thread = null;
            // Dispose unregisters first, so the global Trace stops calling a listener that is
            // being torn down.
            Trace.Listeners.Remove(this);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the filter to only allow messages of the 
        /// given <see cref="Log.TraceEventType"/>.
        /// </summary>
        /// <param name="level">The type of messages to allow.</param>
        /// <returns>The <see cref="ILogContext">context</see>.</returns>
        public ILogContext ForLevel(TraceEventType level)
        {
            // Replaces any filter set before. TraceEvent checks it, but Write and WriteLine ignore
            // it.
            Filter = new TraceTypeFilter(level);
            return this;
        }

        /// <summary>
        /// Turns on timestamping of messages.
        /// </summary>
        /// <returns>The <see cref="ILogContext">context</see>.</returns>
        public ILogContext WithTimestamp()
        {
            timestamp = true;
            return this;
        }

        #endregion

        void WriteHeader()
        {
            // Text that continues a line already started gets no header, so a line built from
            // several Write calls gets only one timestamp.
            if (!newline)
                return;
            if (timestamp)
            {
                WriteImpl("[");
                // Local time with milliseconds, for example 2000-01-02 03:04:05.006.
                WriteImpl(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                
                WriteImpl("] ");
            }
        }
        /// <summary>
        /// Writes multiple lines, with the applicable headers.
        /// </summary>
        /// <param name="message">The message of the <see cref="Log.TraceEvent">event</see>.</param>
        public override void Write(string message)
        {
            // Thread check happens before any output, so text from other threads has no effect on
            // the newline state.
            if (thread != null && Thread.CurrentThread != thread)
                return;

            // Convert CRLF to LF
            message = message.Replace("\r\n", "\n");
            // A trailing LF is removed before splitting and written back after the loop, so the
            // split never yields an empty last line that would get its own header. For example,
            // "a\r\nb\n" becomes ["a","b"] followed by a final CRLF.
            bool appendNewline = message.EndsWith("\n");
            // Strip all trailing \n's
            message = message.TrimEnd('\n');
            // split string
            string[] m = message.Split('\n');

            for (int n = 0; n < m.Length; n++)
            {
                // Line breaks are written as CRLF between pieces, so every piece after the first
                // starts a fresh line and gets its own header.
                if (n > 0)
                    WriteImpl("\r\n");
                WriteHeader();
                WriteImpl(m[n]);
            }
            if (appendNewline)
            {
                WriteImpl("\r\n");
                // The next Write starts a fresh line and gets a header. Without a trailing LF, the
                // next Write continues the current line.
                newline = true;
            }
            else
            {
                newline = false;
            }
        }

        private string EventTypeName(TraceEventType eventType)
        {
            switch (eventType)
            {
                case (TraceEventType.Critical):
                    return "[CRT]";
                case (TraceEventType.Error):
                    return "[ERR]";
                case (TraceEventType.Information):
                    return "[INF]";
                case (TraceEventType.Resume):
                    return "[RES]";
                case (TraceEventType.Stop):
                    return "[STO]";
                case (TraceEventType.Start):
                    return "[STA]";
                case (TraceEventType.Suspend):
                    return "[SUS]";
                case (TraceEventType.Transfer):
                    return "[TRN]";
                case (TraceEventType.Verbose):
                    return "[VRB]";
                case (TraceEventType.Warning):
                    return "[WRN]";
            }
            // Types without a short tag are written by their enum name, with no brackets.
            return eventType.ToString();
        }

        /// <summary>
        /// Writes a single line, with the applicable headers.
        /// </summary>
        /// <param name="message">The message of the <see cref="Log.TraceEvent">event</see>.</param>
        public override void WriteLine(string message)
        {
            Write(message);
            // Goes through Write so the thread check applies. Write("\r\n") already sets newline
            // to true.
            Write("\r\n");
            newline = true;
        }

        /// <summary>
        /// Writes information about an event.
        /// </summary>
        /// <param name="eventCache">The <see cref="TraceEventCache"/> that contains environment information about the trace event.</param>
        /// <param name="source">
        /// A name used to identify the output, typically the name of the application that generated
        /// the trace event.
        /// </param>
        /// <param name="eventType">The event type of the trace data.</param>
        /// <param name="id">The numeric identifier for the event.</param>
        /// <param name="message">The message of the <see cref="Log.TraceEvent">event</see>.</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            if ((Filter == null) || Filter.ShouldTrace(eventCache, source, eventType, id, message, null, null, null))
            {
                // The tag, the id and the message are written by separate Write calls, so only the
                // tag gets the timestamp. The rest stays on the same line.
                Write(EventTypeName(eventType));
                Write("\t");

                // id == 0 reserved for non event message
                if (id != 0)
                {
                    Write("[");
                    Write(id.ToString());
                    Write("]\t");
                }
                WriteLine(message);
            }
        }

        /// <summary>
        /// Writes information about an event, using a message format.
        /// </summary>
        /// <param name="eventCache">The <see cref="TraceEventCache"/> that contains environment information about the trace event.</param>
        /// <param name="source">
        /// A name used to identify the output, typically the name of the application that generated
        /// the trace event.
        /// </param>
        /// <param name="eventType">The event type of the trace data.</param>
        /// <param name="id">The numeric identifier for the event.</param>
        /// <param name="format">The formatted message string.</param>
        /// <param name="args">An array of format argument objects.</param>
        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
        {
            if ((Filter == null) || Filter.ShouldTrace(eventCache, source, eventType, id, format, args, null, null))
            {
                Write(EventTypeName(eventType));
                Write("\t");

                // id == 0 reserved for non event message
                if (id != 0)
                {
                    Write("[");
                    Write(id.ToString());
                    Write("]\t");
                }
                // With null args, the format text is written as it is, so braces in it are not
                // parsed.
                if (args == null)
                    WriteLine(format);
                else
                    WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args));
            }
        }
    }
}
