/*
 * The ask-CAPTCHA-in-tournament action for the online players report. Only the availability check
 * differs from the base action. The action is offered when the selected online player's current
 * session type counts as a tournament session, according to the constants cached for that player's
 * server.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    internal class AskCaptchaOnlinePlayerInTournamentAction : AskCaptchaTournamentAction
    {
        public override string GetCaption()
        {
            return "Ask CAPTCHA in tournament";
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            var constants = SessionDataCache.Instance[selectedObject.Server].Constants;
            var onlinePlayersSessionType = constants.OnlinePlayersSessionType;
            // This cast assumes the selected object is a BLOnlinePlayer.
            var sessionType = ((BLOnlinePlayer)selectedObject).SessionType.Selected;
            return onlinePlayersSessionType.IsTournamentSession(sessionType);
        }
    }
}
