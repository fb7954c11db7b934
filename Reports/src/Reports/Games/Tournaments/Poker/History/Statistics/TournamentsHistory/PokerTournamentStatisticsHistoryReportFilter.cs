/*
 * Converts the tournaments history filter into a TPokerTournamentStatisticsHistoryFilter transport
 * object for the server. GetTransport makes the empty transport. InitFilter copies the date,
 * tournament type, game, seat, buy-in, attribute, face and tag selections into it, along with the
 * single player id and the nickname and login upload data, then calls the base class on the same
 * object. The player id comes from SetPlayerId rather than from a user-facing property.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    internal class PokerTournamentStatisticsHistoryReportFilter : BaseServerPokerTournamentStatisticsHistoryReportFilter
    {
        /// <summary>
        /// Marked NonSerialized and set only by SetPlayerId, so field-based serialization skips it.
        /// The face selection below has no such mark.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID playerId;
        private FaceFilter face;

        protected PokerTournamentStatisticsHistoryReportFilter(IServer server) : base(server)
        {
        }

        protected PokerTournamentStatisticsHistoryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face
        {
            get => face;
            set => face = value;
        }
        
        /// <summary>
        /// Must be called before GetTransport for the player restriction to reach the transport;
        /// otherwise PrepareGUIDArray receives the field's default value.
        /// </summary>
        public void SetPlayerId(BLBaseGUID playerId) => this.playerId = playerId;
        
        protected override TransportLayer.TBaseFilter InitFilter(TransportLayer.TBaseFilter baseFilter)
        {
            var filter = (TransportLayer.TPokerTournamentStatisticsHistoryFilter) baseFilter;
            
            filter.startDate = TLConverter.PrepareDateRange(StartDate);
            filter.finishDate = TLConverter.PrepareDateRange(EndDate);
            
            filter.tournamentTypes = TLConverter.PrepareGUIDArray(TourneyTypes);
            filter.gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray();

            filter.seats = TLConverter.PrepareInRangeFilter(Seats);
            filter.buyInCost = TLConverter.PrepareDecimalRange(BuyInCost);
            
            filter.tournamentAttributes = TLConverter.PrepareAttributeStates(TournamentAttributes.States);
            filter.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            
            // Face selections go into the faces array as network names rather than guids.
            filter.faces = TLConverter.PrepareNetworkNamesArray(Face);
            filter.tags = Tags.Tags;
            
            filter.players = TLConverter.PrepareGUIDArray(playerId);
            
            // Both fields are passed by ref so SetUploadFilterData can assign either the filter
            // guid or the plain nickname. The login line below works the same way.
            SetUploadFilterData(PlayerNickname, ref filter.nicknameFilterGuid, ref filter.nickname);
            SetUploadFilterData(PlayerLogin, ref filter.playerLoginFilterGuid, ref filter.playerLogin);
            
            // filter and baseFilter are the same object, so the base class sees every field set
            // above.
            return base.InitFilter(filter);
        }

        public override object GetTransport()
        {
            var history = new TransportLayer.TPokerTournamentStatisticsHistoryFilter();

            return InitFilter(history);
        }
        
        public override string[] GetOrderProperties()
            => new[]
            {
                nameof(StartDate), 
                nameof(EndDate), 
                nameof(Face),
                nameof(PlayerLogin),
                nameof(PlayerNickname),
                nameof(TourneyTypes),
                nameof(Games),
                nameof(BuyInCost),
                nameof(Wallets),
                nameof(Seats),
                nameof(TournamentAttributes),
                nameof(HandAttributes),
                nameof(Tags)
            };
    }
}
