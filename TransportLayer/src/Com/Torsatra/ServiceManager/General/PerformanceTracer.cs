using System.Diagnostics;
using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Writes timing marks to the performance log: milliseconds since the tracer started, the
    /// class, the method and a message.
    /// </summary>
    public class PerformanceTracer
    {
        private static readonly PerformanceTracer instance = new PerformanceTracer();
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();

        public static PerformanceTracer Instance
        {
            get { return instance; }
        }

        public void Trace(string className, string methodName, string message)
        {
            Logger.Instance.GetLog(AppConstants.LogName_Performance)
                .debug(stopwatch.ElapsedMilliseconds + " ms " + className + "." + methodName + ": " + message);
        }
    }
}
