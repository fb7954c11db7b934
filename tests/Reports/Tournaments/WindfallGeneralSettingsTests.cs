/*
 * Drives the general part of the windfall setting editor entirely through reflection, building the
 * bean, the general view model and a setting from the reports assembly. Init on the bean creates
 * one localized-text row per known language, and SetSettings fills those rows from the setting's
 * captions and descriptions, matched by language GUID, then selects a row. The test checks which
 * row gets selected, that HasName is judged over all rows together with whitespace not counting,
 * and that Save leaves the setting's stored tags as they were.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// The general part of the windfall setting editor: the names by language and the tags.
    /// </summary>
    public class WindfallGeneralSettingsTests
    {
        /// <summary>
        /// Namespace prefix of the editor's core types; every lookup uses GetType(name, true), so a
        /// misspelled name throws instead of returning null.
        /// </summary>
        private const string Core = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.";
        /// <summary>
        /// NonPublic is included so that internal constructors and private properties can be
        /// reached as well.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Resolves the type from the assembly that holds BLReportBase and lets Activator pick the
        /// constructor whose parameters match args.
        /// </summary>
        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(typeof(BLReportBase).Assembly.GetType(type, true), Members, null, args, null);

        private static object Get(object owner, string name) => owner.GetType().GetProperty(name, Members).GetValue(owner);

        private static void Set(object owner, string name, object value) => owner.GetType().GetProperty(name, Members).SetValue(owner, value);

        /// <summary>
        /// The code is the first two letters in lower case, so "English" becomes "en"; a name
        /// shorter than two characters would make Substring throw.
        /// </summary>
        private static BLLanguage Language(string id, string name) =>
            new BLLanguage(new TLanguage { guid = new TGuid { value = id }, code = name.Substring(0, 2).ToLower(), name = name });

        private static object Text(BLBaseGUID language, string text)
        {
            // The localized string is constructed for one language GUID and then given its text.
            object localized = Create("Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText.BLLocalizedString", language);
            Set(localized, "Text", text);
            return localized;
        }

        private static IList TextList(params object[] texts)
        {
            // The element type comes from the first text's runtime type, so at least one text is
            // required and all must share that type; passing BLLocalizedString instances yields a
            // List<BLLocalizedString>, which the setting's list properties can accept.
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(texts[0].GetType()));
            foreach (object text in texts)
                list.Add(text);
            return list;
        }

        [Fact]
        public void Names_FirstNamedLanguageSelected_AWhitespaceNameIsNone_HiddenTagsKept()
        {
            BLLanguage english = Language("00000000000000000000000000000001", "English");
            BLLanguage latvian = Language("00000000000000000000000000000002", "Latvian");
            object bean = Create(Core + "PokerWindfallSettingsBean");
            // Latvian is inserted first, yet the rows are expected with English first.
            Set(bean, "LanguagesDictionary", new Dictionary<BLBaseGUID, BLLanguage> { [latvian.Guid] = latvian, [english.Guid] = english });
            Set(bean, "DefaultLanguageId", english.Guid);
            object general = Create(Core + "ViewModels.GeneralViewModel");
            general.GetType().GetMethod("Init").Invoke(general, new[] { bean });
            var rows = ((IEnumerable)Get(general, "LocalizedTextViewModels")).Cast<object>().ToList();
            Assert.Equal(new[] { "English", "Latvian" }, rows.Select(row => Get(row, "LanguageName")));

            object setting = Create(Core + "PokerWindfallSetting");
            Set(setting, "Captions", TextList(Text(latvian.Guid, "Rīgas vējš")));
            Set(setting, "Descriptions", TextList(Text(english.Guid, "Every hour")));
            Set(setting, "Tags", new List<string> { "hourly" });
            general.GetType().GetMethod("SetSettings").Invoke(general, new[] { setting });
            // Only Latvian has a caption, so the Latvian row is selected even though English is
            // the default language.
            Assert.Equal("Rīgas vējš", Get(Get(general, "SelectedLocalizedTextViewModel"), "Name"));
            object englishRow = ((IEnumerable)Get(general, "LocalizedTextViewModels")).Cast<object>().First();
            // The English row has a description but no caption, so its Name stays null while its
            // Description is filled.
            Assert.Null(Get(englishRow, "Name"));
            Assert.Equal("Every hour", Get(englishRow, "Description"));

            // A whitespace-only name counts as no name, and HasName then reads false on every row,
            // not just the edited one.
            Set(Get(general, "SelectedLocalizedTextViewModel"), "Name", "   ");
            Assert.All(rows, row => Assert.False((bool)Get(row, "HasName")));
            Set(englishRow, "Name", "Riga wind");
            // One real name on any row makes HasName true on all rows.
            Assert.All(rows, row => Assert.True((bool)Get(row, "HasName")));

            // With the tags feature off, the stored tags are neither shown nor overwritten.
            general.GetType().GetMethod("Save").Invoke(general, new[] { setting });
            // The stored list still holds only "hourly" after Save.
            Assert.Equal(new[] { "hourly" }, (IEnumerable<string>)Get(setting, "Tags"));
        }
    }
}
