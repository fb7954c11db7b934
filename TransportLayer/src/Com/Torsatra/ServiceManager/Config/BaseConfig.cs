using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace Com.Torsatra.ServiceManager.Config
{
    /// <summary>
    /// Base of the program's settings: values are read from and saved to the appSettings section
    /// of the program's settings file, Settings.config beside the program; a missing key reads as
    /// its default.
    /// </summary>
    public abstract class BaseConfig
    {
        public const string FileName = "Settings.config";

        /// <summary>
        /// One copy of the file for all the settings classes, so that a save by one of them keeps
        /// what the others changed.
        /// </summary>
        private static readonly Lazy<System.Configuration.Configuration> configuration =
            new Lazy<System.Configuration.Configuration>(() => ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap
                {
                    ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName)
                },
                ConfigurationUserLevel.None));

        public void Save()
        {
            lock (configuration)
                configuration.Value.Save(ConfigurationSaveMode.Modified);
        }

        protected string GetValue(string key, string defaultValue)
        {
            var element = configuration.Value.AppSettings.Settings[key];
            return element == null ? defaultValue : element.Value;
        }

        protected void SetValue(string key, string value)
        {
            var settings = configuration.Value.AppSettings.Settings;
            if (settings[key] == null)
                settings.Add(key, value);
            else
                settings[key].Value = value;
        }

        protected bool GetBool(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetValue(key, null), out value) ? value : defaultValue;
        }

        protected int GetInt(string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetValue(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)
                ? value
                : defaultValue;
        }

        protected void SetValue(string key, bool value)
        {
            SetValue(key, value ? "true" : "false");
        }

        protected void SetValue(string key, int value)
        {
            SetValue(key, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
