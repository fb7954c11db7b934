/*
 * Edits the table group's name in each language and, when the tags feature is on, its tags. The
 * constructor makes a name field for each language, SetSettings fills the fields from a setting,
 * and Save writes them back. Validation requires at least one non-blank name. When the feature is
 * off, the page neither reads nor writes tags, so Save leaves the setting's tags as they were.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.General
{
    /// <summary>
    /// The table group's name in each language (one at least) and, with the tags feature, its tags
    /// chosen from the tags already in use or typed.
    /// </summary>
    internal class GeneralViewModel : BasePokerTableGroupViewModel
    {
        public GeneralViewModel(IReadOnlyList<BLLanguage> languages, BLBaseGUID defaultLanguageId, TableGroupFeatureManagerService featureManagerService)
        {
            NamesViewModel = new LocalizedTextsViewModel();
            // Makes one name field per language, keyed by the language's Guid; two languages with
            // the same Guid would make ToDictionary throw.
            NamesViewModel.Load(languages.ToDictionary(language => language.Guid), defaultLanguageId, false);
            TokenViewModel = new TokenViewModel();
            // This is read only once, and SetSettings and Save both check it, so tags are never
            // touched while the feature is off.
            TagsVisible = featureManagerService.TagsFeatureEnabled;
        }

        public LocalizedTextsViewModel NamesViewModel { get; }

        public TokenViewModel TokenViewModel { get; }

        public bool TagsVisible { get; }

        /// <summary>
        /// The tags offered: those the server's groups already use.
        /// </summary>
        public void SetTags(IReadOnlyList<string> tags)
        {
            TokenViewModel.SetTags(tags);
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            NamesViewModel.SetTexts(pokerTableGroupSetting.Names
                .Select(name => new BLLocalizedString(name.Key) { Text = name.Value })
                .ToList());
            if (TagsVisible)
            {
                // ToList gives the page its own list, so choosing tags changes the setting only
                // when Save runs.
                TokenViewModel.SelectedTags = pokerTableGroupSetting.Tags.ToList();
            }
        }

        public override void SetViewMode()
        {
            base.SetViewMode();
            // Locks the names and tags editors, and the loop below locks each per-language name
            // field too.
            NamesViewModel.IsReadOnly = TokenViewModel.IsReadOnly = true;
            foreach (LocalizedTextViewModel name in NamesViewModel.LocalizedTextViewModels)
            {
                name.IsReadOnly = true;
            }
        }

        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            pokerTableGroupSetting.SetNames(GetNames());
            if (TagsVisible)
            {
                // No selection is saved as an empty tag list rather than null.
                pokerTableGroupSetting.SetTags(TokenViewModel.SelectedTags ?? new string[0]);
            }
        }

        /// <summary>
        /// The names typed, by language; a language left blank has none.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> GetNames()
        {
            // For example, names {en: " Main ", de: "  "} give {en: "Main"}: blank names are
            // dropped and the rest trimmed.
            return NamesViewModel.LocalizedTextViewModels
                .Where(name => !string.IsNullOrWhiteSpace(name.Value))
                .ToDictionary(name => name.Key, name => name.Value.Trim());
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // This goes through GetNames, so a name made only of spaces does not count as entered.
            if (propertyName == nameof(NamesViewModel) && !GetNames().Any())
            {
                yield return new ValidationError("Enter the table group's name.");
            }
        }
    }
}
