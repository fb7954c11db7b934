/*
 * Calls AppStartup's private InitApplicationDefaultFont through reflection and checks how it
 * applies ClientSettingsConfig's Font to AppearanceObject.DefaultFont, keeping the font size. When
 * the family is not installed, the method stores AppConstants.DEFAULT_FONT instead and writes it
 * to the settings file. Because that file is saved, the class runs in a collection with parallel
 * runs turned off, and it restores the shared setting and the default font afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using DevExpress.Utils;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.CMClient
{
    /// <summary>
    /// Runs alone: it saves the settings file that other tests read.
    /// </summary>
    [CollectionDefinition("Settings file", DisableParallelization = true)]
    public class SettingsFileCollection
    {
    }

    /// <summary>
    /// The start's font setting: the stored font family is the forms' default font when the
    /// machine has it; otherwise the default family takes its place, in the settings file too.
    /// </summary>
    [Collection("Settings file")]
    public class DefaultFontTests
    {
        /// <summary>
        /// The method is looked up once. Invoke(null, null) works because the method is static and
        /// takes no parameters.
        /// </summary>
        private static readonly MethodInfo InitApplicationDefaultFont =
            typeof(AppStartup).GetMethod("InitApplicationDefaultFont", BindingFlags.NonPublic | BindingFlags.Static);

        [Fact]
        public void Stored_font_is_kept_when_installed_and_replaced_by_the_default_when_not()
        {
            ClientSettingsConfig settings = ClientSettingsConfig.Instance;
            string stored = settings.Font;
            Font defaultFont = AppearanceObject.DefaultFont;
            try
            {
                // Any family with a regular style will do. It is upper-cased, so the assertions
                // also show that the stored text is kept exactly as written.
                string installed = FontFamily.Families.First(family => family.IsStyleAvailable(FontStyle.Regular)).Name.ToUpperInvariant();
                settings.Font = installed;
                InitApplicationDefaultFont.Invoke(null, null);
                Assert.Equal(installed, settings.Font);
                Assert.Equal(installed, AppearanceObject.DefaultFont.OriginalFontName);
                Assert.Equal(defaultFont.Size, AppearanceObject.DefaultFont.Size);

                settings.Font = "No Such Font";
                InitApplicationDefaultFont.Invoke(null, null);
                Assert.Equal(AppConstants.DEFAULT_FONT, settings.Font);
                Assert.Equal(AppConstants.DEFAULT_FONT, AppearanceObject.DefaultFont.OriginalFontName);
                Assert.Equal(AppConstants.DEFAULT_FONT, ReadSaved("Font"));
            }
            finally
            {
                // Saving the restored value undoes the file write done by the fallback step as
                // well as the change in memory.
                AppearanceObject.DefaultFont = defaultFont;
                settings.Font = stored;
                settings.Save();
            }
        }

        private static string ReadSaved(string key)
        {
            // Reads the value from the configuration file beside the program, from the "add"
            // elements with key and value attributes. SingleOrDefault gives null when the key is
            // missing and throws if the key appears twice.
            return XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, BaseConfig.FileName)).Descendants("add")
                .Where(element => (string)element.Attribute("key") == key)
                .Select(element => (string)element.Attribute("value")).SingleOrDefault();
        }
    }
}
