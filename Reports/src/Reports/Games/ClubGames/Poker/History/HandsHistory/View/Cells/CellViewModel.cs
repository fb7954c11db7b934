using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	/// <summary>
	/// A cell of the hand history table as the window shows it; a plain cell shows its text.
	/// </summary>
	internal class CellViewModel : BaseViewModel
	{
		public CellViewModel(BLCell cell)
		{
			Content = cell.Content;
		}

		public string Content { get; }
	}
}
