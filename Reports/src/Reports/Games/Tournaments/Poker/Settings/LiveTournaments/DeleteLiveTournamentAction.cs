using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    /// <summary>
    /// Reuses the base tournament-setting delete behaviour and changes only the caption, the
    /// permission name and when the command is shown.
    /// </summary>
    internal class DeleteLiveTournamentAction: DeleteTournamentSettingAction
    {
        public override string GetCaption() => "Delete live tournament";

        protected override string Permission => "Delete live tournament settings";

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            BLLivePokerTournament tournament = (BLLivePokerTournament) selectedObject;
            BLBaseGUID virgin = SessionDataCache.Instance[selectedObject.Server].Constants.TourneySettingsStatuses.Virgin;
            // Hidden, not merely disabled, unless both the selected status and LiveSettingStatus
            // equal the Virgin constant.
            return Equals(tournament.Status.Selected, virgin) && Equals(tournament.LiveSettingStatus, virgin) ? ActionState.Enabled : ActionState.Hidden;
        }
    }
}
