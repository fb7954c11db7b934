/*
 * Menu action that lifts table bans for the selected online-player rows. It is enabled only when
 * every row's session type is Poker or Chinese and at least one row passes IsCorrectData against
 * the active ban status. The action needs the same "Ban player" permission as the ban action.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
  internal class UnbanOnlinePlayerAction : UnbanBaseAction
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
      return "Unban player on table";
    }

    protected override bool CheckState(IList<BLBase> selectedObjects)
    {
      List<BLOnlinePlayer> source = selectedObjects.Cast<BLOnlinePlayer>().ToList<BLOnlinePlayer>();
      Com.Torsatra.ServiceManager.BizLogic.IServer server = source.First<BLOnlinePlayer>().Server;
      Com.Torsatra.ServiceManager.Reports.Common.BLConstants constants = SessionDataCache.Instance[server].Constants;
      Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLOnlinePlayersSessionType onlinePlayersSessionType = constants.OnlinePlayersSessionType;
      BLBaseGUID active = constants.BanStatuses.Active;
      bool anyRowPassed = false;
      foreach (BLOnlinePlayer data in (IEnumerable<BLOnlinePlayer>) source)
      {
        // For example, with rows [Poker, tournament], the second row returns false even if the
        // first already passed.
        if (!data.SessionType.Selected.Equals(onlinePlayersSessionType.Poker) && !data.SessionType.Selected.Equals(onlinePlayersSessionType.Chinese))
          return false;
        // Once a row passes, the short-circuit skips further IsCorrectData calls, but the loop
        // still checks every row's session type.
        if (!anyRowPassed && this.IsCorrectData(data, active))
          anyRowPassed = true;
      }
      return anyRowPassed;
    }

    protected override void Execute(IList<BLBase> selectedObjects, Com.Torsatra.ServiceManager.BizLogic.IServer server)
    {
      // All selected rows go to UnbanOnTableActionLogic, not just the ones that passed
      // IsCorrectData.
      new Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList.UnbanOnTableActionLogic(selectedObjects.Cast<Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList.IDataForBunUnbanAction>(), server).Call();
    }
  }
}
