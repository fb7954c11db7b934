/*
 * Hosts a waiting-list window bound to its view model, plus a row model for each waiting player.
 * The window refits its grid columns whenever the items source changes. Each row exposes its queue
 * place, login and nickname, and a command that opens the explorer for that player.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Mvvm;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.WaitingList
{
    /// <summary>
    /// Interaction logic for GameMachineWaitingListWindow.xaml
    /// </summary>
    internal partial class GameMachineWaitingListWindow : BaseWindow
    {
        public GameMachineWaitingListWindow(GameMachineWaitingListViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }

        private void gridControlActivities_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            // Column best-fit runs only when the grid's view is a TableView; any other view kind
            // keeps its current layout.
            if (GridControl.View is TableView tableView)
                tableView.BestFitColumns();
        }
    }

    internal class WaitingGamerViewModel : BaseViewModel
    {
        public WaitingGamerViewModel(BLGamer gamer, int place)
        {
            Place = place;
            Player = gamer.Login;
            Nickname = gamer.Nickname;
            // The lambda captures the whole gamer object, so the command explores the same gamer
            // the row was built from, even though only login and nickname are copied into
            // properties.
            OpenExplorerCommand = new DelegateCommand(() => { OpenExplorerService.ExploreGamer(gamer); });
        }

        public int Place { get; }

        public string Player { get; }

        public string Nickname { get; }

        public ICommand OpenExplorerCommand { get; }
    }
}
