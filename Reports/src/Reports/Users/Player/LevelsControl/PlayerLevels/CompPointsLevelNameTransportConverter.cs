/*
 * Converts comp-points level names between the transport form, which keeps captions and
 * descriptions as two separate localized-string arrays, and a list of CompPointsLevelName objects
 * that each hold one language's name and description. Loading merges the two arrays by language.
 * Saving splits the list back into two arrays and drops any language whose text is blank. Both
 * directions key entries by language id, so the same language twice in one input throws from
 * ToDictionary.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;

internal static class CompPointsLevelNameTransportConverter
{
    /// <summary>
    /// Returns an empty list when captions is null; descriptions alone never produce entries then.
    /// </summary>
    public static IReadOnlyList<CompPointsLevelName> CreateFromTransport(
        TLocalizedString[] captions,
        TLocalizedString[] descriptions)
    {
        if (captions != null)
        {
            // Builds one entry per caption language, so a caption array with the same language
            // twice throws ArgumentException here.
            Dictionary<BLBaseGUID, CompPointsLevelName> compPointsLevelNames =
                captions.ToDictionary(
                    caption => TLConverterBase.GetBaseGUID(caption.language),
                    caption => new CompPointsLevelName(TLConverterBase.GetBaseGUID(caption.language), caption.value));
            // Copies the entries so that the list returned without descriptions is separate from
            // the dictionary's objects.
            List<CompPointsLevelName> list =
                compPointsLevelNames.Select(name => new CompPointsLevelName(name.Key, name.Value.Name)).ToList();
            if (descriptions != null)
            {
                Dictionary<BLBaseGUID, TLocalizedString> descriptionNames =
                    descriptions.ToDictionary(description => TLConverterBase.GetBaseGUID(description.language));
                foreach (KeyValuePair<BLBaseGUID, TLocalizedString> name in descriptionNames)
                {
                    if (name.Value != null)
                    {
                        // A language with a caption gets the description added to its existing
                        // entry. A description-only language gets a new entry whose Name is null:
                        // for example, captions {EN} and descriptions {EN, DE} give EN with both
                        // texts and DE with only a description.
                        if (compPointsLevelNames.ContainsKey(name.Key))
                        {
                            compPointsLevelNames[name.Key].Description = name.Value.value;
                        }
                        else
                        {
                            compPointsLevelNames.Add(name.Key,
                                new CompPointsLevelName(name.Key, null) { Description = name.Value.value });
                        }
                    }
                }

                // Rebuilds the list from the merged dictionary, carrying over both Name and
                // Description.
                list = compPointsLevelNames.Select(name =>
                        new CompPointsLevelName(name.Key, name.Value.Name) { Description = name.Value.Description })
                    .ToList();
            }
            return list;
        }
        return new List<CompPointsLevelName>();
    }

    /// <summary>
    /// Returns (names, descriptions) as two arrays. Each array holds only the languages whose text
    /// is not blank.
    /// </summary>
    public static (TLocalizedString[] compPointsLevelNames, TLocalizedString[] compPointsLevelDescriptions)
        CreateTransport(IReadOnlyList<CompPointsLevelName> settingNames)
    {
        // These are lazy Select queries: each enumeration below (ToDictionary and then foreach)
        // builds fresh BLLocalizedString objects.
        IEnumerable<BLLocalizedString> nameCaptions = settingNames.Select(setting =>
            new BLLocalizedString(setting.Language) { Text = setting.Name });
        IEnumerable<BLLocalizedString> nameDescription = settingNames.Select(setting =>
            new BLLocalizedString(setting.Language) { Text = setting.Description });
        Dictionary<BLBaseGUID, BLLocalizedString> cpDictionary = new Dictionary<BLBaseGUID, BLLocalizedString>();
        Dictionary<BLBaseGUID, BLLocalizedString> cpDescriptionDictionary = new Dictionary<BLBaseGUID, BLLocalizedString>();
        Dictionary<BLBaseGUID, BLLocalizedString> captionDictionary = nameCaptions.ToDictionary(caption => caption.Language);
        Dictionary<BLBaseGUID, BLLocalizedString> descriptionDictionary = nameDescription.ToDictionary(caption => caption.Language);
        // SetText edits captionDictionary in place and returns it, so cpDictionary ends up as that
        // same dictionary. It stays the empty one from above only when settingNames is empty.
        foreach (var name in nameCaptions)
        {
            cpDictionary = SetText(captionDictionary, name.Language, name.Text);
        }

        foreach (var name in nameDescription)
        {
            cpDescriptionDictionary = SetText(descriptionDictionary, name.Language, name.Text);
        }

        TLocalizedString[] cp = cpDictionary
            .Select(dictionary => dictionary.Value.CreateTransport())
            .ToArray();
        TLocalizedString[] cpDescription = cpDescriptionDictionary
            .Select(dictionary => dictionary.Value.CreateTransport())
            .ToArray();
        return (cp, cpDescription);
    }

    /// <summary>
    /// Writes text for languageId into dictionary and returns the same dictionary. Null, empty or
    /// whitespace text removes the language instead, so {EN: "Gold", DE: " "} leaves only EN.
    /// </summary>
    private static Dictionary<BLBaseGUID, BLLocalizedString> SetText(
        Dictionary<BLBaseGUID, BLLocalizedString> dictionary, BLBaseGUID languageId, string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            if (dictionary.ContainsKey(languageId))
            {
                dictionary.Remove(languageId);
            }
        }
        else
        {
            BLLocalizedString localizedString;
            if (dictionary.ContainsKey(languageId))
            {
                localizedString = dictionary[languageId];
            }
            else
            {
                localizedString = new BLLocalizedString(languageId);
                dictionary.Add(languageId, localizedString);
            }

            localizedString.Text = text;
        }
        return dictionary;
    }
}
