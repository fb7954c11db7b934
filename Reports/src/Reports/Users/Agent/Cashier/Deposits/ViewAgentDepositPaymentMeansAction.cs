/*
 * Connects the view payment means action to deposit rows by casting the selection to
 * BLAgentDeposit. It returns that row's payment means key and payment system key, and enables the
 * action only when the payment means key is not null.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks;

	internal class ViewAgentDepositPaymentMeansAction : ViewAgentPaymentMeansBaseAction
	{
		protected override bool IsPaymentMeansIdCorrect(BLBase selectedObject)
		{
			// A selection that is not a BLAgentDeposit makes this cast throw InvalidCastException.
			return ((BLAgentDeposit)selectedObject).PaymentMeansId != null;
		}

		protected override BLBaseGUID GetPaymentMeansId(BLBase selectedObject)
		{
			return ((BLAgentDeposit)selectedObject).PaymentMeansId;
		}

		protected override BLBaseGUID GetPaymentSystemId(BLBase selectedObject)
		{
			return ((BLAgentDeposit)selectedObject).PaymentSystemTypeId;
		}
	}
}
