using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// A report of one object shown as a layout of its properties; the actions act on that object.
    /// </summary>
    public class LayoutReportGridContext : ReportGridContext
    {
        public LayoutReportGridContext(ReportDescriptor descriptor, IServer server, BLBase rootObject = null)
            : base(descriptor, server, rootObject)
        {
            RowsChanged += (sender, args) => Select(Rows.Count > 0 ? new[] { Rows[0] } : new BLBase[0]);
        }
    }
}
