/*
 * Wraps TraceSource with one-call helpers per severity, all using event id 0. Plain-message
 * overloads escape braces and pass an empty argument array so listener formatting leaves the text
 * unchanged, and exceptions are written as a locked run of error events.
 */
using System;
using System.Diagnostics;

namespace Dorvetec.ServiceProvider
{
    public class DorvetecTraceSource : TraceSource
    {
        /// <summary>
        /// Reads and writes the level of the source's switch, which decides which event types are
        /// emitted.
        /// </summary>
        public SourceLevels Level
        {
            get { return Switch.Level; }
            set { Switch.Level = value; }
        }

		public DorvetecTraceSource( string name) : base(name)
        {
        }

        /// <summary>
        /// Doubles each brace, so "a{b}" becomes "a{{b}}", and formatting with no arguments turns
        /// it back into "a{b}" instead of failing on "{b}".
        /// </summary>
        private string FixBraces(string input)
        {
            return input.Replace("{", "{{").Replace("}", "}}");
        }

        public new void TraceEvent(TraceEventType eventType, int id, string format, params object[] args)
        {
            base.TraceEvent(eventType, id, format, args);
		}

		/// <summary>
		/// One static lock shared by all sources, so the lines of one exception are not interleaved
		/// with those of another TraceError(Exception) call.
		/// </summary>
		public readonly static object SYNCROOT = new object();
		public readonly static string[] EMPTY = new string[0];

		public void TraceVerbose(string message)
		{
			TraceEvent(TraceEventType.Verbose, 0, FixBraces(message), EMPTY);
		}

		public void TraceVerbose(string format, params object[] args)
		{
			TraceEvent(TraceEventType.Verbose, 0, format, args);
		}

		public void TraceInformation(string message)
		{
			TraceEvent(TraceEventType.Information, 0, FixBraces(message), EMPTY);
		}

		public void TraceInformation(string format, params object[] args)
		{
			TraceEvent(TraceEventType.Information, 0, format, args);
		}

		public void TraceWarning(string message)
		{
			TraceEvent(TraceEventType.Warning, 0, FixBraces(message), EMPTY);
		}

		public void TraceWarning(string format, params object[] args)
		{
			TraceEvent(TraceEventType.Warning, 0, format, args);
		}

		public void TraceError(string message)
		{
			TraceEvent(TraceEventType.Error, 0, FixBraces(message), EMPTY);
		}

		public void TraceError(string format, params object[] args)
		{
			TraceEvent(TraceEventType.Error, 0, format, args);
		}

		public void TraceError(Exception exc)
		{
			lock (SYNCROOT)
			{
				string mess = exc.GetType().FullName;

				if (!string.IsNullOrEmpty(exc.Message))
					mess += ": " + exc.Message;
				TraceError(mess);

				// Inner exceptions recurse on the same thread, which re-enters the lock, and
				// appear between "--->" and "---" marker lines.
				if (exc.InnerException != null)
				{
					TraceError("--->");
					TraceError(exc.InnerException);
					TraceError("---");
				}

				string st = exc.StackTrace;
				if (st == null)
				{
					TraceError("<NO STACK TRACE>");
				}
				else
				{
					// CRLF becomes LF before splitting, giving one error event per stack line.
					string[] stt = st.Replace("\r\n", "\n").Split('\n');
					foreach (string stb in stt)
						TraceError(stb);
				}
			}
		}

		public void TraceCritical(string message)
		{
			TraceEvent(TraceEventType.Critical, 0, FixBraces(message), EMPTY);
		}

		public void TraceCritical(string format, params object[] args)
		{
			TraceEvent(TraceEventType.Critical, 0, format, args);
		}
	}
}
