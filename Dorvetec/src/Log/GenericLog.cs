using Dorvetec.ServiceProvider;

namespace Dorvetec.Log
{
    /// <summary>
    /// Encapsulates the logging function in a concrete service object.
    /// </summary>
    public class GenericLog : ServiceBase, ILog
    {
        /// <summary>
        /// Creates a new log context that writes messages to the given file.
        /// </summary>
        /// <param name="file">The name of the file to write to.</param>
        /// <param name="daily">Whether or not a new file per day should be used.</param>
        /// <returns>The created log context.</returns>
        public ILogContext FileLog(string file, bool daily)
        {
            // The writer is not registered with Trace until Activate or ActivateGlobal is called
            // on it.
            return new FileWriter(file, daily);
        }

        /// <summary>
        /// Creates a new log context that writes messages to the standard output.
        /// </summary>
        /// <returns>The requested log.</returns>
        public ILogContext ConsoleLog()
        {
            // Like FileLog, this is not active until Activate or ActivateGlobal is called.
            return new ConsoleWriter();
        }
    }
}
