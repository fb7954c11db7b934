/*
 * Code-behind for the tournament password window: the constructor hands the change-password view
 * model to the base window, then loads the XAML layout through InitializeComponent.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    /// <summary>
    ///     Interaction logic for TournamentPasswordWindow.xaml
    /// </summary>
    internal partial class TournamentPasswordWindow : BaseWindow
    {
        public TournamentPasswordWindow(ChangeTournamentPasswordViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
