/*
 * Code-behind of the table-group editor window. The view model goes to the base window before
 * InitializeComponent builds the XAML content.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    /// <summary>
    /// The poker table-group editor's window.
    /// </summary>
    internal partial class PokerTableGroupWindow : ScreenHeightWindow
    {
        public PokerTableGroupWindow(PokerTableGroupViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
