/*
 * Registers RequestedReportFilterViewFormatter as the value formatter for a requested report's
 * FilterView property and marks that property as a memo.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report
{
    internal class RequestedReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLRequestedReport>
    {
        public override void Configure()
        {
            WithProperty(p => p.FilterView)
                .HasValueFormatter<RequestedReportFilterViewFormatter>()
                .AsMemo();
        }
    }
}
