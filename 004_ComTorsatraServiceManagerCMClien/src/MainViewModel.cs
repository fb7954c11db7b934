using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
    /// The main window's view model: the Server Explorer tree of the server logged in to, and the
    /// reports opened from it.
    /// </summary>
    public class MainViewModel : BaseViewModel
    {
        public const string SERVER_EXPLORER_ID = "ServerExplorer";

        private readonly MainManager mainManager;
        private readonly ControllersManager controllersManager;
        private ReportContext selectedReport;

        public MainViewModel(MainManager mainManager, ControllersManager controllersManager,
            AutoUpdaterConfig autoUpdaterConfig, WPFSkinManager skinManager)
        {
            this.mainManager = mainManager;
            this.controllersManager = controllersManager;
            ExplorerDescriptor serverExplorer = ExplorerRegistry.Instance.GetExplorer(SERVER_EXPLORER_ID);
            ServerExplorerTree = serverExplorer == null
                ? new ExplorerTreeNode[0]
                : ExplorerTreeNode.Build(serverExplorer, mainManager.Server);
            OpenReportCommand = new DelegateCommand<ExplorerTreeNode>(node => OpenReport(node), node => node?.Report != null);
            CloseReportCommand = new DelegateCommand<ReportContext>(controllersManager.CloseReport);
            RestartCommand = new DelegateCommand(Restart);
            SimplifiedServiceCall.CallFailed += OnCallFailed;
        }

        public string Title => "Service Manager - " + mainManager.Server.Admin.LoginName + " on " + mainManager.Server.ServerName;

        public IReadOnlyList<ExplorerTreeNode> ServerExplorerTree { get; }

        public ReadOnlyObservableCollection<ReportContext> OpenReports => controllersManager.Controllers;

        public ReportContext SelectedReport
        {
            get => selectedReport;
            set => SetPropertyValue(ref selectedReport, value);
        }

        public ICommand OpenReportCommand { get; }

        public ICommand CloseReportCommand { get; }

        public ICommand RestartCommand { get; }

        /// <summary>
        /// Set when the window closes for a restart, so that the program starts itself again.
        /// </summary>
        public bool RestartOnExit { get; private set; }

        /// <summary>
        /// Asks the window to close.
        /// </summary>
        public event EventHandler CloseRequested;

        public async void OpenReport(ExplorerTreeNode node)
        {
            try
            {
                SelectedReport = await controllersManager.OpenReport(node.Report, mainManager.Server);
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
