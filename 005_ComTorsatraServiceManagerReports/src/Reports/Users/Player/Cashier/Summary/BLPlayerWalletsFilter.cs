using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary
{
    /// <summary>
    /// Filter of the player's wallets (getPlayerSummaryBalances): an accounting filter whose idList
    /// is the explorer's player.
    /// </summary>
    [Serializable]
    [NoPaging()]
    [ClassVersion("1.0")]
    internal class BLPlayerWalletsFilter : AccountingFilter
    {
        protected BLPlayerWalletsFilter()
        {
        }

        protected BLPlayerWalletsFilter(IServer server)
            : base(server)
        {
        }

        protected BLPlayerWalletsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }
    }
}
