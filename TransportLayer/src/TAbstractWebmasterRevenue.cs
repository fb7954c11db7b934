/*
 * Extends TAbstractRevenue with one campaign reference and adds no behaviour.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TAbstractWebmasterRevenue : TAbstractRevenue
	{
		public TCampaign campaign;

		public TAbstractWebmasterRevenue()
		{
		}
	}
}
