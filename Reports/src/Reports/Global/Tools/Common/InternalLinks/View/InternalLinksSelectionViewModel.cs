/*
 * Holds one link editor per offered link type and the selected editor, whose link is the one being
 * edited. Init builds the editors through the factory and selects the first. SetInternalLink
 * routes an existing link to the editor of its type, and SetData passes loaded search data to all
 * editors. The validation flag goes to all editors, while only the selected one takes part in
 * Validate.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks.View
{
    /// <summary>
    /// The choice of a link's kind, with an editor for each kind offered; the link is the chosen
    /// editor's.
    /// </summary>
    internal class InternalLinksSelectionViewModel : BaseValidateViewModel
    {
        private readonly InternalLinkViewModelFactory internalLinkViewModelFactory;
        /// <summary>
        /// Empty rather than null until Init, so loops over the editors do nothing before it.
        /// </summary>
        private IReadOnlyList<InternalLinkViewModel> internalLinkViewModels = new InternalLinkViewModel[0];
        private InternalLinkViewModel selectedInternalLinkViewModel;

        public InternalLinksSelectionViewModel(InternalLinkViewModelFactory internalLinkViewModelFactory)
        {
            this.internalLinkViewModelFactory = internalLinkViewModelFactory;
        }

        public IReadOnlyList<InternalLinkViewModel> InternalLinkViewModels
        {
            get => internalLinkViewModels;
            private set => SetPropertyValue(ref internalLinkViewModels, value);
        }

        public InternalLinkViewModel SelectedInternalLinkViewModel
        {
            get => selectedInternalLinkViewModel;
            set => SetPropertyValue(ref selectedInternalLinkViewModel, value);
        }

        /// <summary>
        /// The first kind offered is chosen.
        /// </summary>
        public void Init(IReadOnlyList<InternalLinkType> linkTypes)
        {
            // One editor per type, in the given order; an empty list leaves no editor selected.
            InternalLinkViewModels = linkTypes.Select(internalLinkViewModelFactory.Create).ToList();
            SelectedInternalLinkViewModel = InternalLinkViewModels.FirstOrDefault();
        }

        /// <summary>
        /// A link of a kind that is not offered leaves the choice as it is.
        /// </summary>
        public void SetInternalLink(InternalLink internalLink)
        {
            // internalLink must not be null, as its Type is read here; when types repeat, the
            // first matching editor wins.
            InternalLinkViewModel viewModel = InternalLinkViewModels.FirstOrDefault(model => model.Type == internalLink.Type);
            if (viewModel == null)
                return;
            viewModel.SetLink(internalLink);
            // The link is set before selecting, so the editor shown already holds it.
            SelectedInternalLinkViewModel = viewModel;
        }

        public void CopyState(InternalLinksSelectionViewModel internalLinksSelectionViewModel)
        {
            // Takes the link of the other instance's selected editor and applies it here by type;
            // nothing changes if it has no selection or this instance offers no editor of that
            // type.
            InternalLink internalLink = internalLinksSelectionViewModel.SelectedInternalLinkViewModel?.GetLink();
            if (internalLink != null)
                SetInternalLink(internalLink);
        }

        public void SetData(InternalLinksData internalLinksData)
        {
            // All editors get the data, not only the selected one, so switching type shows choices
            // that are already loaded.
            foreach (InternalLinkViewModel viewModel in InternalLinkViewModels)
                viewModel.SetData(internalLinksData);
        }

        public override void SetCanValidate(bool canValidate)
        {
            base.SetCanValidate(canValidate);
            // Every editor gets the flag, so one selected later validates the same way.
            foreach (InternalLinkViewModel viewModel in InternalLinkViewModels)
                viewModel.SetCanValidate(canValidate);
        }

        public override bool Validate()
        {
            // The non-short-circuit & runs base validation even when the editor fails; with no
            // editor selected the result is false.
            return (SelectedInternalLinkViewModel?.Validate() ?? false) & base.Validate();
        }
    }
}
