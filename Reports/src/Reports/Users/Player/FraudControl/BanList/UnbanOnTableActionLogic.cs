/*
 * Lifts table bans through the shared flow of UnbanActionLogic, supplying the server method and
 * the argument object that wraps the player GUIDs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    /// <summary>
    /// Lifts the bans of players at their tables.
    /// </summary>
    internal class UnbanOnTableActionLogic : UnbanActionLogic
    {
        public UnbanOnTableActionLogic(IEnumerable<IDataForBunUnbanAction> players, IServer server) : base(players, server)
        {
        }

        protected override MethodId Method => MethodIdCM.UNBAN_PLAYER_ON_TABLE;

        protected override object CreateArgs(TGuid[] ids)
        {
            return new TUnbanPlayerOnTableArgs { ids = ids };
        }
    }
}
