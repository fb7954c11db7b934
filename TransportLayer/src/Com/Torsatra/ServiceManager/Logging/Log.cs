using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Com.Torsatra.ServiceManager.Logging
{
    /// <summary>
    /// One named log: each entry is appended as a line to its file, with time, level and thread.
    /// </summary>
    public class Log
    {
        private readonly object sync = new object();

        public Log(string name, string filePath)
        {
            Name = name;
            FilePath = filePath;
        }

        public string Name { get; }
        public string FilePath { get; }

        public void debug(string message)
        {
            Write("DEBUG", message);
        }

        public void info(string message)
        {
            Write("INFO", message);
        }

        public void warn(string message)
        {
            Write("WARN", message);
        }

        public void error(string message)
        {
            Write("ERROR", message);
        }

        public void error(string message, Exception exception)
        {
            Write("ERROR", message + Environment.NewLine + exception);
        }

        private void Write(string level, string message)
        {
            var line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}{4}",
                DateTime.Now, level, Thread.CurrentThread.ManagedThreadId, message, Environment.NewLine);
            lock (sync)
            {
                try
                {
                    File.AppendAllText(FilePath, line);
                }
                catch (IOException)
                {
                    // A log that cannot be written must not break the call that logs.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
