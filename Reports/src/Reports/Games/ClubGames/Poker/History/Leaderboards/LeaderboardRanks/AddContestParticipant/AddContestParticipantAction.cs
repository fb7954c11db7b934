/*
 * Selection action that adds a participant to the contest of one chosen report row. It is allowed
 * only while the shared state rule in the base class passes. On execution it passes the row's
 * contest id, contest name and server to the action logic, which opens the participant window in
 * add mode.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    using BizLogic;
    using ReportsBase;

    internal class AddContestParticipantAction : ContestParticipantAction
    {
        public override string GetCaption() => "Add participant";

        protected override string Permission => "Add contest participant";

        protected override bool CheckState(BLBase selectedObject)
        {
            var contestParticipantReport = (ContestParticipantReportBase) selectedObject;
            return CheckState(contestParticipantReport.ContestStatus, contestParticipantReport.ContestType);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var contestParticipantReport = (ContestParticipantReportBase) selectedObject;
            Execute(contestParticipantReport.ContestId, contestParticipantReport.ContestName,
                contestParticipantReport.Server);
        }

        /// <summary>
        /// Receives the contest id from Execute above. A new logic object is built on each call, so
        /// no search or window state carries over between runs.
        /// </summary>
        protected static void Execute(BLBaseGUID contestParticipantId, string contestName, IServer server)
        {
            var addContestParticipantActionLogic = new AddContestParticipantActionLogic(server);
            addContestParticipantActionLogic.AddParticipant(contestParticipantId, contestName);
        }
    }
}
