/*
 * A view model for the games filter that holds the access-rule single-selection view model passed
 * to its constructor and exposes it read-only, so the reference never changes after construction.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters
{
    using UIComponents.WPF;
    using Users.Common.Rules;

    internal class GamesFilterViewModel : BaseViewModel
    {
        public GamesFilterViewModel(AccessRuleSingleSelectionViewModel accessRulesViewModel)
        {
            AccessRulesViewModel = accessRulesViewModel;
        }

        public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }
    }
}
