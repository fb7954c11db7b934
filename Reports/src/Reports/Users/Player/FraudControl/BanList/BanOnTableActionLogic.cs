/*
 * Issues table bans through the shared flow of BanActionLogic, supplying the server method, ban
 * type and argument object it asks for.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    /// <summary>
    /// Bans players at their tables.
    /// </summary>
    internal class BanOnTableActionLogic : BanActionLogic
    {
        public BanOnTableActionLogic(IEnumerable<IDataForBunUnbanAction> players, IServer server) : base(players, server)
        {
        }

        protected override MethodId Method => MethodIdCM.ISSUE_NEW_BAN_ON_TABLE;

        protected override BLBaseGUID GetBanType(BLBanTypes banTypes, bool kick)
        {
            // The kick flag is ignored: a table ban is always of type BanOnTable, whatever the
            // caller chose.
            return banTypes.BanOnTable;
        }

        protected override object CreateArgs(TGuid[] ids, TBanInfo banInfo)
        {
            return new TIssueNewBanOnTableArgs { ids = ids, banInfo = banInfo };
        }
    }
}
