using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    /// <summary>
    /// Maps the statuses of one contest to the ids of the server's constants, both ways.
    /// </summary>
    internal class ContestStatusEnumConverter : GuidEnumConverter<ContestStatus>
    {
        public ContestStatusEnumConverter(ContestStatusIds ids)
            : base(new Dictionary<ContestStatus, BLBaseGUID>
            {
                [ContestStatus.SeatPlayers] = ids.SeatPlayers,
                [ContestStatus.Completed] = ids.Completed,
            })
        {
        }
    }
}
