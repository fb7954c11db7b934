using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Managers
{
    /// <summary>
    /// The reports open in the main window, each run by its report context (the controller that
    /// its actions see).
    /// </summary>
    public class ControllersManager
    {
        private readonly ObservableCollection<ReportContext> controllers = new ObservableCollection<ReportContext>();

        public ControllersManager()
        {
            Controllers = new ReadOnlyObservableCollection<ReportContext>(controllers);
        }

        public static ControllersManager Instance { get; } = new ControllersManager();

        public ReadOnlyObservableCollection<ReportContext> Controllers { get; }

        /// <summary>
        /// Opens the report on the server, in the context class that its descriptor names, and
        /// loads its rows; an admin without its permission is refused. A failed load leaves the
        /// report open and empty, and the shell shows the error (SimplifiedServiceCall.CallFailed).
        /// </summary>
        public async Task<ReportContext> OpenReport(ReportDescriptor descriptor, IServer server, BLBase rootObject = null)
        {
            var context = (ReportContext)Activator.CreateInstance(descriptor.ReportContexType ?? typeof(ReportGridContext),
                descriptor, server, rootObject);
            if (!context.IsAllowed)
            {
                context.Dispose();
                throw new TorsatraException("You have no permission to open " + descriptor.Title + ".");
            }
            controllers.Add(context);
            await context.LoadAsync();
            return context;
        }

        public void CloseReport(ReportContext context)
        {
            if (controllers.Remove(context))
                context.Dispose();
        }
    }
}
