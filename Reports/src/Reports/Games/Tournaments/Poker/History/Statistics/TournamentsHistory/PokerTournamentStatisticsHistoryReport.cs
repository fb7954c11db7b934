/*
 * Builds one row of the tournaments history report from a TPokerTournamentStatisticsHistory
 * transport record. The constructor converts money, dates and ids, and resolves the game caption
 * and currency through the session's poker game and wallet configuration. It also turns the gamer
 * into a login link, an id and a nickname with entry number. The gamer and the place are set only
 * when present, so the properties built from them can stay unset. GetOrderProperties sets the
 * column list, and the Hands column carries a link button and a summed total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory
{
    [ClassVersion("1.6")]
    internal class PokerTournamentStatisticsHistoryReport : BLReportBase
    {
        protected PokerTournamentStatisticsHistoryReport(TransportLayer.TPokerTournamentStatisticsHistory transport, IServer server) : base(transport, server)
        {
            BuyInCost = TLConverter.GetMoney(transport.buyInCost);
            Net = TLConverter.GetMoney(transport.net);
            // The tournament type becomes a selector over the DYID_TOURNEY_TYPE dictionary,
            // resolved with the server passed to the constructor.
            TournamentType = TLConverter.GetTypesSelector("DYID_TOURNEY_TYPE", server, transport.tournamentType);

            // The game config is looked up by the transport's game name. Its Wallet then selects
            // the wallet type whose ShortName becomes the Currency column.
            var game = SessionData.GamesConfig.PokerGamesDictionary[transport.gameName];

            Game = game.Caption;
            Currency = SessionData.GetWalletType(game.Wallet).ShortName;
            
            var gamer = TLConverter.GetGamer(transport.gamer, server);

            // When the gamer cannot be resolved, PlayerLogin, PlayerId and
            // TournamentPlayerNickName are all left unset.
            if (gamer != null)
            {
                PlayerLogin = new GamerExplorerLink(gamer);
                PlayerId = gamer.UserId;
                TournamentPlayerNickName = new TournamentPlayerNickName(gamer.Nickname, transport.entryNumber);    
            }
            
            Seats = transport.seats;

            // The link flag is true only for a positive count. For example, 12 hands passes true
            // and 0 hands passes false.
            var hands = transport.hands;
            Hands = new NumericLinkValue(transport.hands, hands > 0);
            
            TournamentName = transport.tournamentName;

            // A missing place leaves Place null instead of building a range from it.
            if (transport.place != null)
            {
                Place = new BLPlaceRange(transport.place);    
            }
            
            StartDate = TLConverterBase.GetDateTime(transport.startDate);
            FinishDate = TLConverterBase.GetDateTime(transport.finishDate);

            TournamentId = TLConverterBase.GetBaseGUID(transport.tournamentId);
            
            Attributes = new TournamentAttributeEnumConverter(Constants.TournamentAttributeIds).CreateEnumList(transport.tournamentAttributes);
            // The null-conditional stops a missing tag list from throwing here and passes null to
            // BLStrings instead.
            Tags = new BLStrings(transport.tournamentTags?.ToArray());
        }
        
        [CommonCategory]
        [DisplayText("Buy-in cost")]
        public Money BuyInCost { get; }
        
        [CommonCategory]
        [DisplayText("Net")]
        public Money Net { get; }

        [CommonCategory]
        [DisplayText("Game type")]
        public TypesSelector TournamentType { get; }

        [CommonCategory]
        [DisplayText("Game")]
        public string Game { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public string Currency { get; }
        
        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public GamerExplorerLink PlayerLogin { get; }

        [CommonCategory]
        [DisplayText("Nickname")]
        public TournamentPlayerNickName TournamentPlayerNickName { get; }

        [CommonCategory]
        [DisplayText("Seats")]
        public int Seats { get; }

        [CommonCategory]
        [DisplayText("Hands")]
        [Summary(SummaryType.Sum)]
        [ShowLinkButton("POKER_TOURNAMENT_STATISTICS_HANDS_LINK")]
        public NumericLinkValue Hands { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        public DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("End date")]
        public DateTime FinishDate { get; }

        [CommonCategory]
        [DisplayText("Tournament")]
        public string TournamentName { get; }

        [CommonCategory]
        [DisplayText("Place")]
        public BLPlaceRange Place { get; }

        [CommonCategory]
        [DisplayText("Attributes")]
        public IReadOnlyList<TournamentAttribute> Attributes { get; }
        
        [CommonCategory]
        [DisplayText("Tags")]
        [Feature(Registrators.FeatureKeys.TAGS)]
        public BLStrings Tags { get; }
        
        /// <summary>
        /// TournamentId and PlayerId have no display attributes and do not appear in
        /// GetOrderProperties.
        /// </summary>
        public BLBaseGUID TournamentId { get; }

        public BLBaseGUID PlayerId { get; }
        
        public override string GetCaption() => "Tournaments history";
        
        /// <summary>
        /// Net and Place follow the tournament name, and Hands is the last column.
        /// </summary>
        public override string[] GetOrderProperties()
            => new[]
            {
                nameof(PlayerLogin),
                nameof(TournamentPlayerNickName),
                nameof(TournamentType),
                nameof(Game),
                nameof(Attributes),
                nameof(Tags),
                nameof(BuyInCost),
                nameof(Currency),
                nameof(Seats),
                nameof(StartDate),
                nameof(FinishDate),
                nameof(TournamentName),
                nameof(Net),
                nameof(Place),
                nameof(Hands)
            };
    }
}
