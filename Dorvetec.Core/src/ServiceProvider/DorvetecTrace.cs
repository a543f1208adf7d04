/*
 * Keeps a registry of named TraceSource objects, one static field per subsystem, and a list of
 * listeners, so that every listener added reaches every source whatever the order of the calls.
 * Each source's level comes from a configuration key read through the registered IConfiguration,
 * with a per-source fallback. The type can therefore only initialise once a configuration service
 * is available.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

namespace Dorvetec.ServiceProvider
{
    public class DorvetecTrace
    {
        static List<TraceSource> sources;
        static List<TraceListener> listeners;

        public static DorvetecTraceSource App;
        public static DorvetecTraceSource DB;
        public static DorvetecTraceSource Persistence;
        public static DorvetecTraceSource UI;
        public static DorvetecTraceSource Print;
        public static DorvetecTraceSource RPC;
        public static DorvetecTraceSource Web;
        public static DorvetecTraceSource Multithread;
        public static DorvetecTraceSource Profiler;

        /// <summary>
        /// Write-only switch for the built-in sources other than App, which keeps its configured
        /// level; sources added later through CreateSource are not touched.
        /// </summary>
        public static SourceLevels Level
        {
            set { DB.Switch.Level = value;  Persistence.Switch.Level = value;
            UI.Switch.Level = value; Print.Switch.Level = value; RPC.Switch.Level = value;
            Web.Switch.Level = value; Multithread.Switch.Level = value; Profiler.Switch.Level = value; }
        }

        /// <summary>
        /// The lists are created first because CreateSource adds each new source to them;
        /// Get&lt;IConfiguration&gt; throws NotImplementedException when none is registered, which
        /// surfaces as a type initialization failure.
        /// </summary>
        static DorvetecTrace()
        {
            sources = new List<TraceSource>();
            listeners = new List<TraceListener>();
            App = CreateSource("Dorvetec.App", "log", "warning");
            DB = CreateSource("Dorvetec.DB", "log-db", "error");
            Persistence = CreateSource("Dorvetec.Persistence", "log-persistence");
            UI = CreateSource("Dorvetec.UI", "log-ui", "warning");
            Print = CreateSource("Dorvetec.Print", "log-print");
            RPC = CreateSource("Dorvetec.RPC", "log-rpc");
            Web = CreateSource("Dorvetec.Web", "log-web");
            Multithread = CreateSource("Dorvetec.Multithread", "log-multithread");
            Profiler = CreateSource("Dorvetec.Profiler", "log-profiler");
        }

        public static DorvetecTraceSource CreateSource(string name, string configswitch)
        {
            return CreateSource(name, configswitch, "off");
        }

        /// <summary>
        /// The configured text is lower-cased, so matching ignores case: "Error" gives Error, "on"
        /// or "true" give Information, and any unknown word such as "debug" gives Off.
        /// </summary>
        public static DorvetecTraceSource CreateSource(string name, string configswitch, string defaultLevel)
        {
            var trace = CreateSource(name);
            string val = Services.Get<IConfiguration>().GetString(configswitch, defaultLevel).ToLower();
            if (val == "critical") trace.Switch.Level = SourceLevels.Critical;
            else if (val == "error") trace.Switch.Level = SourceLevels.Error;
            else if (val == "warning") trace.Switch.Level = SourceLevels.Warning;
            else if (val == "on" || val == "true" || val == "information") trace.Switch.Level = SourceLevels.Information;
            else if (val == "all" || val == "verbose") trace.Switch.Level = SourceLevels.Verbose;
            else trace.Switch.Level = SourceLevels.Off;
            return trace;
        }

        public static DorvetecTraceSource CreateSource(string name)
        {
            DorvetecTraceSource trace = new DorvetecTraceSource(name);
            AddSource(trace);
            return trace;
        }

        /// <summary>
        /// A source added after listeners were registered receives all of them at once.
        /// </summary>
        public static void AddSource(TraceSource source)
        {
            sources.Add(source);
            foreach (TraceListener li in listeners)
                source.Listeners.Add(li);
        }

        /// <summary>
        /// Attached to existing sources and remembered for later ones, so a listener may be added
        /// before or after the sources it should hear.
        /// </summary>
        public static void AddListener(TraceListener listener)
        {
            foreach (TraceSource source in sources)
                source.Listeners.Add(listener);
            listeners.Add(listener);
        }

        public static void Flush()
        {
            foreach (TraceSource source in sources)
                source.Flush();
        }
    }
}
