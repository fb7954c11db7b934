/*
 * Row view model for a found tournament setting. It keeps the source setting and copies its status
 * name once. Schedule holds the schedule's ToString text only when a schedule exists, and stays
 * null otherwise. TournamentSettingsId reads the Guid from the kept setting on each access.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting {
    class FindTournamentSettingItemViewModel : BaseFindTournamentItemViewModel {
        public FindTournamentSettingItemViewModel(BLFoundTournamentSetting setting, ServerFormatProvider provider)
            : base(setting, provider) {
            FoundTournamentSetting = setting;
            if (setting.Schedule != null) { Schedule = setting.Schedule.ToString(); }
            Status = setting.StatusName;
        }

        public BLBaseGUID TournamentSettingsId => FoundTournamentSetting.Guid;

        public BLFoundTournamentSetting FoundTournamentSetting { get; }

        public string Schedule { get; }

        public string Status { get; }
    }
}
