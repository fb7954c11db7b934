/*
 * Webmaster revenue entry that adds a referredPlayer reference.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TRevenueFromPlayers : TAbstractWebmasterRevenue
	{
		public TPlayer referredPlayer;

		public TRevenueFromPlayers()
		{
		}
	}
}
