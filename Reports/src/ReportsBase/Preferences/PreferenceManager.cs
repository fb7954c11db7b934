using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Com.Torsatra.ServiceManager.ReportsBase.Preferences
{
    /// <summary>
    /// The admin's preferences of the program's windows, by name, kept in Preferences.xml beside
    /// the program: read at first use, written back by SaveAllPrefs when the program ends.
    /// </summary>
    public class PreferenceManager
    {
        public const string FileName = "Preferences.xml";

        private static readonly Lazy<PreferenceManager> instance =
            new Lazy<PreferenceManager>(() => new PreferenceManager(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName)));

        private readonly string path;
        private readonly Dictionary<string, string> preferences;

        public PreferenceManager(string path)
        {
            this.path = path;
            preferences = File.Exists(path)
                ? XDocument.Load(path).Root.Elements("preference")
                    .ToDictionary(element => (string)element.Attribute("name"), element => element.Value)
                : new Dictionary<string, string>();
        }

        public static PreferenceManager Instance => instance.Value;

        /// <summary>
        /// The preference's value, or defaultValue when none is kept.
        /// </summary>
        public string GetPreference(string name, string defaultValue)
        {
            lock (preferences)
                return preferences.TryGetValue(name, out string value) ? value : defaultValue;
        }

        public void SetPreference(string name, string value)
        {
            lock (preferences)
                preferences[name] = value;
        }

        public void SaveAllPrefs()
        {
            XDocument document;
            lock (preferences)
                document = new XDocument(new XElement("preferences",
                    preferences.Select(pair => new XElement("preference", new XAttribute("name", pair.Key), pair.Value))));
            document.Save(path);
        }
    }
}
