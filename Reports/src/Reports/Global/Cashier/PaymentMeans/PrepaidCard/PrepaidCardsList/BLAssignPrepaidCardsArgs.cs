/*
 * Holds the parameters of a card assignment request (the activate flag, the agent GUID, the card
 * identifiers and the payment type) and copies them into a TAssignPrepaidCardsArgs when
 * CreateTransport is called.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;

	internal class BLAssignPrepaidCardsArgs : ITransportable<TAssignPrepaidCardsArgs>
	{
		/// <summary>
		/// Copied unchanged into the transport's activateCards field.
		/// </summary>
		private readonly bool activateCards;

		private readonly BLBaseGUID agentGuid;

		private readonly BLPrepaidCardIdentifiers identifiers;

		private readonly BLBaseGUID paymentType;

		public BLAssignPrepaidCardsArgs(bool activateCards, BLBaseGUID agentGuid, BLPrepaidCardIdentifiers identifiers, BLBaseGUID paymentType)
		{
			this.activateCards = activateCards;
			this.agentGuid = agentGuid;
			this.identifiers = identifiers;
			this.paymentType = paymentType;
		}

		public TAssignPrepaidCardsArgs CreateTransport()
		{
			// Both GUIDs go through TLConverter.PrepareGuid, while the identifiers use their own
			// CreateTransport and so must not be null.
			return new TAssignPrepaidCardsArgs
			{
				activateCards = this.activateCards,
				agentGuid = TLConverter.PrepareGuid(this.agentGuid),
				identifiers = this.identifiers.CreateTransport(),
				paymentType = TLConverter.PrepareGuid(this.paymentType)
			};
		}
	}
}
