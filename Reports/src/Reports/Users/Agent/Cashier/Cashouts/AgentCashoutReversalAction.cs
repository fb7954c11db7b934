/*
 * Agent Explorer action that reverses an open agent cashout request. CheckState uses the same
 * Opened-status test as the approve action. Execute asks the user to confirm, then sends the
 * cashout, wrapped as a BLNewAgentCashoutRequest, to the reversal method asynchronously.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
	class AgentCashoutReversalAction : SingleSelectionAction
	{
		#region Implementation of IReportAction

		public override string GetCaption()
		{
			return "Cashout reversal";
		}

		#region implemented abstract member of SingleSelectionReportAction

		protected override string Permission
		{
			get { return "Reverse agent cashout (Agent Explorer)"; }
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			BLAgentCashout cashoutRequest = (BLAgentCashout)selectedObject;
			BLBaseGUID openedStatus = SessionDataCache.Instance[cashoutRequest.Server].Constants.CashoutStatus.Opened;
			return cashoutRequest.Status.Selected.Equals(openedStatus);
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLAgentCashout cashout = (BLAgentCashout)selectedObject;
			// Only an explicit No stops the action; any other dialog result goes on to the
			// reversal call.
			if(MessageHelper.ShowQuestionMessage(Resources.Q_REVERSAL_AGENT_CASHOUT) == DialogResult.No)
				return;
			// No completion callback is passed, so this action gets no result back from the call.
			SimplifiedServiceCall.AsyncCall(
				MethodIdCM.SET_AGENT_CASHOUT_REQUEST_REVERSAL,
				cashout.Server,
				new object[] { new BLNewAgentCashoutRequest(cashout)});
		}

		#endregion

		#endregion
	}
}
