/*
 * Tournament-setting flavour of the single-object search view model. The base class produces
 * FoundTournamentSettingRow items, and each becomes a FindTournamentSettingItemViewModel built
 * with the service's ServerFormatProvider, captured at construction. No validation is added beyond
 * the base class's.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting {
    class FindTournamentSettingViewModel : FindSingleObjectViewModel<FoundTournamentSettingRow, FindTournamentSettingItemViewModel> {
        private readonly ServerFormatProvider provider;

        public FindTournamentSettingViewModel(FindTournamentSettingService findTournamentSettingService, IMessenger messenger)
            : base(findTournamentSettingService, messenger) {
            provider = findTournamentSettingService.ServerFormatProvider;
        }

        protected override FindTournamentSettingItemViewModel CreateItemViewModel(FoundTournamentSettingRow row) {
            return new FindTournamentSettingItemViewModel(row.TournamentSetting, provider);
        }


        public void Select(BLFoundTournamentSetting foundTournamentSetting) {
            // Wraps the setting in a row so callers can preselect it through the row-based Select.
            Select(new FoundTournamentSettingRow(foundTournamentSetting));
        }
    }
}
