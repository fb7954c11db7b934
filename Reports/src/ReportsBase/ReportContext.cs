using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Runs a report descriptor on a server: builds its filter (limited to the explorer's root
    /// object when the filter takes a list of ids), loads the rows through the descriptor's
    /// loading method, and offers the descriptor's actions on the selected rows.
    /// After a call that changed objects of the report's row type, it reloads the whole report or
    /// only the changed rows (FullReloadByChangedObjects).
    /// </summary>
    public class ReportContext : IReportContext, IController, IDisposable
    {
        /// <summary>
        /// Rows asked for per page when the filter type is marked [Paging].
        /// </summary>
        public const int PAGE_SIZE = 1000;

        private readonly BLBase rootObject;
        private List<BLBase> rows = new List<BLBase>();
        private List<BLBase> selectedObjects = new List<BLBase>();

        public ReportContext(ReportDescriptor descriptor, IServer server, BLBase rootObject = null)
        {
            Descriptor = descriptor;
            CurrentServer = server;
            this.rootObject = rootObject;
            CurrentFilter = ReportFilterFactory.CreateFilter(descriptor.FilterReportType, server);
            if (rootObject != null && CurrentFilter is IGUIDListFilter listFilter)
                listFilter.Ids = new BLGUIDList { (rootObject as INewContextObject)?.ContextId ?? rootObject.Guid };
            SimplifiedServiceCall.ObjectsChanged += OnObjectsChanged;
        }

        public ReportDescriptor Descriptor { get; }

        public IServer CurrentServer { get; }

        public BLReportBaseFilter CurrentFilter { get; set; }

        public IReportContext CurrentReportContext => this;

        public IReadOnlyList<BLBase> Rows => rows;

        public IReadOnlyList<BLBase> SelectedObjects => selectedObjects;

        public BLBase FirstSelectedObject => selectedObjects.FirstOrDefault();

        /// <summary>
        /// The number of rows that the query has in all its pages.
        /// </summary>
        public long TotalRecords { get; private set; }

        /// <summary>
        /// Raised when rows have been loaded or reloaded.
        /// </summary>
        public event EventHandler RowsChanged;

        public BLBase GetRootObject()
        {
            return rootObject;
        }

        public ILinksManager LinksManager => ReportsBase.LinksManager.Instance;

        public virtual object CurrentNode => new Nodes.BLReportNode(Descriptor, rows);

        /// <summary>
        /// The list object of the last load, for a descriptor with a ListType; null before.
        /// </summary>
        protected BLViewListBase ViewList { get; private set; }

        /// <summary>
        /// Whether the logged-in admin may open this report.
        /// </summary>
        public bool IsAllowed => PermissionsUtils.Check(Descriptor.PermissionsInfo, CurrentServer);

        public IReadOnlyList<ReportProperty> Columns => ReportProperties.GetColumns(Descriptor.TargetObjectType, CurrentServer, rows.FirstOrDefault());

        public IReadOnlyList<ReportProperty> FilterFields => ReportProperties.GetFilterFields(Descriptor.FilterReportType, CurrentServer, CurrentFilter);

        /// <summary>
        /// Sends the filter to the loading method and shows the rows it returns; the rows are kept
        /// when the call fails.
        /// </summary>
        public async Task<AsyncCallEventArgs> LoadAsync()
        {
            // A filter with nothing to send (no transport) calls a loading method without arguments.
            if (!CurrentFilter.IsAppliable())
                return new AsyncCallEventArgs(new object[0], null, 0, null);
            CurrentFilter.QueryId = Guid.NewGuid().ToString("N");
            object filter = GetTransportFilter();
            object[] parameters = filter == null ? new object[0] : new[] { filter };
            if (Descriptor.ListType != null && typeof(BLViewListBase).IsAssignableFrom(Descriptor.ListType))
            {
                var list = (BLViewListBase)Activator.CreateInstance(Descriptor.ListType, true);
                list.FilterLoad = CurrentFilter;
                if (rootObject != null)
                    list.ContextIdObjects = new object[] { (rootObject as INewContextObject)?.ContextId ?? rootObject.Guid };
                parameters = list.GetParameters();
                ViewList = list;
            }
            AsyncCallEventArgs args = await SimplifiedServiceCall.CallAsync(Descriptor.LoadingMethodId, CurrentServer,
                parameters, new[] { Descriptor.TargetObjectType });
            if (args.IsLoaded)
            {
                rows = args.Objects.OfType<BLBase>().Where(Descriptor.TargetObjectType.IsInstanceOfType).ToList();
                TotalRecords = Math.Max(args.TotalRecords, rows.Count);
                selectedObjects = selectedObjects.Where(rows.Contains).ToList();
                RowsChanged?.Invoke(this, EventArgs.Empty);
            }
            return args;
        }

        /// <summary>
        /// The transport filter of the current filter, asking for the first page when the filter
        /// type is paged.
        /// </summary>
        public object GetTransportFilter()
        {
            object transport = CurrentFilter.GetTransport();
            if (transport is TransportLayer.TBaseFilter baseFilter
                && Attribute.IsDefined(Descriptor.FilterReportType, typeof(PagingAttribute))
                && baseFilter.maxCountRecord == null)
            {
                baseFilter.firstRecord = 0;
                baseFilter.maxCountRecord = PAGE_SIZE;
            }
            return transport;
        }

        public void ReloadReport()
        {
            _ = LoadAsync();
        }

        public IEnumerable<BLBase> GetObjectsFromView() => rows;

        public void Select(IEnumerable<BLBase> selection)
        {
            selectedObjects = selection.ToList();
        }

        /// <summary>
        /// The actions of the report with their state for the current selection; separators stay,
        /// hidden actions are left out.
        /// </summary>
        public IReadOnlyList<ITreeConfigActionItem> GetActions()
        {
            var args = new ActionArgs(this);
            return (Descriptor.ActionTree ?? new ITreeConfigActionItem[0])
                .Where(item => !(item is IAction action) || action.CheckActionState(args) != ActionState.Hidden)
                .ToList();
        }

        public ActionState GetActionState(IAction action)
        {
            return action.CheckActionState(new ActionArgs(this));
        }

        public void RunAction(IAction action)
        {
            action.Call(new ActionArgs(this));
        }

        /// <summary>
        /// Runs the descriptor's default action, as a double click on a row does (one of its menu,
        /// or a new one when the menu does not list it); without one, the link of the row's
        /// DefaultExplorer column is followed.
        /// </summary>
        public void RunDefaultAction()
        {
            Type type = Descriptor.DefaultActionType;
            IAction action = type == null ? null : Descriptor.ActionTree?.OfType<IAction>().FirstOrDefault(type.IsInstanceOfType)
                ?? (type.GetConstructor(Type.EmptyTypes) != null ? (IAction)Activator.CreateInstance(type) : null);
            if (action != null)
                RunAction(action);
            else if (FirstSelectedObject is BLReportBase row && row.DefaultExplorer != null)
                OpenLink(row.GetType().GetProperty(row.DefaultExplorer)?.GetValue(row));
        }

        /// <summary>
        /// Follows a link cell: an explorer link opens its explorer for its object. False when the
        /// value is no link that can be followed.
        /// </summary>
        public bool OpenLink(object value)
        {
            if (!(value is IExplorerLink link) || !link.Showlink || link.Guid == null)
                return false;
            ExplorerRegistry.Instance.OpenExplorer(link.Explorer, link.Guid);
            return true;
        }

        public void Dispose()
        {
            SimplifiedServiceCall.ObjectsChanged -= OnObjectsChanged;
        }

        private void OnObjectsChanged(object sender, ObjectsChangedEventArgs e)
        {
            if (!Equals(e.Server, CurrentServer) || !e.Types.Any(Descriptor.TargetObjectType.IsAssignableFrom))
                return;
            List<BLBase> changed = e.ChangedObjects.OfType<BLBase>().Where(Descriptor.TargetObjectType.IsInstanceOfType).ToList();
            if (Descriptor.FullReloadByChangedObjects || changed.Count == 0)
            {
                ReloadReport();
                return;
            }
            ReplaceRows(changed);
        }

        /// <summary>
        /// Puts each changed row in the place of the row with the same id; a changed row that the
        /// report does not show yet is added.
        /// </summary>
        private void ReplaceRows(IEnumerable<BLBase> changed)
        {
            foreach (BLBase row in changed)
            {
                int index = row.Guid == null ? -1 : rows.FindIndex(shown => Equals(shown.Guid, row.Guid));
                if (index >= 0)
                {
                    selectedObjects = selectedObjects.Select(selected => selected == rows[index] ? row : selected).ToList();
                    rows[index] = row;
                }
                else
                    rows.Add(row);
            }
            RowsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
