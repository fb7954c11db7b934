using System;
using System.Collections.Generic;
using System.IO;

namespace Com.Torsatra.ServiceManager.Logging
{
    /// <summary>
    /// Holds the program's logs by name; each writes to &lt;name&gt;.log in the Logs folder beside
    /// the program.
    /// </summary>
    public class Logger
    {
        private static readonly Logger instance = new Logger();
        private readonly Dictionary<string, Log> logs = new Dictionary<string, Log>();

        private Logger()
        {
            LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
        }

        public static Logger Instance
        {
            get { return instance; }
        }

        public string LogFolder { get; }

        /// <summary>
        /// Adds the named log if it is not there yet, creating the log folder when needed.
        /// </summary>
        public Log Register(string name)
        {
            lock (logs)
            {
                Log log;
                if (!logs.TryGetValue(name, out log))
                {
                    Directory.CreateDirectory(LogFolder);
                    log = new Log(name, Path.Combine(LogFolder, name + ".log"));
                    logs.Add(name, log);
                }
                return log;
            }
        }

        /// <summary>
        /// The named log; a name not registered yet is registered on first use.
        /// </summary>
        public Log GetLog(string name)
        {
            return Register(name);
        }
    }
}
