/*
 * Selection action that edits a chosen participant's leaderboard points. It uses the same state
 * rule as adding. On execution it opens the participant window in edit mode with the selected row
 * already picked.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    using BizLogic;
    using ReportsBase;

    internal class SetContestParticipantPointsAction : ContestParticipantAction
    {
        public override string GetCaption() => "Edit LBP";

        protected override string Permission => "Edit contest participant LBP";

        protected override bool CheckState(BLBase selectedObject)
        {
            var contestParticipantReport = (ContestParticipantReportBase) selectedObject;
            return CheckState(contestParticipantReport.ContestStatus, contestParticipantReport.ContestType);
        }

        /// <summary>
        /// Unlike the add action, this passes the whole report row, so the logic can build a
        /// candidate from the row's Guid, Points and User.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            var contestParticipantReport = (ContestParticipantReportBase) selectedObject;
            var addContestParticipantActionLogic = new AddContestParticipantActionLogic(contestParticipantReport.Server);
            addContestParticipantActionLogic.EditLbp(contestParticipantReport);
        }
    }
}
