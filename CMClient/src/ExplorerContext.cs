using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.CMClient
{
    /// <summary>
    /// An explorer open in the main window: the Server Explorer, or an explorer opened for an
    /// object (a player, an agent...), whose reports then show that object's data. It is the
    /// controller of the explorer's own actions (its ActionTree), which act on the server or on the
    /// object.
    /// </summary>
    public class ExplorerContext : IController
    {
        public ExplorerContext(ExplorerDescriptor descriptor, IServer server, BLGUID rootId)
        {
            Descriptor = descriptor;
            Server = server;
            RootId = rootId;
            Tree = ExplorerTreeNode.Build(descriptor, server);
        }

        public ExplorerDescriptor Descriptor { get; }

        public IServer Server { get; }

        IServer IController.CurrentServer => Server;

        IReportContext IController.CurrentReportContext => null;

        IReadOnlyList<BLBase> IController.SelectedObjects => RootObject == null ? new BLBase[0] : new[] { RootObject };

        BLBase IController.FirstSelectedObject => RootObject;

        ILinksManager IController.LinksManager => LinksManager.Instance;

        object IController.CurrentNode => null;

        /// <summary>
        /// The id of the object the explorer is open for; null in the Server Explorer.
        /// </summary>
        public BLGUID RootId { get; }

        /// <summary>
        /// The object as the explorer's root report shows it, once that report has loaded.
        /// </summary>
        public BLBase RootObject { get; internal set; }

        public IReadOnlyList<ExplorerTreeNode> Tree { get; }

        public BLBase GetRootObject()
        {
            return RootObject;
        }

        public string Title => RootId == null ? Descriptor.Name : Descriptor.ShortName + ": " + ((RootObject as BLBaseSMObject)?.GetCaption() ?? (object)RootId);
    }
}
