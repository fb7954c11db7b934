namespace Com.Torsatra.ServiceManager.General
{
    /// <summary>
    /// Names shared across the program: log names, appSettings keys of the program's config file
    /// and defaults.
    /// </summary>
    public static class AppConstants
    {
        public const string LogName_Main = "Main";
        public const string LogName_RPC = "RPC";
        public const string LogName_Performance = "Performance";

        /// <summary>
        /// appSettings keys naming the folder and file of the tool that grants write access.
        /// </summary>
        public const string AU_set_app_ver_path = "AU_set_app_ver_path";
        public const string AccessChangeTool = "AccessChangeTool";

        public const string DEFAULT_FONT = "Tahoma";
    }
}
