/*
 * Code-behind for the hand search window, passing its view model to the base window and loading
 * the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
    /// <summary>
    /// Interaction logic for FindHandWindow.xaml
    /// </summary>
    internal partial class FindHandWindow : BaseWindow
    {
        public FindHandWindow(FindHandViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
