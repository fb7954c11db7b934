/*
 * Arguments for approving a payment: the payment, cashout means, a rolled-back amount, a comment
 * and an email template guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TSetWebmasterPaymentApproveArgs : TBaseTransportObject
	{
		public string comment;
		public TGuid emailTemplate;
		public TCashoutMean[] means;
		public TWebmasterPayment payment;
		public TMoney rolledBack;

		public TSetWebmasterPaymentApproveArgs()
		{
		}
	}
}
