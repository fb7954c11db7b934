/*
 * Opens captcha history for one online player. The action is available only when the player has a
 * captcha and is in a table or tournament session, using the session-type constants cached for the
 * player's own server. Execute opens the table history or the tournament history to match the
 * session.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

internal class ViewCaptchaHistoryOnlinePlayerAction : ViewCaptchaHistoryAction
{
  protected override bool CheckState(BLBase selectedObject)
  {
    var player = (BLOnlinePlayer)selectedObject;
    var sessionType = SessionDataCache.Instance[player.Server].Constants.OnlinePlayersSessionType;
    return player.HasCaptcha &&
      (sessionType.IsTableSession(player.SessionType.Selected) ||
        sessionType.IsTournamentSession(player.SessionType.Selected));
  }

  protected override void Execute(BLBase selectedObject)
  {
    var select = (BLOnlinePlayer)selectedObject;
    var sessionType = SessionDataCache.Instance[select.Server].Constants.OnlinePlayersSessionType;
    if (sessionType.IsTableSession(select.SessionType.Selected))
    {
      ViewCaptchaHistoryTableActionLogic.Call(select);
    }

    // This is a separate if, not else-if. If a session type satisfied both checks, both history
    // views would be opened.
    if (sessionType.IsTournamentSession(select.SessionType.Selected))
    {
      ViewCaptchaHistoryTournamentActionLogic.Call(select);
    }
  }
}
