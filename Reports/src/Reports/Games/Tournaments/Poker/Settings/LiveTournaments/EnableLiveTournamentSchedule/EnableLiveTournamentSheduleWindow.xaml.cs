/*
 * Code-behind for the enable-schedule window: it hands its view model to BaseWindow, then builds
 * the XAML layout through InitializeComponent.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.EnableLiveTournamentSchedule {
    /// <summary>
    /// Interaction logic for EnableLiveTournamentSheduleWindow.xaml
    /// </summary>
    public partial class EnableLiveTournamentSheduleWindow : BaseWindow {
        /// <summary>
        /// Internal, so only this assembly can open the window.
        /// </summary>
        internal EnableLiveTournamentSheduleWindow(EnableLiveTournamentSheduleViewModel viewModel) : base(viewModel) {
            InitializeComponent();
        }
    }
}
