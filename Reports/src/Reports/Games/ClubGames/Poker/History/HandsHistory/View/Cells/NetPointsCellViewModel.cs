/*
 * Adds sign flags to an integer points cell by comparing the nullable Value with zero. A null or
 * zero value therefore sets neither Positive nor Negative.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using System.Runtime.CompilerServices;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
	internal class NetPointsCellViewModel : IntegerCellViewModel, INetCellViewModel
	{
		public NetPointsCellViewModel(BLNetPointsCell cell):base(cell)
		{
			Positive = Value > 0;
			Negative = Value < 0;
		}

		public bool Positive { get; }

		public bool Negative { get; }
	}
}
