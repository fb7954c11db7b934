/*
 * Menu action that bans the selected online-player rows inside their tournament. CheckState
 * enables it only when every selected row has a tournament session type and at least one row
 * passes the base class's IsCorrectData check against the active ban status. Execute hands all
 * selected rows, as IDataForBunUnbanAction, to BanInTournamentActionLogic.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
  internal class BanOnlinePlayerInTournamentAction : BanBaseAction
  {
    protected override string Permission
    {
      get
      {
        return "Ban player";
      }
    }

    public override string GetCaption()
    {
      return "Ban player in tournament";
    }

    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
      // The cast throws if any selected object is not a BLOnlinePlayer. First needs at least one
      // selection, and the constants come from the first row's server for all rows.
      List<BLOnlinePlayer> list = selectedObjects.Cast<BLOnlinePlayer>().ToList();
      Com.Torsatra.ServiceManager.BizLogic.IServer server = list.First().Server;
      Com.Torsatra.ServiceManager.Reports.Common.BLConstants constants = SessionDataCache.Instance[server].Constants;
      Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLOnlinePlayersSessionType onlinePlayersSessionType = constants.OnlinePlayersSessionType;
      foreach (BLOnlinePlayer blOnlinePlayer in list)
      {
        // A single non-tournament row disables the whole action.
        if (!onlinePlayersSessionType.IsTournamentSession(blOnlinePlayer.SessionType.Selected))
          return false;
      }
      BLBaseGUID active = constants.BanStatuses.Active;
      foreach (BLOnlinePlayer data in list)
      {
        if (this.IsCorrectData(data, active))
          return true;
      }
      return false;
    }

    protected override void Execute(IList<BLBase> selectedObjects, Com.Torsatra.ServiceManager.BizLogic.IServer server)
    {
      // Every selected row is passed on, including rows that failed IsCorrectData.
      new Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList.BanInTournamentActionLogic(selectedObjects.Cast<Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList.IDataForBunUnbanAction>(), server).Call(false);
    }
  }
}
