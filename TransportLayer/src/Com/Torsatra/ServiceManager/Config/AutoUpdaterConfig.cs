namespace Com.Torsatra.ServiceManager.Config
{
    /// <summary>
    /// Settings of the program's updating, kept in the program's config file.
    /// </summary>
    public class AutoUpdaterConfig : BaseConfig
    {
        private static AutoUpdaterConfig instance;

        public static AutoUpdaterConfig Instance
        {
            get { return instance ?? (instance = new AutoUpdaterConfig()); }
        }
    }
}
