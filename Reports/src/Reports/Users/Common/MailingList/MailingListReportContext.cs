using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// Runs a mailing list report: its node's list is the report's BLMailingListBase, holding the
    /// loaded rows and their query, on which the selection and sending actions work.
    /// </summary>
    public class MailingListReportContext : ReportGridContext
    {
        public MailingListReportContext(ReportDescriptor descriptor, IServer server, BLBase rootObject = null)
            : base(descriptor, server, rootObject)
        {
        }

        public override object CurrentNode
        {
            get
            {
                var list = (BLMailingListBase)ViewList;
                if (list == null)
                    return base.CurrentNode;
                list.SetRows(Rows);
                return new BLReportNode(Descriptor, list);
            }
        }
    }
}
