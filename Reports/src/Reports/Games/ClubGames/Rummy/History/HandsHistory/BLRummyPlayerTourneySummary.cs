/*
 * Converts a player's tournament summary transport into a nickname, a chip count and a win-or-loss
 * amount, with both amounts converted by TLConverter.GetMoney using the same false flag.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class BLRummyPlayerTourneySummary
	{
		private readonly Money chipsCount;
		private readonly string nickname;
		private readonly Money winLoose;

		public BLRummyPlayerTourneySummary(TRummyPlayerTourneySummary transport)
		{
			chipsCount = TLConverter.GetMoney(transport.chipsCount, false);
			nickname = transport.nickname;
			winLoose = TLConverter.GetMoney(transport.winLoose, false);
		}

		public Money ChipsCount { get { return chipsCount; } }
		public string Nickname { get { return nickname; } }
		public Money WinLoose { get { return winLoose; } }
	}
}
