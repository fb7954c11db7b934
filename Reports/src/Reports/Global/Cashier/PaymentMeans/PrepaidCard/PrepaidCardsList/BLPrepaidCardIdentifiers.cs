/*
 * Identifies the cards for a request either by an explicit GUID list or by a collection of ranges.
 * Each constructor sets one of the two and leaves the other null. CreateTransport always passes
 * the GUID list to PrepareGUIDArray, whether or not it is null, but converts the ranges only when
 * present, so range mode sends ranges and GUID mode leaves cardRanges unset.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using System.Collections.Generic;

	internal class BLPrepaidCardIdentifiers : ITransportable<TPrepaidCardIdentifiers>
	{
		private readonly BLGUIDList cardGuids;

		private readonly ICollection<BLPrepaidCardsRange> cardRanges;

		public BLPrepaidCardIdentifiers(ICollection<BLPrepaidCardsRange> cardRanges)
		{
			this.cardRanges = cardRanges;
		}

		public BLPrepaidCardIdentifiers(BLGUIDList cardGuids)
		{
			this.cardGuids = cardGuids;
		}

		public TPrepaidCardIdentifiers CreateTransport()
		{
			TPrepaidCardIdentifiers tprepaidCardIdentifiers = new TPrepaidCardIdentifiers();
			tprepaidCardIdentifiers.cardGuids = TLConverter.PrepareGUIDArray(this.cardGuids);
			if (this.cardRanges != null)
			{
				// Each range is converted as a business object into a TPrepaidCardsRange array.
				tprepaidCardIdentifiers.cardRanges = TLConverter.PrepareBizObjectListToTransportArray<TPrepaidCardsRange, BLPrepaidCardsRange>(this.cardRanges);
			}
			return tprepaidCardIdentifiers;
		}
	}
}
