/*
 * Base for the lock and unlock actions on the summary report. The flag given by the subclass picks
 * which status a row must have to be changed, and both enabling the action and executing it use
 * that same filter.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    internal abstract class WebmasterStatusAction : MultiSelectionReportAction
    {
        private readonly bool lockWebmaster;

        protected WebmasterStatusAction(bool lockWebmaster)
        {
            this.lockWebmaster = lockWebmaster;
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetActiveAffiliates(selectedObjects).Any();
        }

        private IEnumerable<BLBase> GetActiveAffiliates(IEnumerable<BLBase> affiliates)
        {
            IServer server = affiliates.First().Server;
            ServerConstants.BLWebmasterStatuses constants = SessionDataCache.Instance[server].Constants.WebmasterStatuses;
            // Locking picks rows that are now Active and unlocking picks rows that are now Locked.
            // The constants come from the session cache of the first row's server.
            BLBaseGUID needStatus = lockWebmaster ? constants.Active : constants.Locked;
            return from affiliate in affiliates.Cast<BLWebmasterSummaryInfo>() where affiliate.Status.Selected.Equals(needStatus) select affiliate;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Rows already in the target status are dropped. For example, with three rows selected
            // of which one is already locked, Lock sends two ids.
            IList<BLBase> selected = GetActiveAffiliates(selectedObjects).ToList();
            new WebmasterStatusActionLogic().Call(selected, server, lockWebmaster);
        }
    }
}
