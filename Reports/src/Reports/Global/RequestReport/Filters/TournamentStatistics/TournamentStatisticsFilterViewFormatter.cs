/*
 * Formats a tournament statistics filter for the list as a single name, while the detailed view
 * gets every pair.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
	/// <summary>
	/// A statistics request names one object: the list shows only that name.
	/// </summary>
	internal class TournamentStatisticsFilterViewFormatter : FilterViewFormatter<BLTournamentStatisticsFilterView>
	{
		protected override IReadOnlyList<(string, object)> GetProperties(BLTournamentStatisticsFilterView filterView)
		{
			return filterView.Properties;
		}

		protected override string Format(BLTournamentStatisticsFilterView filterView)
		{
			// OfType drops null values, so the first name present wins. With no tournament but
			// settings named "A", the result is "A". If all three are null, it is null.
			return filterView.Properties.Select(property => property.Item2).OfType<string>().FirstOrDefault();
		}
	}
}
