/*
 * Code-behind of the cancel-tournament window: it hands its view model to BaseWindow, then loads
 * the layout defined in XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    internal partial class CancelTournamentWindow : BaseWindow
    {
        public CancelTournamentWindow(CancelTournamentViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
