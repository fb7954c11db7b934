/*
 * A view list that loads default percents through the same filter, with defaultPercents set to
 * true.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	internal class BLDefaultPercentsList : BLAffPercentsList
	{
		protected override object[] GetLoadParameters()
		{
			return new object[1]
			{
				new BLAffPercentsFilter(new BLGUIDList(base.ContextIdObjects), defaultPercents: true)
			};
		}
	}
}
