/*
 * Builds the server transport filter for the per-player tournament history report. GetTransport
 * creates an empty TPokerTournamentStatisticsHistoryFilter, and InitFilter copies the base
 * filter's dates, tournament types, games, seats, buy-in, attributes, tags and player IDs into it
 * before passing it up to the base InitFilter.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory {
    [Serializable]
	[Paging]
	[ClassVersion("1.3")]
	internal class PlayerPokerTournamentStatisticsHistoryReportFilter : BasePlayerPokerTournamentStatisticsHistoryReportFilter
	{
		protected PlayerPokerTournamentStatisticsHistoryReportFilter(IServer server) : base(server)
		{

		}

		protected PlayerPokerTournamentStatisticsHistoryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
		{

		}

		protected PlayerPokerTournamentStatisticsHistoryReportFilter()
		{

		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast throws InvalidCastException for any other TBaseFilter subtype; GetTransport
			// always passes the matching type.
			var transport = (TPokerTournamentStatisticsHistoryFilter)baseFilter;
			transport.startDate = TLConverter.PrepareDateRange(StartDate, false);
			transport.finishDate = TLConverter.PrepareDateRange(EndDate, false);
			transport.tournamentTypes = TLConverter.PrepareGUIDArray(TourneyTypes);
			// The game list is narrowed by the selected wallets, so the games sent depend on both
			// selections.
			transport.gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray();
			transport.seats = TLConverter.PrepareInRangeFilter(Seats);
			transport.buyInCost = TLConverter.PrepareDecimalRange(BuyInCost);
			transport.tournamentAttributes = TLConverter.PrepareAttributeStates(TournamentAttributes.States);
			transport.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
			transport.tags = Tags.Tags;
			// Ids becomes the players array, which limits the history to the chosen players.
			transport.players = TLConverter.PrepareGUIDArray(Ids);

			// The base InitFilter gets the transport only after every field above has been set.
			return base.InitFilter(transport);
		}

		public override object GetTransport() {
			var transport = new TPokerTournamentStatisticsHistoryFilter();

			return InitFilter(transport);
		}
	}
}
