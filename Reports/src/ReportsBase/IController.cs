using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// The open report as its actions see it: the server, the selected rows and the explorer's root
    /// object.
    /// </summary>
    public interface IController
    {
        IServer CurrentServer { get; }

        IReportContext CurrentReportContext { get; }

        IReadOnlyList<BLBase> SelectedObjects { get; }

        /// <summary>
        /// The first selected row, or null when nothing is selected.
        /// </summary>
        BLBase FirstSelectedObject { get; }

        /// <summary>
        /// The object the explorer was opened for; null in the server explorer.
        /// </summary>
        BLBase GetRootObject();

        /// <summary>
        /// Follows the links of rows by name.
        /// </summary>
        ILinksManager LinksManager { get; }

        /// <summary>
        /// The open report node (a Nodes.BLReportNode); null where no report is open.
        /// </summary>
        object CurrentNode { get; }
    }
}
