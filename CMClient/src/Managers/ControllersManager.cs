using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Managers
{
    /// <summary>
    /// The explorers and reports open in the main window; each report is run by its report context,
    /// the controller that its actions see.
    /// </summary>
    public class ControllersManager
    {
        private readonly ObservableCollection<ExplorerContext> explorers = new ObservableCollection<ExplorerContext>();
        private readonly ObservableCollection<ReportContext> controllers = new ObservableCollection<ReportContext>();
        private readonly Dictionary<ReportContext, ExplorerContext> reportExplorers = new Dictionary<ReportContext, ExplorerContext>();

        public ControllersManager()
        {
            Explorers = new ReadOnlyObservableCollection<ExplorerContext>(explorers);
            Controllers = new ReadOnlyObservableCollection<ReportContext>(controllers);
        }

        /// <summary>
        /// The program's one manager; it shows the explorers that links and reports open by Id.
        /// </summary>
        public static ControllersManager Instance { get; } = CreateInstance();

        public ReadOnlyObservableCollection<ExplorerContext> Explorers { get; }

        public ReadOnlyObservableCollection<ReportContext> Controllers { get; }

        /// <summary>
        /// Opens the explorer for the object with rootId (for the server itself when null) and
        /// loads its root report, whose row becomes the explorer's root object.
        /// </summary>
        public async Task<ExplorerContext> OpenExplorer(ExplorerDescriptor descriptor, IServer server, BLGUID rootId)
        {
            var explorer = new ExplorerContext(descriptor, server, rootId);
            explorers.Add(explorer);
            if (rootId != null && descriptor.RootReport != null)
            {
                ReportContext root = await OpenReport(descriptor.RootReport, explorer);
                explorer.RootObject = root.Rows.FirstOrDefault();
            }
            return explorer;
        }

        /// <summary>
        /// Closes the explorer and the reports opened from it.
        /// </summary>
        public void CloseExplorer(ExplorerContext explorer)
        {
            explorers.Remove(explorer);
            foreach (ReportContext report in reportExplorers.Where(pair => pair.Value == explorer).Select(pair => pair.Key).ToList())
                CloseReport(report);
        }

        /// <summary>
        /// Opens one of the explorer's reports, in the context class that its descriptor names, and
        /// loads its rows; an admin without its permission is refused. A failed load leaves the
        /// report open and empty, and the shell shows the error (SimplifiedServiceCall.CallFailed).
        /// A report below another (parentReport) is for the rows selected in that report where it
        /// is open in the same explorer.
        /// </summary>
        public async Task<ReportContext> OpenReport(ReportDescriptor descriptor, ExplorerContext explorer, ReportDescriptor parentReport = null)
        {
            var context = (ReportContext)Activator.CreateInstance(descriptor.ReportContexType ?? typeof(ReportGridContext),
                descriptor, explorer.Server, explorer.RootObject);
            // The root report, loaded before the object is known, is limited to the object's id.
            if (explorer.RootObject == null && explorer.RootId != null && context.CurrentFilter is IGUIDListFilter filter)
                filter.Ids = new BLGUIDList { explorer.RootId };
            ReportContext parent = parentReport == null ? null : controllers.LastOrDefault(open =>
                reportExplorers[open] == explorer && open.Descriptor.GetType() == parentReport.GetType());
            if (parent != null)
                descriptor.SetParentRows(context.CurrentFilter, parent.SelectedObjects, parent.CurrentFilter.QueryId);
            if (!context.IsAllowed)
            {
                context.Dispose();
                throw new TorsatraException("You have no permission to open " + descriptor.Title + ".");
            }
            controllers.Add(context);
            reportExplorers[context] = explorer;
            await context.LoadAsync();
            return context;
        }

        public void CloseReport(ReportContext context)
        {
            reportExplorers.Remove(context);
            if (controllers.Remove(context))
                context.Dispose();
        }

        private static ControllersManager CreateInstance()
        {
            var manager = new ControllersManager();
            ExplorerRegistry.Instance.ExplorerOpening += async (descriptor, guid) =>
            {
                try
                {
                    await manager.OpenExplorer(descriptor, guid.Server, guid);
                }
                catch (Exception e)
                {
                    MessageHelper.ProcessError(e);
                }
            };
            return manager;
        }
    }
}
