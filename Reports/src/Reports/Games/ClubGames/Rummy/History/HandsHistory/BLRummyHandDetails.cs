using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	/// <summary>
	/// Details of a cash rummy hand: its rounds and each player's buy-in, rake and win.
	/// </summary>
	internal class BLRummyHandDetails
	{
		public BLRummyHandDetails(TRummyHandDetails transport)
		{
			Rounds = (transport.rounds ?? new TRummyRound[0]).Select(round => new BLRummyRound(round)).ToList();
			Summaries = (transport.summaries ?? new TRummyPlayerSummary[0]).Select(summary => new BLRummyPlayerSummary(summary)).ToList();
		}

		public IList<BLRummyRound> Rounds { get; }

		public IList<BLRummyPlayerSummary> Summaries { get; }
	}
}
