using System.Diagnostics;

namespace Dorvetec.Log
{
    /// <summary>
    /// Is a filter that only allows messages of a given
    /// <see cref="TraceEventType"/>.
    /// </summary>
    class TraceTypeFilter : TraceFilter
    {
        TraceEventType required;

        /// <summary>
        /// Constructs a new filter.
        /// </summary>
        /// <param name="type">The type of the messages that should be allowed through this filter.</param>
        public TraceTypeFilter(TraceEventType type)
        {
            required = type;
        }
        /// <summary>
        /// When overridden in a derived class, determines whether the trace listener should produce a trace.
        /// </summary>
        /// <param name="cache">The <see cref="TraceEventCache"/> that contains environment information about the trace event.</param>
        /// <param name="source">
        /// A name used to identify the output, typically the name of the application that generated
        /// the trace event.
        /// </param>
        /// <param name="eventType">The event type of the trace data.</param>
        /// <param name="id">The numeric identifier for the event.</param>
        /// <param name="formatOrMessage">The formatted message string.</param>
        /// <param name="args">An array of format argument objects.</param>
        /// <param name="data1">The trace data.</param>
        /// <param name="data">An array of objects to emit as data.</param>
        /// <returns></returns>
        public override bool ShouldTrace(TraceEventCache cache, string source, TraceEventType eventType, int id, string formatOrMessage, object[] args, object data1, object[] data)
        {
            // Lets a message through only when its type is at or below the required value. With
            // Critical=1, Error=2 and Warning=4, ForLevel(Warning) passes Critical, Error and
            // Warning itself.
            return eventType <= required;
        }
    }
}
