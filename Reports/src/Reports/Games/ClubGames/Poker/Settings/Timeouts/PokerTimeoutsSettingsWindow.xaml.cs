/*
 * Code-behind for the poker timeouts settings window; it passes the given view model to the base
 * window and then loads the XAML-defined layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    /// <summary>
    /// Interaction logic for PokerTimeoutsSettingsWindow.xaml
    /// </summary>
    internal partial class PokerTimeoutsSettingsWindow : BaseWindow
    {
        public PokerTimeoutsSettingsWindow(PokerTimeoutsSettingsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
