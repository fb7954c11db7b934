/*
 * Base for the participant actions, holding their shared rule: an action is allowed only while the
 * contest is in SeatPlayers status and is not a CashDrop, CashDropV2, Hhb or Lottery contest.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant
{
    using Contests.Settings;
    using LeaderboardsList;
    using ReportsBase;

    internal abstract class ContestParticipantAction : SingleSelectionAction
    {
        /// <summary>
        /// Example: a Lottery contest in SeatPlayers is rejected, and a contest of any other type
        /// is rejected outside SeatPlayers.
        /// </summary>
        protected static bool CheckState(ContestStatus contestStatus, ContestType contestType) =>
            contestStatus == ContestStatus.SeatPlayers &&
            contestType != ContestType.CashDrop &&
            contestType != ContestType.CashDropV2 &&
            contestType != ContestType.Hhb &&
            contestType != ContestType.Lottery;
    }
}
