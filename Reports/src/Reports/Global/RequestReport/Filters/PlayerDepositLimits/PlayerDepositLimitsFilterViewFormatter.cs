using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits
{
	/// <summary>
	/// Adds the choice of players without limits, which is not a property of the filter view's list.
	/// </summary>
	internal class PlayerDepositLimitsFilterViewFormatter : FilterViewFormatter<BLPlayerDepositLimitsFilterView>
	{
		protected override IReadOnlyList<(string, object)> GetProperties(BLPlayerDepositLimitsFilterView filterView)
		{
			return filterView.Properties
				.Concat(new (string, object)[] { ("Show all players", filterView.ShowAll ? "Yes" : "No") })
				.ToList();
		}
	}
}
