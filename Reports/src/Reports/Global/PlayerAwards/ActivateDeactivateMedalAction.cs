/*
 * Base of the activate and deactivate medal actions. The flag given by the derived class decides
 * both when the action is enabled and which status is sent.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    /// <summary>
    /// Sets the selected medals active or inactive; enabled while a selected medal is in the other
    /// state.
    /// </summary>
    abstract class ActivateDeactivateMedalAction : MultiSelectionReportAction
    {
        readonly bool activate;

        protected ActivateDeactivateMedalAction(bool activate)
        {
            this.activate = activate;
        }

        /// <summary>
        /// Example: for a deactivate action (activate false), a selection of two active medals and
        /// one inactive medal is enabled, because the two active ones differ from false.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return selectedObjects.OfType<BLMedalListItem>().Any(medal => medal.Active != activate);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Sends the ids of all selected objects with the one flag in a single call, including
            // medals that are already in that state.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_MEDAL_STATUS, server,
                new object[] { TLConverter.PrepareGUIDArray(selectedObjects), activate });
        }
    }
}
