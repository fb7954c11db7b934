/*
 * Bans online players on their table. The action is offered only when every selected player is in
 * a Poker or Chinese session and at least one of them passes IsCorrectData against the active ban
 * status. Execute hands all selected items to BanOnTableActionLogic and calls it with false.
 */
using System.Linq;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    internal class BanOnlinePlayerAction : BanBaseAction
    {
        public override string GetCaption()
        {
            return "Ban player on table";
        }

        protected override string Permission
        {
            get { return "Ban player"; }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var blOnlinePlayers = selectedObjects.Cast<BLOnlinePlayer>().ToList();
            // The constants for every selected player, including session types and ban statuses,
            // are taken from the first player's server.
            var server = blOnlinePlayers.First().Server;
            var constants = SessionDataCache.Instance[server].Constants;
            var onlinePlayersSessionType = constants.OnlinePlayersSessionType;
            var activeBanStatusGuid = constants.BanStatuses.Active;

            var oneOrMoreActive = false;
            foreach (var blOnlinePlayer in blOnlinePlayers)
            {
                var sessionType = blOnlinePlayer.SessionType.Selected;
                // One player in any other session type makes the whole selection unavailable,
                // whatever the other players' data.
                if (!sessionType.Equals(onlinePlayersSessionType.Poker) && !sessionType.Equals(onlinePlayersSessionType.Chinese))
                {
                    return false;
                }
                // Once one player passes, IsCorrectData is not called again, but the loop keeps
                // checking every player's session type.
                if (!oneOrMoreActive && IsCorrectData(blOnlinePlayer, activeBanStatusGuid))
                {
                    oneOrMoreActive = true;
                }
            }

            return oneOrMoreActive;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // The selection is passed as IDataForBunUnbanAction items, not as BLOnlinePlayer.
            var banOnTableActionLogic = new BanOnTableActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server);
            banOnTableActionLogic.Call(false);
        }
    }
}
