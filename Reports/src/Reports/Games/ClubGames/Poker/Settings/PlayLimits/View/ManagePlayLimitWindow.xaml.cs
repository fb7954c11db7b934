/*
 * The window of the simultaneous play limits editor, which passes its view model to the base
 * window and then loads its XAML markup.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.View
{
    /// <summary>
    /// The simultaneous play limits editor's window.
    /// </summary>
    internal partial class ManagePlayLimitWindow : BaseWindow
    {
        public ManagePlayLimitWindow(ManagePlayLimitViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
