/*
 * Writes plain messages and exception reports to the Windows Event Log under a configured source.
 * The source is registered on first use. An exception report can also be passed to the ICallHome
 * service. That copy carries a machine and user header, which the event log entry leaves out.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Text;
using Dorvetec.ServiceProvider;

namespace Dorvetec.ErrorHandler
{
	/// <summary>
	/// Log with service model, writing logs into Windows Event Log.
	/// </summary>
	public class EventLogErrorHandler : CommonErrorHandler
	{
		/// <summary>
		/// Event source name, read in InitializeService; defaults to "dorvetec" when the
		/// configuration has no "source" entry.
		/// </summary>
		private string source;

		public override void InitializeService(Transaction tr, IConfiguration configuration)
		{
			base.InitializeService(tr, configuration);
			// InitializeService must run before either Log method, since both write under this
			// source.
			source = configuration.GetString("source", "dorvetec");
			if (!EventLog.SourceExists(source))
			{
				EventLog.CreateEventSource(source, "Application");
			}
		}

		public override void Log(string msg)
		{
			EventLog.WriteEntry(source, msg, EventLogEntryType.Information);
		}

		protected override void Log(Exception exc, bool send)
		{
			var nb = new StringBuilder();
			nb.AppendLine("Data: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
			nb.AppendLine("Komputer: " + Environment.MachineName);
			nb.AppendLine("System: " + Environment.OSVersion);
			nb.AppendLine("Użytkownik: " + Environment.UserName);
			var b = new StringBuilder();
			// Walks the InnerException chain from the outermost exception inward, adding type,
			// message, stack trace and IL offsets for each level.
			while (exc != null)
			{
				b.AppendLine("Typ: " + exc.GetType());
				b.AppendLine("Błąd: " + exc.Message);
				b.AppendLine(exc.StackTrace);
				b.AppendLine(CaptureILOffsets(exc));
				exc = exc.InnerException;
			}
			nb.Append(b);
			// The event log entry gets only the exception chain in b; nb holds the header plus the
			// chain and is used only for call-home.
			EventLog.WriteEntry(source, b.ToString(), EventLogEntryType.Error);

			if (send)
			{
				// Any failure while sending is swallowed, so reporting an error never throws out
				// of the handler.
				try
				{
					Services.Get<ICallHome>().Send(nb.ToString());
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
