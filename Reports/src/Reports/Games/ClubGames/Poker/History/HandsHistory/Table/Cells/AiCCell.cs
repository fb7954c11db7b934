using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	/// <summary>
	/// The amount an all-in player cashed out, and the fee taken from it.
	/// </summary>
	internal class AiCCell : BLAmountCell
	{
		public AiCCell(TAiCCell transport)
			: base(transport)
		{
			Fee = transport.fee.GetDecimal();
		}

		public decimal Fee { get; }
	}
}
