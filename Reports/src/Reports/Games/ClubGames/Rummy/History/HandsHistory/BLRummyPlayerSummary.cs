/*
 * Converts a player's summary transport into money values for display, splitting the stake into
 * buy-in and rake.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class BLRummyPlayerSummary
	{
		private readonly string player;
		private readonly Money buyIn;
		private readonly Money rake;
		private readonly Money win;

		public BLRummyPlayerSummary(TRummyPlayerSummary transport)
		{
			player = transport.nickname;
			// Buy-in is the stake minus the fee, and the fee is shown separately as rake. A stake
			// of 110 with a fee of 10 gives a buy-in of 100 and a rake of 10.
			buyIn = TLConverter.GetMoney(transport.stake, false) - TLConverter.GetMoney(transport.fee, false);
			rake = TLConverter.GetMoney(transport.fee, false);
			win = TLConverter.GetMoney(transport.win, false);
		}

		public string Player { get { return player; } }
		public Money BuyIn { get { return buyIn; } }
		public Money Rake { get { return rake; } }
		public Money Win { get { return win; } }
	}
}
