/*
 * Lifts tournament bans through the shared flow of UnbanActionLogic, which asks only for the
 * server method and for the argument object wrapping the player GUIDs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    /// <summary>
    /// Lifts the bans of players in their tournaments.
    /// </summary>
    internal class UnbanInTournamentActionLogic : UnbanActionLogic
    {
        public UnbanInTournamentActionLogic(IEnumerable<IDataForBunUnbanAction> players, IServer server) : base(players, server)
        {
        }

        protected override MethodId Method => MethodIdCM.UNBAN_PLAYER_IN_TOURNAMENT;

        protected override object CreateArgs(TGuid[] ids)
        {
            return new TUnbanPlayerInTournamentArgs { ids = ids };
        }
    }
}
