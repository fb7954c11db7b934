/*
 * Hands the players behind the highlighted mass bonus list rows, with the current server, to
 * GiveBonusAction. The inherited multi-selection logic enables the action only when at least one
 * row is selected and the permission check passes.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList
{
    /// <summary>
    /// Gives a bonus to the players of the highlighted rows of the mass bonus list.
    /// </summary>
    class GiveBonusForMassBonusListAction : MultiSelectionReportAction
    {
        protected override string Permission
        {
            get { return "Give player a bonus (Server Explorer)"; }
        }

        public override string GetCaption()
        {
            return "Give a bonus";
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Cast is lazy, so a selected row that is not an IPlayerSummaryInfo throws
            // InvalidCastException only when the player sequence is enumerated, not on this line.
            GiveBonusAction.Execute(selectedObjects.Cast<IPlayerSummaryInfo>().Select(row => row.Player), server);
        }
    }
}
