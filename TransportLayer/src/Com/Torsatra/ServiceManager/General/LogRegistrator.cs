using Com.Torsatra.ServiceManager.Logging;

namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Sets up the program's logs at start.
    /// </summary>
    public static class LogRegistrator
    {
        public static void Register()
        {
            Logger.Instance.Register(AppConstants.LogName_Main);
            Logger.Instance.Register(AppConstants.LogName_RPC);
            Logger.Instance.Register(AppConstants.LogName_Performance);
        }
    }
}
