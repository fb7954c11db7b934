/*
 * Identifiable campaign statistics: hits, referred players and webmasters, depositor and deposit
 * counts, deposit sum and average, revenues and their total, and a regsPerHits ratio. Each figure
 * is a stored field; nothing here derives the average, the ratio or the total.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TRevenueFromCampaign : TIdentifiableTransportObject
	{
		public TMoney averageDeposit;
		public TCampaign campaign;
		public long depositors;
		public long depositsCount;
		public TMoney depositsSum;
		public long hits;
		public long referredPlayers;
		public long referredWebmasters;
		public double regsPerHits;
		public TMoney revenueFromPlayers;
		public TMoney revenueFromWebmasters;
		public TMoney totalRevenue;

		public TRevenueFromCampaign()
		{
		}
	}
}
