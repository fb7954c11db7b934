using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// Base of the actions that put the players of the highlighted mailing list rows into player
    /// groups or take them out.
    /// </summary>
    internal abstract class BaseIncludeExcludePlayerGroupsForMailingListAction : MultiSelectionReportAction
    {
        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            Execute(selectedObjects.Cast<IPlayerSummaryInfo>().ToList(), server);
        }

        protected abstract void Execute(IReadOnlyList<IPlayerSummaryInfo> players, IServer server);
    }
}
