using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Logging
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
