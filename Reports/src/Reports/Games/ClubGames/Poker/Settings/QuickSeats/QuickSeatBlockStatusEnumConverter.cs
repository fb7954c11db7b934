using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    /// <summary>
    /// Maps the quick seat block statuses to the ids of the server's constants, both ways.
    /// </summary>
    internal class QuickSeatBlockStatusEnumConverter : GuidEnumConverter<QuickSeatBlockStatus>
    {
        public QuickSeatBlockStatusEnumConverter(QuickSeatBlockStatusIds ids)
            : base(new Dictionary<QuickSeatBlockStatus, BLBaseGUID>
            {
                [QuickSeatBlockStatus.Active] = ids.Active,
                [QuickSeatBlockStatus.Inactive] = ids.Inactive,
            })
        {
        }
    }
}
