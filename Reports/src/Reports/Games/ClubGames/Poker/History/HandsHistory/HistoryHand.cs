/*
 * Turns hand transport objects into read-only rows for hand history. The first constructor maps a
 * THistoryHand, optionally paired with a TPlayerHistoryHand that supplies the id and nickname. The
 * second maps a TBotHand, which carries fewer fields. Create is the factory: it checks the runtime
 * type, builds a PokerHand, ChinesePokerHand or BLHandName, unwraps the inner hand of a
 * TPlayerHistoryHand, and throws LogicException for anything else. Both constructors look up Game
 * in the per-server SessionDataCache by the transport's game name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal abstract class HistoryHand : Entity {
        protected HistoryHand(
           THistoryHand hand,
           TPlayerHistoryHand player,
           IServer server) {

            // With a player record the row is keyed by the player's guid and gets a nickname, so
            // one hand yields a distinct Id per player. Without it the hand guid is used and
            // Nickname stays null.
            if (player != null) {
                Id = TLConverterBase.GetBaseGUID(player.guid);
                Nickname = TLConverter.GetGamer(player.gamer, server).Nickname;
            }
            else {
                Id = TLConverterBase.GetBaseGUID(hand.guid);
            }

            Number = hand.number;

            // Bans and Captchas stay null, not empty, when the transport lists are absent.
            if (hand.bans != null) {
                Bans = hand.bans.Select(ban => new BLBanInfo(ban)).ToList();
            }

            if (hand.captchas != null) {
                Captchas = hand.captchas.Select(captcha => new BLCaptcha(captcha)).ToList();
            }

            PlayerThirdPartySofts = Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes.PlayerThirdPartySoftTransportConverter.Create(hand.thirdPartySoft, server);

            // Winner nicknames are joined with a comma and space, e.g. two winners A and B give
            // "A, B". An empty list gives an empty string and a missing one leaves Winners null.
            if (hand.winners != null) {
                Winners = String.Join(", ", hand.winners.Select(winner => {
                    return winner.nickname;
                }));
            }

            StartDate = TLConverterBase.GetDateTime(hand.startDate);
            EndDate = TLConverterBase.GetDateTime(hand.endDate);

            var sessionData = SessionDataCache.Instance[server];
            Game = sessionData.GamesConfig.GamesDictionary[hand.gameName];

            // A missing level becomes 0.
            Level = hand.level ?? 0;
            TableId = TLConverterBase.GetBaseGUID(hand.tableId);
            TableSettingId = TLConverterBase.GetBaseGUID(hand.tableSettingsId);
            IsTableSettingActive = hand.tableSettingActive;
            TableName = hand.name;

            TournamentId = TLConverterBase.GetBaseGUID(hand.tournamentId);
            // Without a tournament type on the transport, TournamentType keeps its enum default.
            if (hand.tournamentType != null) {
                var tourneyTypeEnumConverter = new TourneyTypeEnumConverter(sessionData.Constants.TourneyTypes);
                TournamentType = tourneyTypeEnumConverter.CreateEnum(hand.tournamentType);
            }
            TournamentName = hand.tournamentName;
            TournamentSettingId = TLConverterBase.GetBaseGUID(hand.tournamentSettingId);
            BountyJackpotWin = hand.bountyJackpotWin;
        }

        /// <summary>
        /// Bot hands have no bans, captchas, level or tournament data, so those properties keep
        /// their defaults. PlayerThirdPartySofts is an empty list here, and Winners arrives already
        /// as a string.
        /// </summary>
        protected HistoryHand(
           TBotHand hand,
           IServer server) {
            Id = TLConverterBase.GetBaseGUID(hand.guid);
            Number = hand.handNumber;
            PlayerThirdPartySofts = new List<PlayerThirdPartySoft>();

            Winners = hand.winners;

            StartDate = TLConverterBase.GetDateTime(hand.startDate);
            EndDate = TLConverterBase.GetDateTime(hand.finishDate);

            var sessionData = SessionDataCache.Instance[server];
            Game = sessionData.GamesConfig.GamesDictionary[hand.gameName];

            TableId = TLConverterBase.GetBaseGUID(hand.tableId);
            IsTableSettingActive = hand.tableSettingActive;
            TableName = hand.tableName;
            // For bot hands the nickname comes from the bot record rather than from a gamer
            // lookup.
            Nickname = new BLBotPerson(hand.bot, server).NickName;
        }

        /// <summary>
        /// Direct poker and Chinese poker hands are tried first, then a TPlayerHistoryHand is
        /// unwrapped and its inner hand is tested for the same two types. If that inner hand is
        /// neither, control falls through to the rummy check and then to the exception.
        /// </summary>
        public static HistoryHand Create(TBaseTransportObject hand, IServer server) {
            var transportPokerHandHistory = hand as TPokerHand;
            if (transportPokerHandHistory != null)
                return new PokerHand(transportPokerHandHistory, server);

            var transportChinesePokerHandHistory = hand as TChinesePokerHand;
            if (transportChinesePokerHandHistory != null)
                return new ChinesePokerHand(transportChinesePokerHandHistory, server);

            var transportPlayerHandHistory = hand as TPlayerHistoryHand;
            if (transportPlayerHandHistory != null) {
                var transportHandHistory = transportPlayerHandHistory.hand;
                var transportPokerHand = transportHandHistory as TPokerHand;
                if (transportPokerHand != null)
                    return new PokerHand(transportPokerHand, transportPlayerHandHistory, server);

                var transportChinesePokerHand = transportHandHistory as TChinesePokerHand;
                if (transportChinesePokerHand != null)
                    return new ChinesePokerHand(transportChinesePokerHand,
                        transportPlayerHandHistory, server);
            }

            var transportRummyHand = hand as TRummyHand;
            if (transportRummyHand != null)
                return new BLHandName(transportRummyHand, server);

            throw new LogicException($"Unknown hand type: {hand.GetType()}");
        }

        #region Properties

        public long Number { get; }

        /// <summary>
        /// The only settable property; every other value is fixed at construction.
        /// </summary>
        public string Winners { get; set; }

        public DateTime StartDate { get; }

        public DateTime EndDate { get; }

        public BLBaseGame Game { get; }

        public IReadOnlyList<BLBanInfo> Bans { get; }

        public IReadOnlyList<BLCaptcha> Captchas { get; }

        public IReadOnlyList<PlayerThirdPartySoft> PlayerThirdPartySofts { get; }

        public int Level { get; }

        public string TableName { get; }

        public BLBaseGUID TableId { get; }

        public BLBaseGUID TableSettingId { get; }

        public bool IsTableSettingActive { get; }

        public string Nickname { get; }

        public BLBaseGUID TournamentId { get; }

        public TourneyTypes TournamentType { get; }

        public string TournamentName { get; }

        public BLBaseGUID TournamentSettingId { get; }

        public bool BountyJackpotWin { get; }
        #endregion Properties
    }
}
