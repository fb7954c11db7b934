using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
	/// <summary>
	/// Shows a poker hand history; a window of the regular kind fetches its hands once shown.
	/// </summary>
	internal partial class PokerDetailedHandHistoryWindow : Window
	{
		public PokerDetailedHandHistoryWindow(DetailedHandHistoryViewModel viewModel)
		{
			InitializeComponent();
			DataContext = viewModel;
			if (viewModel.Mode == ViewMode.Regular)
			{
				Loaded += async (sender, e) => await viewModel.LoadAsync();
			}
		}
	}
}
