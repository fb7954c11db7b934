/*
 * Adds a CAPTCHA request on the player's table to the online players report. CheckState offers it
 * only when the row's selected session type counts as a table session in the cached constants of
 * the row's server. Execute reads the same constants again and picks the
 * AskCaptchaTableActionLogic.Call overload by session type.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    internal class AskCaptchaOnlinePlayerOnTableAction : AskCaptchaTableAction
    {
        public override string GetCaption()
        {
            return "Ask CAPTCHA on table";
        }

        /// <summary>
        /// Offered only for rows in a table session; the row must be a BLOnlinePlayer.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var constants = SessionDataCache.Instance[selectedObject.Server].Constants;
            var onlinePlayersSessionType = constants.OnlinePlayersSessionType;
            var sessionType = ((BLOnlinePlayer)selectedObject).SessionType.Selected;
            return onlinePlayersSessionType.IsTableSession(sessionType);
        }

        /// <summary>
        /// Execute repeats the constants lookup instead of reusing CheckState's result, so it needs
        /// the same BLOnlinePlayer row.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            // Constants come from the row's own server, so each row is compared with that server's
            // session types.
            var constants = SessionDataCache.Instance[selectedObject.Server].Constants;
            var onlinePlayersSessionType = constants.OnlinePlayersSessionType;

            var blOnlinePlayer = (BLOnlinePlayer)selectedObject;
            var sessionType = blOnlinePlayer.SessionType.Selected;
            // Rummy goes by entity id and server; other table sessions pass the whole player. Both
            // calls pass false.
            if (onlinePlayersSessionType.Rummy.Equals(sessionType))
            {
                AskCaptchaTableActionLogic.Call(blOnlinePlayer.EntityId, blOnlinePlayer.Server, false);
            }
            else
            {
                AskCaptchaTableActionLogic.Call(blOnlinePlayer, false);
            }
        }
    }
}
