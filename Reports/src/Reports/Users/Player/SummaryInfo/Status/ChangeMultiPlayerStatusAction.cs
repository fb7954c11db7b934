/*
 * Base of the multi-row status actions. A subclass names the action type, and the same CanChange
 * test both enables the action and picks which of the selected players are sent. The resulting
 * bean goes to ChangePlayerStatusActionLogic with the controller's current server and report
 * context.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    /// <summary>
    /// Changes the status of the selected players; offered when some of them can take it, and
    /// sends only those.
    /// </summary>
    internal abstract class ChangeMultiPlayerStatusAction : MultiSelectionReportAction
    {
        protected abstract ChangePlayerStatusBean.ActionTypes ActionType { get; }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Uses Any, not All: one eligible player in the selection is enough to enable the
            // action.
            return selectedObjects.Cast<BLPlayerSummaryInfo>().Any(player => ChangePlayerStatusActionLogic.CanChange(player, ActionType));
        }

        protected override void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            // Players that cannot take the status are left out without notice. The query is
            // deferred, so the filter runs when the bean enumerates it.
            IEnumerable<BLBaseGUID> ids = selectedObjects.Cast<BLPlayerSummaryInfo>()
                .Where(player => ChangePlayerStatusActionLogic.CanChange(player, ActionType))
                .Select(player => (BLBaseGUID)player.Guid);
            var bean = new ChangePlayerStatusBean(ActionType, ids);
            new ChangePlayerStatusActionLogic(bean, controller.CurrentServer, controller.CurrentReportContext).Call();
        }
    }
}
