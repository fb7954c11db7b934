/*
 * Holds what the enable window needs to open the settings editor later: the server, the setting
 * id, the status text and the permission names. The edit permission is checked once, in the
 * constructor, and cached. A permission change made after construction is therefore not seen by
 * EditSettingEnabled.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class EnableLiveTournamentSettingActionLogic
    {
        private readonly string editPermission;
        private readonly bool editSettingEnabled;
        private readonly IServer server;
        private readonly BLBaseGUID tournamentSettingId;
        private readonly string tournamentStatus;
        private readonly string viewPermission;

        public EnableLiveTournamentSettingActionLogic(IServer server, BLBase tournamentSetting,
                                                              string tournamentStatus, string editPermission, string viewPermission)
        {
            this.server = server;
            tournamentSettingId = tournamentSetting.Guid;
            this.tournamentStatus = tournamentStatus;
            this.editPermission = editPermission;
            this.viewPermission = viewPermission;
            editSettingEnabled = PermissionsUtils.Check(editPermission, server);
        }

        /// <summary>
        /// A tournament is editable only in the Virgin or Closed status and only when it is not a
        /// satellite; for example, a Closed satellite is not editable.
        /// </summary>
        private static bool IsEditable(BLLivePokerTournament tournament)
        {
            var constants = SessionDataCache.Instance[tournament.Server].Constants.TourneySettingsStatuses;
            object status = tournament.Status.Selected;
            return (status.Equals(constants.Virgin) || status.Equals(constants.Closed)) &&
                   !tournament.IsSatelliteTournament;
        }

        /// <summary>
        /// Combines the cached permission result with the tournament's current status, which is
        /// checked on every call.
        /// </summary>
        public bool EditSettingEnabled(BLLivePokerTournament tournament)
        {
            return editSettingEnabled && IsEditable(tournament);
        }

        /// <summary>
        /// Each call builds a new settings logic instance and opens it with the id and status
        /// captured at construction.
        /// </summary>
        public void CallActionLogic()
        {
            OpenPokerLiveTournamentSettingActionLogic actionLogic = new OpenPokerLiveTournamentSettingActionLogic(server, editPermission, viewPermission);
            actionLogic.Call(tournamentSettingId, tournamentStatus);
        }
    }
}
