using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    /// <summary>
    /// The controller of a report of the Server Explorer: the object of an action is the row
    /// selected in it.
    /// </summary>
    public class BLServersController : ReportGridContext
    {
        public BLServersController(ReportDescriptor descriptor, IServer server, BLBase rootObject = null)
            : base(descriptor, server, rootObject)
        {
        }
    }
}
