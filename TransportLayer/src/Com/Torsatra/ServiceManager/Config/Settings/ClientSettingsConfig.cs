using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Config.Settings
{
    /// <summary>
    /// The client's own settings, kept in the program's config file.
    /// </summary>
    public class ClientSettingsConfig : BaseConfig
    {
        private static ClientSettingsConfig instance;

        public static ClientSettingsConfig Instance
        {
            get { return instance ?? (instance = new ClientSettingsConfig()); }
        }

        /// <summary>
        /// Address of the platform's server, scheme, host and port, e.g. http://127.0.0.1:8080/.
        /// </summary>
        public string ServerUrl
        {
            get { return GetValue("ServerUrl", ""); }
            set { SetValue("ServerUrl", value); }
        }

        /// <summary>
        /// Family name of the font that the forms use.
        /// </summary>
        public string Font
        {
            get { return GetValue("Font", AppConstants.DEFAULT_FONT); }
            set { SetValue("Font", value); }
        }

        /// <summary>
        /// Turns on the checks meant for testing, such as checking the arguments of each server call.
        /// </summary>
        public bool IsTestMode
        {
            get { return GetBool("IsTestMode", false); }
            set { SetValue("IsTestMode", value); }
        }

        /// <summary>
        /// Shows amounts with every decimal the server sends rather than the currency's own count.
        /// </summary>
        public bool IsShowAllDecimals
        {
            get { return GetBool("IsShowAllDecimals", false); }
            set { SetValue("IsShowAllDecimals", value); }
        }

        /// <summary>
        /// Upper bound of the record count that a report's filter may ask for.
        /// </summary>
        public int MaxRecordCount
        {
            get { return GetInt("MaxRecordCount", 10000); }
            set { SetValue("MaxRecordCount", value); }
        }
    }
}
