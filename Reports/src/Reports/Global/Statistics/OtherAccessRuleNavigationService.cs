/*
 * Access rule navigation set up for statistics data filters: it passes fixed captions and the area
 * types to the base and sets the user type to empty.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class OtherAccessRuleNavigationService : AccessRuleNavigationService
	{
		public OtherAccessRuleNavigationService(
			IServer server,
			BLBaseGUID[] creatableAccessAreasTypes,
			BLBaseGUID selectedAccessAreasTypes) :
			base(
				server,
				"Create access rule",
				"Edit player access rule",
				"View player access rule",
				creatableAccessAreasTypes,
				selectedAccessAreasTypes)
		{
			// EmptyGuid replaces the user type; PlayerStatisticsService also loads these rules
			// with EmptyGuid as the first argument.
			this.UserType = BLBaseGUID.EmptyGuid;
		}
	}
}
