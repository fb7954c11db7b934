/*
 * Converts a tournament setting's localized names between the transport layer and the business
 * model. Transport keeps captions and descriptions as two separate per-language arrays, while the
 * model keeps one TournamentSettingName per language that carries both a name and a description.
 * CreateFromTransport merges the two arrays by language id. CreateTransport splits the list back
 * into two arrays and leaves out any language whose text is blank.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
	internal static class TournamentSettingNameTransportConverter
	{
		/// <summary>
		/// Returns an empty list when captions is null, even if descriptions are present.
		/// ToDictionary throws if two captions resolve to the same language id.
		/// </summary>
		public static IReadOnlyList<TournamentSettingName> CreateFromTransport(TLocalizedString[] captions, TLocalizedString[] descriptions)
		{
			if (captions == null)
			{
				return new List<TournamentSettingName>();
			}

			Dictionary<BLBaseGUID, TournamentSettingName> languageSettingName
				= captions.ToDictionary(caption => TLConverterBase.GetBaseGUID(caption.language),
				                        caption => new TournamentSettingName(TLConverterBase.GetBaseGUID(caption.language),
				                                                             caption.value));
			// Holds copies of the caption-only entries. This list is returned unchanged when there
			// are no descriptions.
			List<TournamentSettingName> settingNames = languageSettingName
				.Select(name => new TournamentSettingName(name.Key, name.Value.Name)).ToList();

			if (descriptions != null)
			{
				// Duplicate description languages also make ToDictionary throw.
				foreach (var description in descriptions.ToDictionary(description => TLConverterBase.GetBaseGUID(description.language)))
				{
					if (description.Value is not null)
					{
						if (languageSettingName.ContainsKey(description.Key))
						{
							languageSettingName[description.Key].Description = description.Value.value;
						}
						else
						{
							// A description with no matching caption still produces an entry, with
							// a null Name.
							languageSettingName.Add(
								description.Key,
								new TournamentSettingName(description.Key, null)
								{
									Description = description.Value.value
								});
						}
					}
				}

				// The list is rebuilt so that merged descriptions appear. For example, captions
				// {en:"Main"} and descriptions {en:"Daily", de:"Nightly"} give (en,"Main","Daily")
				// and (de,null,"Nightly").
				settingNames = languageSettingName.Select(name => new TournamentSettingName(name.Key, name.Value.Name)
				                                          {
					                                          Description = name.Value.Description
				                                          }).ToList();
			}

			return settingNames;
		}

		public static (TLocalizedString[] captions, TLocalizedString[] descriptions) CreateTransport(IReadOnlyList<TournamentSettingName> settingNames)
		{
			// These are deferred Select queries. Each enumeration creates fresh BLLocalizedString
			// objects, so the foreach loops below copy text into the objects that the ToDictionary
			// calls built.
			var localizedCaptions = settingNames.Select(setting => new BLLocalizedString(setting.Language) { Text = setting.Name });
			var localizedDescriptions = settingNames.Select(setting => new BLLocalizedString(setting.Language) { Text = setting.Description });

			var captionsDictionary = new Dictionary<BLBaseGUID, BLLocalizedString>();
			var descriptionsDictionary = new Dictionary<BLBaseGUID, BLLocalizedString>();

			var capDic = localizedCaptions.ToDictionary(caption => caption.Language);
			var desDic = localizedDescriptions.ToDictionary(caption => caption.Language);

			foreach (var caption in localizedCaptions)
			{
				// After the first pass this points at capDic. With an empty settingNames list it
				// stays the new empty dictionary, and empty arrays are returned.
				captionsDictionary = SetText(capDic, caption.Language, caption.Text);
			}

			foreach (var description in localizedDescriptions)
			{
				descriptionsDictionary = SetText(desDic, description.Language, description.Text);
			}

			TLocalizedString[] cp = captionsDictionary.Select(dictionary => dictionary.Value.CreateTransport()).ToArray();
			TLocalizedString[] dp = descriptionsDictionary.Select(dictionary => dictionary.Value.CreateTransport()).ToArray();

			return (cp, dp);
		}

		/// <summary>
		/// Null or whitespace text removes the language, so a setting with a null Description sends
		/// no description entry. Any other text is stored on the existing entry for that language,
		/// or on a new one that is added. The same dictionary instance is returned.
		/// </summary>
		private static Dictionary<BLBaseGUID, BLLocalizedString> SetText(Dictionary<BLBaseGUID, BLLocalizedString> dictionary, BLBaseGUID languageId, string text)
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
				BLLocalizedString localizedText;
				if (dictionary.ContainsKey(languageId))
				{
					localizedText = dictionary[languageId];
				}
				else
				{
					localizedText = new BLLocalizedString(languageId);
					dictionary.Add(languageId, localizedText);
				}

				localizedText.Text = text;
			}

			return dictionary;
		}
	}
}
