/*
 * Offers lock or unlock for a single selected affiliate row, with the constructor flag choosing
 * the direction. CheckState enables the action only when the row's status matches the one the
 * direction needs. Execute wraps the row in a one-element array and passes it, with the row's own
 * server, to WebmasterStatusActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal abstract class WebmasterStatusAffiliateAction : SingleSelectionAction
    {
        private readonly bool lockWebmaster;

        protected WebmasterStatusAffiliateAction(bool lockWebmaster)
        {
            this.lockWebmaster = lockWebmaster;
        }

        /// <summary>
        /// Same status rule as the multi-selection action, applied to one row.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            ServerConstants.BLWebmasterStatuses constants = SessionDataCache.Instance[selectedObject.Server].Constants.WebmasterStatuses;
            BLBaseGUID needStatus = lockWebmaster ? constants.Active : constants.Locked;
            // The cast throws InvalidCastException unless the row is a summary row. For locking,
            // an Active row returns true and a Locked row returns false.
            return ((BLWebmasterSummaryInfo) selectedObject).Status.Selected.Equals(needStatus);
        }

        protected override void Execute(BLBase selectedObject)
        {
            new WebmasterStatusActionLogic().Call(new[] {selectedObject}, selectedObject.Server, lockWebmaster);
        }
    }
}
