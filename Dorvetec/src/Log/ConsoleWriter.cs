using System;

namespace Dorvetec.Log
{
    /// <summary>
    /// Is a <see cref="Log.LogWriter">LogWriter</see> that write log messages to standard out.
    /// </summary>
    class ConsoleWriter : LogWriter
    {
        /// <summary>
        /// Writes the message to standard out.
        /// </summary>
        /// <param name="message"></param>
        override public void WriteImpl(string message)
        {
            // Writes text as given. LogWriter supplies the line breaks and headers.
            Console.Write(message);
        }
    }
}
