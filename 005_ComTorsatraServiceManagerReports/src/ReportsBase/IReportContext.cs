namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// An open report: the filter it was loaded with, and its reload.
    /// </summary>
    public interface IReportContext
    {
        /// <summary>
        /// The report's filter, a BLReportBaseFilter of the descriptor's FilterReportType.
        /// </summary>
        object CurrentFilter { get; }

        void ReloadReport();
    }
}
