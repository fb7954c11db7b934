/*
 * Offers an "unban in tournament" action for a selection of online players. The action is enabled
 * only when every selected player is in a tournament session and at least one of them passes
 * IsCorrectData against the server's active ban status. Running it passes the whole selection to
 * UnbanInTournamentActionLogic.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers;

using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

internal class UnbanOnlinePlayerInTournamentAction : UnbanBaseAction
{
  public override string GetCaption()
  {
    return "Unban player in tournament";
  }

  protected override string Permission
  {
    get
    {
      return "Ban player";
    }
  }

  protected override bool CheckState(System.Collections.Generic.IList<BLBase> selectedObjects)
  {
    var list = selectedObjects.Cast<BLOnlinePlayer>().ToList();
    // The server comes from the first selected player only, and that server's constants are used
    // to judge every player. An empty selection makes First throw.
    var server = list.First().Server;
    var cnst = SessionDataCache.Instance[server].Constants;
    var sessionType = cnst.OnlinePlayersSessionType;
    // This is an all-or-nothing pass: a single non-tournament player disables the action, even if
    // others could be unbanned.
    foreach (var player in list)
    {
      if (!sessionType.IsTournamentSession(player.SessionType.Selected))
      {
        return false;
      }
    }

    var status = cnst.BanStatuses.Active;
    // This is an any pass: one player with matching active-ban data is enough to enable the
    // action.
    foreach (var player in list)
    {
      if (this.IsCorrectData(player, status))
      {
        return true;
      }
    }

    return false;
  }

  protected override void Execute(System.Collections.Generic.IList<BLBase> selectedObjects, IServer server)
  {
    // The cast to IDataForBunUnbanAction is deferred, so each item is converted only when the
    // logic enumerates it.
    new UnbanInTournamentActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server).Call();
  }
}
