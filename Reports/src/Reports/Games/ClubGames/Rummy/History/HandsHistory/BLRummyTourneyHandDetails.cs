/*
 * Builds the details of a tournament hand. Each transport round becomes a BLRummyRound and each
 * player tourney summary becomes a BLRummyPlayerTourneySummary, both kept in transport order.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
	internal class BLRummyTourneyHandDetails
	{
		private readonly List<BLRummyRound> rounds;
		private readonly List<BLRummyPlayerTourneySummary> summaries;

		protected BLRummyTourneyHandDetails(TRummyTourneyHandDetails transport, IServer server)
		{
			rounds = new List<BLRummyRound>();
			// Rounds are converted first and summaries second. A null array in either one throws
			// during its foreach.
			foreach (TRummyRound tRound in transport.rounds)
			{
				rounds.Add(new BLRummyRound(tRound));
			}
			summaries = new List<BLRummyPlayerTourneySummary>();
			foreach (TRummyPlayerTourneySummary tSummary in transport.summaries)
			{
				summaries.Add(new BLRummyPlayerTourneySummary(tSummary));
			}
		}

		public ICollection<BLRummyRound> Rounds { get { return rounds; } }

		public ICollection<BLRummyPlayerTourneySummary> Summaries { get { return summaries; } }
	}
}
