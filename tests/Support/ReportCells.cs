using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Tests.Support
{
    /// <summary>
    /// What a report shows in a row's cell of the named column.
    /// </summary>
    internal static class ReportCells
    {
        public static object Cell(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetValue(row);
    }
}
