/*
 * Arguments with an id array, arrays of money and percent parameters, and two flags, forDefault
 * and forExistWM.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TSetWMasterPercentArgs : TBaseTransportObject
	{
		public bool forDefault;
		public bool forExistWM;
		public TGuid[] ids;
		public TAffiliateMoneyParameter[] moneyParameters;
		public TAffiliatePercentParameter[] percentParameters;

		public TSetWMasterPercentArgs()
		{
		}
	}
}
