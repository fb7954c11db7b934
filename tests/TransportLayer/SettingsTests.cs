/*
 * Checks that ClientSettingsConfig and MailConfig read the config file shipped next to the test
 * binaries and write their keys back into that same file. The finally block restores both values
 * and saves, so later tests and runs see the shipped settings again.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.TransportLayer
{
    public class SettingsTests
    {
        /// <summary>
        /// Returns null when the key is absent; SingleOrDefault throws if the key appears more than
        /// once.
        /// </summary>
        private static string ReadSaved(string key)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BaseConfig.FileName);
            return XDocument.Load(file).Descendants("add")
                .Where(e => (string) e.Attribute("key") == key)
                .Select(e => (string) e.Attribute("value")).SingleOrDefault();
        }

        [Fact]
        public void SettingsAreReadFromTheShippedFileAndSavedBackTogether()
        {
            var settings = ClientSettingsConfig.Instance;
            Assert.StartsWith("http://127.0.0.1:", settings.ServerUrl);
            var font = settings.Font;
            var mailTo = MailConfig.Instance.To;
            try
            {
                settings.Font = "Test Font";
                settings.Save();
                MailConfig.Instance.To = "errors@test.example";
                MailConfig.Instance.Save();

                // Both keys are read from one file, so the two config objects save into the same
                // document.
                Assert.Equal("Test Font", ReadSaved("Font"));
                Assert.Equal("errors@test.example", ReadSaved("MailTo"));
            }
            finally
            {
                settings.Font = font;
                MailConfig.Instance.To = mailTo;
                settings.Save();
            }
        }
    }
}
