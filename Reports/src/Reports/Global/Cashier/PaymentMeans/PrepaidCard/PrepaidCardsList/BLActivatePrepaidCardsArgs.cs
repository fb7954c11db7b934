/*
 * Holds the card identifiers and payment type for a card activation request and converts both into
 * a TActivatePrepaidCardsArgs when CreateTransport is called.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;

	internal class BLActivatePrepaidCardsArgs : ITransportable<TActivatePrepaidCardsArgs>
	{
		private readonly BLPrepaidCardIdentifiers identifiers;

		private readonly BLBaseGUID paymentType;

		public BLActivatePrepaidCardsArgs(BLPrepaidCardIdentifiers identifiers, BLBaseGUID paymentType)
		{
			this.identifiers = identifiers;
			this.paymentType = paymentType;
		}

		public TActivatePrepaidCardsArgs CreateTransport()
		{
			// The identifiers convert themselves through their own CreateTransport, so they must
			// be non-null here; the payment type GUID goes through TLConverter.PrepareGuid.
			return new TActivatePrepaidCardsArgs
			{
				identifiers = this.identifiers.CreateTransport(),
				paymentType = TLConverter.PrepareGuid(this.paymentType)
			};
		}
	}
}
