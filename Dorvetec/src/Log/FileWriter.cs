using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Dorvetec.Log
{
    /// <summary>
    /// Is a <see cref="Log.LogWriter">LogWriter</see> that write log messages to a file.
    /// </summary>
    class FileWriter : LogWriter
    {
        readonly string path;
        private readonly bool daily;

        /// <summary>
        /// Text waiting to go to the file. This queue is also the lock for the queue itself and for
        /// writerActive.
        /// </summary>
        Queue<string> pending;
        /// <summary>
        /// True while a Writer call is running on the thread pool. It stops a second writer from
        /// starting.
        /// </summary>
        bool writerActive;

        private string FileName
        {
            get
            {
                // Daily mode inserts today's date before the extension. For example, logs/app.txt
                // becomes logs/app-20240102.txt. The name is worked out on every write, so
                // messages go to the new file after midnight.
                if (daily)
                {
                    var dir = Path.GetDirectoryName(path);
                    // A bare file name is placed in DorvetecEnv.WritableDataDir.
                    if (dir == "")
                        dir = Dorvetec.ServiceProvider.DorvetecEnv.WritableDataDir;
                    var date = System.DateTime.Now.ToString("yyyyMMdd");
                    var name = Path.GetFileNameWithoutExtension(path);
                    var ext = Path.GetExtension(path);
                    return Path.Combine(dir, name + "-" + date + ext);
                }
                else
                {
                    return path;
                }
            }
        }
        /// <summary>
        /// Contructs the FileWriter.
        /// </summary>
        /// <param name="file">The file to write to</param>
        /// <param name="daily">Whether or not a new file should be started for each day</param>
        public FileWriter(string file, bool daily)
        {
            path = file;
            this.daily = daily;
            pending = new Queue<string>(250);

            // Verify the directory exists.
            string directory = Path.GetDirectoryName(FileName);
            // A bare file name has no directory part to create.
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
        }

        void Writer(object state)
        {
            lock (pending)
            {
                // The flag is checked and set inside the lock, so only one writer works at a time.
                if (writerActive)
                    return;
                writerActive = true;
            }

            try
            {
                // The short wait lets more messages pile up, so they are written in one open of
                // the file.
                Thread.Sleep(100);
                
                int ntries = 0;
                List<string> messages = null;
                // Gives up after 50 IOExceptions in a row, about five seconds of sleeps. A
                // successful write resets the count.
                while (ntries < 50)
                {
                    lock (pending)
                    {
                        if (messages == null && pending.Count > 0)
                            messages = new List<string>(pending.Count);

                        while (pending.Count > 0)
                        {
                            string message = pending.Dequeue();
                            messages.Add(message);
                        }

                        // An empty queue ends the writer while the lock is still held, so
                        // WriteImpl will then start a new one.
                        if (messages == null || messages.Count == 0)
                        {
                            writerActive = false;
                            break;
                        }
                    }

                    try
                    {
                        // The file is opened in append mode and closed for each batch, so other
                        // processes can use it between batches.
                        using (var writer = new StreamWriter(FileName, true))
                        {
                            foreach (string message in messages)
                                writer.Write(message);
                        }
                        ntries = 0;
                        messages.Clear();
                        // Waits after each write so messages from the next second are written
                        // together.
                        Thread.Sleep(1000);
                    }
                    catch (IOException)
                    {
                        // We can't write now. Keep the buffer and try again shortly.
                        
                        Thread.Sleep(100);
                        
                        ntries++;
                    }
                }
            }
            finally
            {
                // Also clears the flag if an exception other than IOException ends the loop.
                writerActive = false;
            }
        }

        /// <summary>
        /// Queue the messages for the worker thread to pick up and write to the file.
        /// </summary>
        override public void WriteImpl(string message)
        {
            lock (pending)
            {
                pending.Enqueue(message);

                if (!writerActive)
                {
                    // Starts a writer only when none is active. A writer that is running picks up
                    // the new message on its next pass.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(Writer));
                }
            }
        }

        /// <summary>
        /// Flushs the file. In theory, only once this is called, it's guaranteed that everything 
        /// is written.
        /// </summary>
        public override void Flush()
        {
            try
            {
                lock(pending)
                {
                    // Flush writes only what is still queued. A batch that the writer has already
                    // taken out of the queue is not covered.
                    if (pending.Count > 0)
                    {
                        using (StreamWriter writer = new StreamWriter(FileName, true))
                        {
                            while (pending.Count > 0)
                            {
                                string message = pending.Dequeue();
                                writer.Write(message);
                            }
                        }
                    }
                }

            }
            catch (IOException)
            {
                // Ignore any errors we encounter when attempting to write.
            }
            catch (UnauthorizedAccessException)
            {
                // Ignore any errors we encounter when attempting to write.
            }
        }
    }
}
