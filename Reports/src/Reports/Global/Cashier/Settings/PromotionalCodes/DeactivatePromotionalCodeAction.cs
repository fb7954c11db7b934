/*
 * Offers a multi-row report action that switches the selected promotional codes off. CheckState
 * enables it only when every selected code is active. Execute asks for confirmation, then sends
 * all their ids in one asynchronous server call with the activity flag false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    /// <summary>
    /// Deactivates the selected promotional codes in one server call after the user confirms.
    /// </summary>
    internal class DeactivatePromotionalCodeAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Deactivate promotional code";
        }

        protected override string Permission => "Deactivate promotional code (Server Explorer)";

        /// <summary>
        /// Enabled only when every selected code is active.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The active status constant comes from the session cache of the first selection's
            // server. So at least one object must be selected, and all are taken to share that
            // server.
            BLBaseGUID active = SessionDataCache.Instance[selectedObjects.First().Server].Constants.TransactionPromoCodeStatus.Active;
            // Each selection is cast to BLPromoCodeListItem, so the action fits only that report's
            // rows. One inactive code disables it for the whole selection.
            return selectedObjects.All(selectedObject => ((BLPromoCodeListItem)selectedObject).Status.Selected.Equals(active));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_DEACTIVATE_PROMOTIONAL_CODE) == DialogResult.No)
                return;
            // Arguments are the GUID array of all selections and false for the new activity. The
            // first selection's row type travels with the call.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PROMOTIONAL_CODE_ACTIVITY,
                server,
                new object[] { TLConverter.PrepareGUIDArray(selectedObjects), false },
                selectedObjects.First().GetType());
        }
    }
}
