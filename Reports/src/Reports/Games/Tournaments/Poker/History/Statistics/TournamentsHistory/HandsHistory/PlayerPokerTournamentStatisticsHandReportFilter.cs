/*
 * Turns a player's tournament hand-history filter into a TPokerTournamentStatisticsHandFilter
 * transport object for the server. GetTransport creates the empty transport, and InitFilter copies
 * each selection into it, taking the player list from the inherited Ids and the tournament list
 * from TournamentIds. It then lets the base class finish the same object. The filter counts as
 * applicable only after a caller has assigned at least one tournament id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    internal class PlayerPokerTournamentStatisticsHandReportFilter : BasePlayerPokerTournamentStatisticsHistoryReportFilter
    {
        /// <summary>
        /// Marked NonSerialized, so field-based serialization leaves the tournament list out. It
        /// has to be assigned from code and has no selector attribute or entry in
        /// GetOrderProperties.
        /// </summary>
        [NonSerialized]
        private IReadOnlyList<BLBaseGUID> tournamentIds;
        /// <summary>
        /// Its choices come from the dictionary named by the attribute key and are sent to the
        /// server as the playerPositions guid array.
        /// </summary>
        [DictionarySelector("DYID_PLAYER_POSITION")]
        private ListSelector playerPosition;

        protected PlayerPokerTournamentStatisticsHandReportFilter(IServer server) : base(server)
        {
        }

        protected PlayerPokerTournamentStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        public IReadOnlyList<BLBaseGUID> TournamentIds
        {
            get => tournamentIds;
            set => tournamentIds = value;
        }

        [FilterCategory]
        [DisplayText("Position")]
        public ListSelector PlayerPosition
        {
            get => playerPosition;
            set => playerPosition = value;
        }

        /// <summary>
        /// Returns false for null and for an empty list, so a filter without tournament ids is not
        /// applied.
        /// </summary>
        public override bool IsAppliable() => TournamentIds != null && TournamentIds.Any();
        
        protected override TransportLayer.TBaseFilter InitFilter(TransportLayer.TBaseFilter baseFilter)
        {
            // The cast throws unless the caller passes a TPokerTournamentStatisticsHandFilter,
            // which GetTransport always does.
            var filter = (TransportLayer.TPokerTournamentStatisticsHandFilter) baseFilter;
            
            filter.players = TLConverter.PrepareGUIDArray(Ids);
            
            filter.startDate = TLConverter.PrepareDateRange(StartDate);
            filter.finishDate = TLConverter.PrepareDateRange(EndDate);
            
            filter.tournamentTypes = TLConverter.PrepareGUIDArray(TourneyTypes);
            // Game names are resolved from the Games selection together with the currently
            // selected wallet ids, then copied into an array.
            filter.gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray();

            filter.seats = TLConverter.PrepareInRangeFilter(Seats);
            filter.buyInCost = TLConverter.PrepareDecimalRange(BuyInCost);
            
            filter.tournamentAttributes = TLConverter.PrepareAttributeStates(TournamentAttributes.States);
            filter.tournamentIds = TLConverter.PrepareGuidArray(TournamentIds);
            filter.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            
            filter.playerPositions = TLConverter.PrepareGUIDArray(PlayerPosition);
            filter.tags = Tags.Tags;
            
            // base.InitFilter runs last on the same, already filled object, and its return value
            // is what GetTransport hands out.
            return base.InitFilter(baseFilter);
        }

        public override object GetTransport()
        {
            var history = new TransportLayer.TPokerTournamentStatisticsHandFilter();

            return InitFilter(history);
        }
        
        /// <summary>
        /// Lists the user-facing filter properties in order; TournamentIds and Ids are not among
        /// them.
        /// </summary>
        public override string[] GetOrderProperties()
            => new[]
            {
                nameof(StartDate), 
                nameof(EndDate), 
                nameof(TourneyTypes),
                nameof(Games),
                nameof(BuyInCost),
                nameof(Wallets),
                nameof(Seats),
                nameof(PlayerPosition),
                nameof(TournamentAttributes),
                nameof(HandAttributes),
                nameof(Tags)
            };
    }
}
