/*
 * Code-behind of the live tournament setting window: it passes the view model to the base window's
 * constructor, then builds the content the XAML defines.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View
{
    /// <summary>
    /// Interaction logic for LiveTournamentSettingWindow.xaml
    /// </summary>
    internal partial class LiveTournamentSettingWindow : BaseWindow
    {
        public LiveTournamentSettingWindow(LiveTournamentSettingViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
