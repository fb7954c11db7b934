using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Maps the contest types to the ids of the server's leaderboard type constants, both ways.
    /// </summary>
    internal class ContestTypeEnumConverter : GuidEnumConverter<ContestType>
    {
        public ContestTypeEnumConverter(LeaderboardTypeIds ids)
            : base(new Dictionary<ContestType, BLBaseGUID>
            {
                [ContestType.CashDrop] = ids.CashDrop,
                [ContestType.CashDropV2] = ids.CashDropV2,
                [ContestType.Hhb] = ids.Hhb,
                [ContestType.Lottery] = ids.Lottery,
                [ContestType.MissionBased] = ids.MissionBased,
            })
        {
        }
    }
}
