/*
 * View model binding a TagTokenFilter to a WPF TokenViewModel. Init copies the filter's tags into
 * the token selection, and Update writes the selection back. Token changes are forwarded through
 * RaiseValueChangedEvent. Load fills the suggestion list from UsedTagsRepository, so callers can
 * wait for suggestions before showing the editor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View
{
    internal class TagTokensLayoutItemValueViewModel
        : ValueLayoutItemValueViewModel<TagTokenFilter>, IAsyncLoadItemValueViewModel
    {
        private readonly UsedTagsRepository usedTagsRepository;

        public TagTokensLayoutItemValueViewModel(UsedTagsRepository usedTagsRepository)
        {
            this.usedTagsRepository = usedTagsRepository;
            TokenViewModel = new TokenViewModel();
            // The handler is subscribed once, here, for the life of the view model.
            TokenViewModel.ValueChanged += OnValueChanged;
        }

        public TokenViewModel TokenViewModel { get; }

        protected override void Update(TagTokenFilter value)
        {
            IReadOnlyList<string> selectedTags = TokenViewModel.SelectedTags;
            // An empty selection is stored as null, the same convention Init uses, so "no tags" is
            // always null and never an empty array.
            value.Tags = selectedTags != null && selectedTags.Any()
                ? selectedTags.ToArray()
                : null;
        }

        protected override void Init(TagTokenFilter value)
        {
            string[] tags = value.Tags;
            TokenViewModel.SelectedTags = tags != null && tags.Any()
                ? tags
                : null;
        }

        #region Events management

        private void OnValueChanged(IReadOnlyList<string> value)
        {
            // Passes the token list together with the filter's current Tags.
            RaiseValueChangedEvent(value, Value.Tags);
        }
        #endregion

        /// <summary>
        /// Returns false on a failed load and leaves the existing suggestions untouched.
        /// </summary>
        public async Task<bool> Load()
        {
            var result = await usedTagsRepository.LoadUsedTags();

            if (!result.IsLoaded)
            {
                return false;
            }

            // The list is cleared first, so repeated loads replace the suggestions instead of
            // adding duplicates.
            TokenViewModel.Tags.Clear();

            foreach (string item in result.Value)
            {
                TokenViewModel.Tags.Add(item);
            }

            return true;
        }
    }
}
