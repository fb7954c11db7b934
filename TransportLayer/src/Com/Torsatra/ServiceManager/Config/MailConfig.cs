namespace Com.Torsatra.ServiceManager.Config
{
    /// <summary>
    /// Where error reports are mailed, kept in the program's config file.
    /// </summary>
    public class MailConfig : BaseConfig
    {
        private static MailConfig instance;

        public static MailConfig Instance
        {
            get { return instance ?? (instance = new MailConfig()); }
        }

        public string To
        {
            get { return GetValue("MailTo", ""); }
            set { SetValue("MailTo", value); }
        }
    }
}
