/*
 * A view list that loads the context objects' own percents, using a filter with defaultPercents
 * set to false.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	internal class BLAffPercentsList : BLViewListBase
	{
		protected override object[] GetLoadParameters()
		{
			return new object[1]
			{
				new BLAffPercentsFilter(new BLGUIDList(base.ContextIdObjects), defaultPercents: false)
			};
		}
	}
}
