/*
 * Menu action on tournament player rows, also gated by the "Ban player" permission. It is
 * available when at least one selected row passes the base's IsCorrectData check against the
 * active ban status. Executing it hands all selected rows to the tournament unban logic.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    /// <summary>
    /// Lifts the tournament bans of the selected tournament players.
    /// </summary>
    internal class UnbanInTournamentAction : UnbanBaseAction
    {
        protected override string Permission => "Ban player";

        public override string GetCaption()
        {
            return "Unban player in tournament";
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The active status GUID comes from the first selected row's server and is used to
            // test every row.
            BLBaseGUID active = SessionDataCache.Instance[selectedObjects.First().Server].Constants.BanStatuses.Active;
            return selectedObjects.Cast<IDataForBunUnbanAction>().Any(data => IsCorrectData(data, active));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            new UnbanInTournamentActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server).Call();
        }
    }
}
