/*
 * Issues tournament bans through the shared flow of BanActionLogic, which calls back here for the
 * server method, the ban type and the argument object to send.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    /// <summary>
    /// Bans players in their tournaments.
    /// </summary>
    internal class BanInTournamentActionLogic : BanActionLogic
    {
        public BanInTournamentActionLogic(IEnumerable<IDataForBunUnbanAction> players, IServer server) : base(players, server)
        {
        }

        protected override MethodId Method => MethodIdCM.ISSUE_NEW_BAN_IN_TOURNAMENT;

        protected override BLBaseGUID GetBanType(BLBanTypes banTypes, bool kick)
        {
            // Unlike the table ban, this honours the kick flag and picks the kick type when it is
            // set.
            return kick ? banTypes.KickFromTournament : banTypes.BanInTournament;
        }

        protected override object CreateArgs(TGuid[] ids, TBanInfo banInfo)
        {
            return new TIssueNewBanInTournamentArgs { ids = ids, banInfo = banInfo };
        }
    }
}
