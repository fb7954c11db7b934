/*
 * Maps the Excluded, Paid and Unpaid rank statuses to the server guids taken from the given id
 * set, so the base converter can translate between this enum and those guids.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    using System.Collections.Generic;

    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

    internal class ContestRankStatusEnumConverter : GuidEnumConverter<ContestRankStatus>
    {
        public ContestRankStatusEnumConverter(ContestRankStatusIds contestRankStatusIds) : base(
            new Dictionary<ContestRankStatus, BLBaseGUID>
            {
                {ContestRankStatus.Excluded, contestRankStatusIds.Excluded},
                {ContestRankStatus.Paid, contestRankStatusIds.Paid},
                {ContestRankStatus.Unpaid, contestRankStatusIds.Unpaid}
            })
        {
        }
    }
}
