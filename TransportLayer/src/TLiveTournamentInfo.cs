/*
 * Identifiable summary of a tournament's money: buy-ins split by source, house revenue, total
 * payouts, currency and status, plus a ticket buy-in count and per-cost ticket summaries.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TLiveTournamentInfo : TIdentifiableTransportObject
	{
		public TMoney bonusBuyIns;
		public TMoney cashBuyIns;
		public TGuid currency;
		public TMoney houseRevenue;
		public string name;
		public TGuid status;
		public TMoney ticketBuIns;
		public int ticketBuyInCount;
		public TTicketSummary[] ticketSummaries;
		public TMoney totalBuyIns;
		public TMoney totalPayouts;
		public TMoney tournamentMoneyBuyIns;

		public TLiveTournamentInfo()
		{
		}
	}
}
