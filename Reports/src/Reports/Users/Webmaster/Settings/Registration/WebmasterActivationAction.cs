/*
 * Activates pending affiliate accounts chosen in a multi-row list. CheckState enables the action
 * only when every selected row is in the server's Pending status. Execute asks for confirmation,
 * gathers the affiliates' GUIDs and sends one asynchronous status-change call that sets them to
 * the Active constant.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using Com.Torsatra.ServiceManager.Reports.Properties;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
    using Com.Torsatra.ServiceManager.ReportsBase;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

    internal class WebmasterActivationAction : MultiSelectionReportAction
    {
        public override string GetCaption() => 
            "Activate";

        protected override string Permission => 
            "Activate affiliate account (Server Explorer)";

        /// <summary>
        /// Statuses are read from the first row's server, so that row must exist. The foreach casts
        /// every row to BLWebmasterSummaryInfo and throws on any other type. A single non-pending
        /// row disables the action for the whole selection.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            BLWebmasterStatuses webmasterStatuses = GetWebmasterStatuses(selectedObjects[0].Server);

            foreach(BLWebmasterSummaryInfo row in selectedObjects)
            {

                if(!row.Status.Selected.Equals(webmasterStatuses.Pending))
                    return false;
            }

            return true;
        }

        private static BLWebmasterStatuses GetWebmasterStatuses(IServer server) => 
            SessionDataCache.Instance[server].Constants.WebmasterStatuses;

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Any answer other than Yes leaves without building or sending a call.
            if(MessageHelper.ShowQuestionMessage(Resources.ACTIVATION_ACTION) != System.Windows.Forms.DialogResult.Yes)
                return;

            BLGUIDListFilter ids = new BLGUIDListFilter();

            // Rows that are not BLWebmasterSummaryInfo are skipped here, not rejected, so only
            // matching rows contribute GUIDs.
            foreach(BLBase row in selectedObjects)
            {
                if(row is BLWebmasterSummaryInfo summaryInfo)
                    ids.Ids.Add(summaryInfo.Webmaster.Guid);
            }

            // The GUIDs are sent as the ids to change and, through the list's fragment keys, are the
            // routing key for the call; the new status is the server's Active constant.
            CasinoServiceMethodCall call =
                    new CasinoServiceMethodCall(
                        MethodIdCM.SET_W_MASTER_STATUS,
                        new object[]
                        {
                            TLConverter.PrepareGUIDArray(ids.Ids),
                            GetWebmasterStatuses(server).Active
                        },
                        null,
                        ids.Ids.GetFragmentKeys());

            // Starts the call and returns without waiting for the server's reply.
            call.StartAsync();
        }
    }
}
