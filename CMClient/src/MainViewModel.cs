using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.CMClient
{
    /// <summary>
    /// The main window's view model: the explorers of the server logged in to (the Server Explorer,
    /// then those opened for objects), and the reports opened from their trees.
    /// </summary>
    public class MainViewModel : BaseViewModel
    {
        public const string SERVER_EXPLORER_ID = "ServerExplorer";

        private readonly MainManager mainManager;
        private readonly ControllersManager controllersManager;
        private ExplorerContext selectedExplorer;
        private ReportContext selectedReport;

        public MainViewModel(MainManager mainManager, ControllersManager controllersManager,
            AutoUpdaterConfig autoUpdaterConfig, WPFSkinManager skinManager)
        {
            this.mainManager = mainManager;
            this.controllersManager = controllersManager;
            OpenReportCommand = new DelegateCommand<ExplorerTreeNode>(OpenReport, node => node?.Report != null);
            CloseReportCommand = new DelegateCommand<ReportContext>(controllersManager.CloseReport);
            CloseExplorerCommand = new DelegateCommand<ExplorerContext>(controllersManager.CloseExplorer, explorer => explorer?.RootId != null);
            RestartCommand = new DelegateCommand(Restart);
            SimplifiedServiceCall.CallFailed += OnCallFailed;
            ((INotifyCollectionChanged)controllersManager.Explorers).CollectionChanged += (sender, args) =>
                SelectedExplorer = args.NewItems?.OfType<ExplorerContext>().LastOrDefault() ?? SelectedExplorer;
            ((INotifyCollectionChanged)controllersManager.Controllers).CollectionChanged += (sender, args) =>
                SelectedReport = args.NewItems?.OfType<ReportContext>().LastOrDefault() ?? SelectedReport;
            ExplorerDescriptor serverExplorer = ExplorerRegistry.Instance.GetExplorer(SERVER_EXPLORER_ID);
            if (serverExplorer != null)
                _ = controllersManager.OpenExplorer(serverExplorer, mainManager.Server, null);
        }

        public string Title => "Service Manager - " + mainManager.Server.Admin.LoginName + " on " + mainManager.Server.ServerName;

        /// <summary>
        /// The Server Explorer first, then the explorers opened for objects.
        /// </summary>
        public ReadOnlyObservableCollection<ExplorerContext> Explorers => controllersManager.Explorers;

        public ExplorerContext SelectedExplorer
        {
            get => selectedExplorer;
            set => SetPropertyValue(ref selectedExplorer, value);
        }

        public ReadOnlyObservableCollection<ReportContext> OpenReports => controllersManager.Controllers;

        public ReportContext SelectedReport
        {
            get => selectedReport;
            set => SetPropertyValue(ref selectedReport, value);
        }

        public ICommand OpenReportCommand { get; }

        public ICommand CloseReportCommand { get; }

        public ICommand CloseExplorerCommand { get; }

        public ICommand RestartCommand { get; }

        /// <summary>
        /// Set when the window closes for a restart, so that the program starts itself again.
        /// </summary>
        public bool RestartOnExit { get; private set; }

        /// <summary>
        /// Asks the window to close.
        /// </summary>
        public event EventHandler CloseRequested;

        /// <summary>
        /// Opens the node's report in the selected explorer, for that explorer's object and the
        /// rows selected in the report above the node.
        /// </summary>
        public async void OpenReport(ExplorerTreeNode node)
        {
            try
            {
                await controllersManager.OpenReport(node.Report, SelectedExplorer, node.ParentReport);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        private void Restart()
        {
            RestartOnExit = true;
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }

        private static void OnCallFailed(object sender, AsyncCallEventArgs args)
        {
            if (args.Error != null)
                MessageHelper.ProcessError(args.Error);
            else
                MessageHelper.ShowErrorMessage(string.Join(Environment.NewLine, args.LogicErrors.Select(error => error.ToString())));
        }
    }
}
