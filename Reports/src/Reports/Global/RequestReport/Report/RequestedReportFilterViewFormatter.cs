/*
 * Supplies the text shown for a requested report's filter view by choosing a formatter from the
 * view's runtime type. Tournament-statistics and player-deposit-limits views get their own
 * formatters, and every other view gets the default FilterViewFormatter.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    internal class
        RequestedReportFilterViewFormatter : StringValuePropertyFormatter<BLBaseReportFilterView>
    {
        public override string Format(BLBaseReportFilterView filterView, Base.BLReportBase context)
        {
            return GetFormatter(filterView).Format(filterView);
        }

        /// <summary>
        /// A new formatter is created on each call. A view type with no case here gets the default
        /// output rather than an error.
        /// </summary>
        public static FilterViewFormatter GetFormatter(BLBaseReportFilterView filterView)
        {
            switch (filterView)
            {
                case BLTournamentStatisticsFilterView _:
                    return new TournamentStatisticsFilterViewFormatter();
                case BLPlayerDepositLimitsFilterView _:
                    return new PlayerDepositLimitsFilterViewFormatter();
                default:
                    return new FilterViewFormatter();
            }
        }
    }
}
