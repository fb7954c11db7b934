using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards
{
    /// <summary>
    /// The instant prizes of one contest as its list shows them: what was paid, how many prizes
    /// were handed out of the limit, and the contest's status.
    /// </summary>
    internal class InstantPrize
    {
        public InstantPrize(ContestTotalPaid contestTotalPaid, int instantPrizesCount, int? instantPrizesCountTotalLimit,
            ContestStatus contestStatus)
        {
            ContestTotalPaid = contestTotalPaid;
            InstantPrizesCount = instantPrizesCount;
            InstantPrizesCountTotalLimit = instantPrizesCountTotalLimit ?? 0;
            ContestStatus = contestStatus;
        }

        public ContestTotalPaid ContestTotalPaid { get; }

        public int InstantPrizesCount { get; }

        /// <summary>
        /// 0 when the contest sets no limit.
        /// </summary>
        public int InstantPrizesCountTotalLimit { get; }

        public ContestStatus ContestStatus { get; }
    }
}
