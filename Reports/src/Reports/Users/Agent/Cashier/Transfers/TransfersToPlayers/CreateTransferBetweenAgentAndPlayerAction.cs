/*
 * Provides the "Transfer" action for a referred player selected in the agent explorer. It is
 * enabled only for players that have not moved, and it is gated by the named permission. It opens
 * the agent-to-player transfer logic with the explorer's root summary object.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers
{
    internal class CreateTransferBetweenAgentAndPlayerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Transfer";
        }

        protected override string Permission
        {
            get
            {
                return "Make transfer to referred player (Agent Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the selection is always a BLAgentReferredPlayer.
            return !((BLAgentReferredPlayer)selectedObject).IsMoved;
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var obj = (BLAgentReferredPlayer)selectedObject;
            // The root object supplies the agent side of the transfer.
            var rootObj = (BLAgentSummaryInfo) controller.GetRootObject();

            new CreateTransferBetweenAgentAndPlayerActionLogic(obj, rootObj).Call();
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Only the overload that receives a controller is supported, since the root object
            // comes from the controller.
            throw new NotSupportedException();
        }
    }
}
