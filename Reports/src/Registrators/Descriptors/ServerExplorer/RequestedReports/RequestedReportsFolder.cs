/*
 * Builds the "Requested reports" folder from two descriptors, the requested reports list and
 * statistics, marked with the REQUESTED_REPORTS feature key.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RequestedReports
{
    [Feature(FeatureKeys.REQUESTED_REPORTS)]
    public class RequestedReportsFolder : ReportFolder
    {
        /// <summary>
        /// A fresh instance of each descriptor is created for every folder instance. The list comes
        /// before statistics.
        /// </summary>
        public RequestedReportsFolder()
            : base("Requested reports",
                new ITreeConfigReportItem[]
                    {
                        new RequestedReportsDescriptor(),
                        new StatisticsDescriptor()
                    })
        {}
    }
}
