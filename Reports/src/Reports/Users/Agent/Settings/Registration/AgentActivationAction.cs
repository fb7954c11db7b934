/*
 * Multi-selection action that activates agent accounts. CheckState allows it only when every
 * selected agent has the Pending status from the session's cached constants. Execute asks the user
 * to confirm, then sends one asynchronous SET_AGENT_STATUS call that carries the GUIDs of all
 * selected objects and the Active status.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration
{
    class AgentActivationAction : MultiSelectionReportAction
    {
        #region Overrides of MultiSelectionReportAction

        public override string GetCaption()
        {
            return "Activate";
        }

        protected override string Permission { get; } = "Activate agent account (Server Explorer)";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Takes the server from the first selected object, so the selection must not be empty;
            // First throws on an empty list.
            BLBaseGUID pendingStatus = GetAgentStatuses(selectedObjects.First().Server).Pending;
            // The foreach casts each item to BLAgentSummaryInfo, so any other selected type
            // throws; one agent that is not pending makes the result false.
            foreach (BLAgentSummaryInfo t in selectedObjects)
                if (!t.Status.Selected.Equals(pendingStatus))
                    return false;

            return true;
        }

        private static BLAgentStatuses GetAgentStatuses(IServer server)
        {
            return SessionDataCache.Instance[server].Constants.AgentStatuses;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Any answer other than Yes, including closing the dialog, returns before any server
            // call is made.
            if (MessageHelper.ShowQuestionMessage(Resources.ACTIVATION_ACTION) != DialogResult.Yes)
                return;
            CasinoServiceMethodCall casinoServiceMethodCall = new CasinoServiceMethodCall(MethodIdCM.SET_AGENT_STATUS, new object[] { TLConverter.PrepareGUIDArray(selectedObjects), GetAgentStatuses(server).Active }, server);
            casinoServiceMethodCall.StartAsync();
        }

        #endregion Overrides of MultiSelectionReportAction
    }
}
