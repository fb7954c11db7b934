using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// A report shown as a grid of its rows.
    /// </summary>
    public class ReportGridContext : ReportContext
    {
        public ReportGridContext(ReportDescriptor descriptor, IServer server, BLBase rootObject = null)
            : base(descriptor, server, rootObject)
        {
        }
    }
}
