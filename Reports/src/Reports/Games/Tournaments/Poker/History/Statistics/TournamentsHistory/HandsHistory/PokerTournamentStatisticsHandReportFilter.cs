/*
 * Converts the server-side tournament hand-history filter into a
 * TPokerTournamentStatisticsHandFilter transport object. GetTransport makes the empty transport,
 * and InitFilter copies the date, game, seat, buy-in, attribute, position and tag selections into
 * it before calling the base class on the same object. Player ids and tournament ids are
 * NonSerialized fields that callers supply through SetPlayerIds and the TournamentIds setter
 * before GetTransport. The filter only applies when tournament ids are present. Players can also
 * be narrowed by nickname and login through the upload filter data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    internal class PokerTournamentStatisticsHandReportFilter : BaseServerPokerTournamentStatisticsHistoryReportFilter
    {
        /// <summary>
        /// Set only through SetPlayerIds and sent as the transport's players array; it stays null
        /// until that call.
        /// </summary>
        [NonSerialized]
        private IReadOnlyList<BLBaseGUID> playerIds;
        [DictionarySelector("DYID_PLAYER_POSITION")]
        private ListSelector playerPosition;
        [NonSerialized]
        private IReadOnlyList<BLBaseGUID> tournamentIds;

        protected PokerTournamentStatisticsHandReportFilter(IServer server) : base(server)
        {
        }

        protected PokerTournamentStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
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
        /// Null or empty tournament ids make the filter not applicable, whatever else is selected.
        /// </summary>
        public override bool IsAppliable() => TournamentIds != null && TournamentIds.Any();

        public void SetPlayerIds(IReadOnlyList<BLBaseGUID> playerIds) => this.playerIds = playerIds;
        
        protected override TransportLayer.TBaseFilter InitFilter(TransportLayer.TBaseFilter baseFilter)
        {
            var filter = (TransportLayer.TPokerTournamentStatisticsHandFilter) baseFilter;
            
            filter.startDate = TLConverter.PrepareDateRange(StartDate);
            filter.finishDate = TLConverter.PrepareDateRange(EndDate);
            
            filter.tournamentTypes = TLConverter.PrepareGUIDArray(TourneyTypes);
            filter.gameNames = Games.GetGameNames(Wallets.GetSelectedIds()).ToArray();

            filter.seats = TLConverter.PrepareInRangeFilter(Seats);
            filter.buyInCost = TLConverter.PrepareDecimalRange(BuyInCost);
            
            filter.tournamentAttributes = TLConverter.PrepareAttributeStates(TournamentAttributes.States);
            filter.tournamentIds = TLConverter.PrepareGuidArray(TournamentIds);
            filter.handAttributes = TLConverter.PrepareAttributeStates(HandAttributes.States);
            
            filter.playerPositions = TLConverter.PrepareGUIDArray(PlayerPosition);
            filter.tags = Tags.Tags;

            // playerIds is converted here exactly as supplied; if SetPlayerIds was never called,
            // the converter receives null.
            filter.players = TLConverter.PrepareGuidArray(playerIds);
            // Both the guid field and the text field of the transport are passed by ref, so
            // SetUploadFilterData can assign either of them from the nickname selection. The login
            // selection on the next line is handled the same way.
            SetUploadFilterData(PlayerNickname, ref filter.nicknameFilterGuid, ref filter.nickname);
            SetUploadFilterData(PlayerLogin, ref filter.playerLoginFilterGuid, ref filter.playerLogin);
            
            return base.InitFilter(baseFilter);
        }

        public override object GetTransport()
        {
            var history = new TransportLayer.TPokerTournamentStatisticsHandFilter();

            return InitFilter(history);
        }
        
        /// <summary>
        /// PlayerLogin and PlayerNickname are listed here, while the tournament and player id lists
        /// are not.
        /// </summary>
        public override string[] GetOrderProperties()
            => new[]
            {
                nameof(StartDate), 
                nameof(EndDate),
                nameof(PlayerLogin),
                nameof(PlayerNickname),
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
