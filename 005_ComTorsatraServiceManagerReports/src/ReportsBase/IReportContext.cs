using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// An open report: the filter it was loaded with, and its reload.
    /// </summary>
    public interface IReportContext
    {
        BLReportBaseFilter CurrentFilter { get; }

        void ReloadReport();
    }
}
