using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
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

        /// <summary>
        /// The rows that the report shows, in the order shown.
        /// </summary>
        IEnumerable<BLBase> GetObjectsFromView();
    }
}
