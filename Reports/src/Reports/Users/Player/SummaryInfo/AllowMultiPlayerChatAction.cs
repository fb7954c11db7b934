/*
 * Offers an Allow chat action over selected player summary rows. CheckState enables it only when
 * every row is a player whose chat is off and who is enabled. Execute passes the rows' base GUIDs
 * to AllowPlayerChatActionLogic with true.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
    internal class AllowMultiPlayerChatAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Allow chat";
        }

        protected override string Permission => "Allow Chat (Server Explorer)";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Cast throws InvalidCastException on any row that is not a BLPlayerSummaryInfo, and
            // All returns true for an empty selection.
            return selectedObjects.Cast<BLPlayerSummaryInfo>().All(player => !player.ChatAllowed && UserHelper.IsPlayerEnabled(player));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var ids = selectedObjects.Select(obj => obj.Guid.GetBase()).ToList();
            var logic = new AllowPlayerChatActionLogic();
            logic.Call(ids, true, server);
        }
    }
}
