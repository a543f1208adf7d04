/*
 * Thin wrapper over Stopwatch exposing elapsed time, start and stop.
 */
using System;
using System.Diagnostics;

namespace Dorvetec.ServiceProvider
{
	public class TraceStopwatch
	{
		private Stopwatch s;

		public long ElapsedMilliseconds { get { return s.ElapsedMilliseconds; } }
		public TimeSpan Elapsed { get { return s.Elapsed; } }

		public TraceStopwatch()
		{
			s = new Stopwatch();
		}

		/// <summary>
		/// Creates a stopwatch already running, so timing starts at this call.
		/// </summary>
		public static TraceStopwatch StartNew()
		{
			TraceStopwatch ts = new TraceStopwatch();
			ts.Start();
			return ts;
		}

		public void Start()
		{
			s.Start();
		}

		public void Stop()
		{
			s.Stop();
		}
	}
}
