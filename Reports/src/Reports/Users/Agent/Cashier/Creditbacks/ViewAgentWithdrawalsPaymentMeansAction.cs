/*
 * Connects the view payment means action to withdrawal rows by casting the selection to
 * BLAgentCreditback.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks
{
	using Com.Torsatra.ServiceManager.BizLogic;

	internal class ViewAgentWithdrawalsPaymentMeansAction : ViewAgentPaymentMeansBaseAction
	{
		protected override bool IsPaymentMeansIdCorrect(BLBase selectedObject)
		{
			// The action is enabled only when the withdrawal carries a payment means key.
			return ((BLAgentCreditback)selectedObject).PaymentMeansId != null;
		}

		protected override BLBaseGUID GetPaymentMeansId(BLBase selectedObject)
		{
			return ((BLAgentCreditback)selectedObject).PaymentMeansId;
		}

		protected override BLBaseGUID GetPaymentSystemId(BLBase selectedObject)
		{
			// The payment system type key is what the base action resolves to a payment means
			// type.
			return ((BLAgentCreditback)selectedObject).PaymentSystemTypeId;
		}
	}
}
