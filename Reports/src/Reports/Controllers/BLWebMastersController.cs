using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    /// <summary>
    /// The controller of a report of the Affiliate Explorer: its root object is the affiliate's
    /// summary.
    /// </summary>
    public class BLWebMastersController : ReportGridContext
    {
        public BLWebMastersController(ReportDescriptor descriptor, IServer server, BLBase rootObject = null)
            : base(descriptor, server, rootObject)
        {
        }
    }
}
