using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.CMClient
{
    /// <summary>
    /// A node of an explorer's tree as the admin of a server sees it: a folder, or a report with
    /// the reports beneath it.
    /// </summary>
    public class ExplorerTreeNode
    {
        private ExplorerTreeNode(ITreeConfigReportItem item, IReadOnlyList<ExplorerTreeNode> children, ReportDescriptor parentReport)
        {
            Title = item.Title;
            Report = item as ReportDescriptor;
            Children = children;
            ParentReport = parentReport;
        }

        public string Title { get; }

        /// <summary>
        /// The report that the node opens; null for a folder.
        /// </summary>
        public ReportDescriptor Report { get; }

        public IReadOnlyList<ExplorerTreeNode> Children { get; }

        /// <summary>
        /// The report of the node above, whose selected rows this node's report is for; null below
        /// a folder.
        /// </summary>
        public ReportDescriptor ParentReport { get; }

        /// <summary>
        /// The nodes of the explorer's tree that the admin logged in to the server may open: a node
        /// whose class names features needs them on the server, a report needs one of its
        /// permissions, and a folder is shown while it shows a node.
        /// </summary>
        public static IReadOnlyList<ExplorerTreeNode> Build(ExplorerDescriptor explorer, IServer server)
        {
            return Build(explorer.ReportTree, server, null);
        }

        private static IReadOnlyList<ExplorerTreeNode> Build(IEnumerable<ITreeConfigReportItem> items, IServer server, ReportDescriptor parentReport)
        {
            var nodes = new List<ExplorerTreeNode>();
            foreach (ITreeConfigReportItem item in items ?? Enumerable.Empty<ITreeConfigReportItem>())
            {
                if (item == null || !FeatureVisibility.IsVisible(item.GetType(), server))
                    continue;
                var report = item as ReportDescriptor;
                if (report != null && !PermissionsUtils.Check(report.PermissionsInfo, server))
                    continue;
                IReadOnlyList<ExplorerTreeNode> children = Build(item.ReportTree, server, report);
                if (report == null && children.Count == 0)
                    continue;
                nodes.Add(new ExplorerTreeNode(item, children, parentReport));
            }
            return nodes;
        }
    }
}
