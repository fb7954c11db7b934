using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase.Nodes
{
    /// <summary>
    /// An open report as a node of its explorer: its descriptor and the list of rows it loaded.
    /// </summary>
    public class BLReportNode
    {
        public BLReportNode(ReportDescriptor descriptor, IReadOnlyList<BLBase> list)
        {
            Descriptor = descriptor;
            List = list;
        }

        public ReportDescriptor Descriptor { get; }

        public IReadOnlyList<BLBase> List { get; }
    }
}
