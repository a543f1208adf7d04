/*
 * Appends trace output to trace.txt in the writable data directory, keeping the previous run's
 * file as trace.txt-old. Messages containing '\n' are split, and each piece is written as its own
 * line with '\r' removed. The addTimeStamp flag lets a "[yyyy-MM-dd HH:mm:ss] " prefix appear only
 * at the start of a line, because Write clears it and WriteLine sets it. All file errors are
 * swallowed.
 */
using System;
using System.Diagnostics;
using System.IO;
using Dorvetec.ServiceProvider;

namespace Dorvetec.ErrorHandler
{
	internal class FileTraceListener : TraceListener
	{
		private const string LOG = "trace.txt";
		private readonly string log;
		private bool addTimeStamp = true;

		public FileTraceListener()
		{
			log = Path.Combine(DorvetecEnv.WritableDataDir, LOG);
			try
			{
				// This rotation keeps exactly one earlier log; if it fails, the listener is still
				// created and appends to the existing file.
				if (File.Exists(log + "-old")) File.Delete(log + "-old");
				if (File.Exists(log)) File.Move(log, log + "-old");
			}
			catch
			{
			}
		}

		public override void Write(string message, string category)
		{
			try
			{
				// A multi-line Write is emitted through WriteLine, so even its last piece ends the
				// line; for example "a\nb" in category c gives lines "c\ta" and "c\tb".
				if (message.Contains("\n"))
				{
					foreach (string line in message.Split('\n'))
						WriteLine(category + "\t" + line.Replace("\r", "").Replace("\n", ""));
					return;
				}
				 
				// This goes through Write(string), so the category-prefixed text continues the
				// current line without a newline.
				Write(category + "\t" + message);
			}
			catch
			{
			}
		}

		public override void Write(string message)
		{
			try
			{
				if (message.Contains("\n"))
				{
					foreach (string line in message.Split('\n'))
						WriteLine(line.Replace("\r", "").Replace("\n", ""));
					return;
				}

				// The timestamp is added only when the previous call ended a line.
				if (addTimeStamp) File.AppendAllText(log, "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] ");

				File.AppendAllText(log, message);
			}
			catch
			{
			}
			// The flag is cleared even if the write above failed.
			addTimeStamp = false;
		}

		public override void WriteLine(string message, string category)
		{
			try
			{
				// Unlike Write with a category, this always splits and prefixes each piece with
				// the category and a tab.
				foreach (string line in message.Split('\n'))
					WriteLine(category + "\t" + line.Replace("\r", "").Replace("\n", ""));
			}
			catch
			{
			}
		}

		public override void WriteLine(string message)
		{
			try
			{
				if (message.Contains("\n"))
				{
					foreach (string line in message.Split('\n'))
						WriteLine(line.Replace("\r", "").Replace("\n", ""));
					return;
				}
				if (addTimeStamp) File.AppendAllText(log, "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] ");

				File.AppendAllText(log, message + Environment.NewLine);
			}
			catch
			{
			}
			// The next write starts a new line and therefore gets a timestamp.
			addTimeStamp = true;
		}
	}
}
