/*
 * Webmaster revenue entry that adds a referredWebmaster reference.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TRevenueFromWebmaster : TAbstractWebmasterRevenue
	{
		public TWebmaster referredWebmaster;

		public TRevenueFromWebmaster()
		{
		}
	}
}
