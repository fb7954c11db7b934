/*
 * Backs the general section of a poker windfall settings editor. Init builds one localized name
 * and description entry per language from the bean, sorted by a comparer that knows the default
 * language. Init must run before SetSettings, which fills those entries from a saved setting and
 * sorts them again. Tags are loaded and saved through the token view model only when the tags
 * feature is enabled. Editing any entry's name recomputes a shared HasName flag on every entry.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    internal class GeneralViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Created in Init and reused by SetSettings, so both sorts follow the same language order.
        /// </summary>
        private LocalizedTextComparer comparer;
        private ObservableCollection<LocalizedParametersViewModel> localizedTextViewModels;
        private LocalizedTextViewModel selectedLocalizedTextViewModel;
        private bool tagsVisible;

        public GeneralViewModel()
        {
            TokenViewModel = new TokenViewModel();
        }

        public TokenViewModel TokenViewModel { get; }

        public ObservableCollection<LocalizedParametersViewModel> LocalizedTextViewModels
        {
            get { return localizedTextViewModels; }
            set { SetPropertyValue(ref localizedTextViewModels, value); }
        }

        public LocalizedTextViewModel SelectedLocalizedTextViewModel
        {
            get { return selectedLocalizedTextViewModel; }
            set { SetPropertyValue(ref selectedLocalizedTextViewModel, value); }
        }

        public bool TagsVisible 
        { 
            get { return tagsVisible; }
            set { SetPropertyValue(ref tagsVisible, value); }
        }

        public void Init(PokerWindfallSettingsBean bean)
        {
            // This flag decides whether SetSettings loads tags and whether Save writes them.
            TagsVisible = bean.TagsFeatureEnabled;

            comparer = new LocalizedTextComparer(bean.LanguagesDictionary, bean.DefaultLanguageId);
            LocalizedTextViewModels = new ObservableCollection<LocalizedParametersViewModel>(
            bean.LanguagesDictionary
                .Select(pair => new LocalizedParametersViewModel(pair.Value)
                {
                    OnNameChanged = OnNameChanged,
                    IsReadOnly = IsReadOnly
                })
                .OrderBy(model => model, comparer)
                .ToList());
            // First throws on an empty language dictionary, so the bean needs at least one
            // language; the selection starts on the first entry in comparer order.
            SelectedLocalizedTextViewModel = LocalizedTextViewModels.First();
        }

        public void SetSettings(PokerWindfallSetting windfallSetting)
        {
            foreach (LocalizedParametersViewModel model in localizedTextViewModels)
            {
                // A language with no caption gets a null name, which overwrites any earlier value
                // on that entry.
                model.Name = windfallSetting.Captions.FirstOrDefault(text => text.Language.Equals(model.Key))?.Text;
                model.Description = windfallSetting.Descriptions.FirstOrDefault(text => text.Language.Equals(model.Key))?.Text;
            }

            // Sorts the filled entries with the same comparer and assigns a new collection instead
            // of reordering the existing one in place.
            LocalizedTextViewModels = new ObservableCollection<LocalizedParametersViewModel>(
                localizedTextViewModels.OrderBy(model => model, comparer).ToList());

            // Selection moves to the first entry, in sorted order, that has a non-empty name; if
            // no entry has one, the selection made in Init stays.
            LocalizedParametersViewModel selectedModel
                = localizedTextViewModels.FirstOrDefault(model => !string.IsNullOrEmpty(model.Name));

            if (selectedModel != null)
            {
                SelectedLocalizedTextViewModel = selectedModel;
            }

            if (TagsVisible)
            {
                TokenViewModel.SelectedTags = windfallSetting.Tags.ToList();
            }
        }

        public void Save(PokerWindfallSetting windfallSetting)
        {
            if (TagsVisible)
            {
                // A null tag selection is saved as an empty list; when tags are hidden, the
                // setting's Tags are left untouched.
                windfallSetting.Tags = TokenViewModel.SelectedTags?.ToList() ?? new System.Collections.Generic.List<string>();
            }
        }

        private void OnNameChanged()
        {
            // Whitespace-only names do not count: with names "  " and null, every entry gets
            // HasName false.
            var exist = localizedTextViewModels.Any(model => !string.IsNullOrEmpty(model.Name?.Trim()));

            foreach (LocalizedParametersViewModel model in LocalizedTextViewModels)
            {
                model.HasName = exist;
            }
        }

        public void SetViewMode()
        {
            // Entries copy IsReadOnly only when Init creates them, so this must run before Init
            // for the entries to become read-only.
            IsReadOnly = TokenViewModel.IsReadOnly = true;
        }
    }
}
