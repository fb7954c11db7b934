using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups
{
    /// <summary>
    /// A row that stands for a player, with the player groups the player is in.
    /// </summary>
    internal interface IPlayerSummaryInfo
    {
        BLPlayer Player { get; }

        IReadOnlyList<BLBaseGUID> GroupIds { get; }
    }
}
