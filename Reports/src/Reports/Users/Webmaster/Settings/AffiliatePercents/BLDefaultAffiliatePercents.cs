/*
 * A row type for default affiliate percents. It reuses the constructors and columns of
 * BLAffPercents. Callers pass it as the result type of the percent-saving logic, where it takes
 * the place of BLAffPercents.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	[ClassVersion("1.6")]
	internal class BLDefaultAffiliatePercents : BLAffPercents
	{
		protected BLDefaultAffiliatePercents(TAffiliateMoneyParameter transport, IServer server)
			: base(transport, server)
		{
		}

		protected BLDefaultAffiliatePercents(TAffiliatePercentParameter transport, IServer server)
			: base(transport, server)
		{
		}

		protected BLDefaultAffiliatePercents()
		{
		}

		public override string[] GetOrderProperties()
		{
			return new string[4] { "RevenueProgram", "Parameter", "Percent", "ChangeDate" };
		}
	}
}
