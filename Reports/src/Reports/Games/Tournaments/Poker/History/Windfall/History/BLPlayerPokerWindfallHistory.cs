/*
 * Row for one player's entry in a windfall poker tournament, built from a
 * TPokerTournamentPlayerHistory transport object. The constructor passes the nested history to the
 * base, then turns money, dates, dictionary codes and player data into read-only display
 * properties. It also derives flags such as PlayerHasPlace, IsStarted and IsSessionClosed, which
 * actions like the captcha action read. The unregister and ban/unban interfaces expose player, ban
 * and server data to those actions. After construction, UpdateProperties refreshes only the
 * tournament player status.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using BLBanInfo = Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban.BLBanInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    [ClassVersion("1.97")]
    internal class BLPlayerPokerWindfallHistory : BLPokerWindfallHistory, IUnregisterPlayerForPlayer, IDataForBunUnbanAction
    {
        protected BLPlayerPokerWindfallHistory() { }

        protected BLPlayerPokerWindfallHistory(TPokerTournamentPlayerHistory obj, IServer server) :
            base(obj.history, server)
        {
            // Wallet pocket context used for every money conversion below except comp points,
            // which are converted without a context.
            var ctx = Constants.WalletPocket;
            Guid = new BLGUID(obj.guid, server);
            BuyIn = obj.buyIn;
            // PlayerAccount and PlayerLogin both take the player's Account.
            var roPlayer = TLConverter.GetPlayer(obj.player, server);
            PlayerAccount = roPlayer.Account;
            // The transport place becomes an integer range, and its string form is shown in the
            // Place column.
            BLIntRange range = new BLIntRange(obj.place);
            PlayerPlace = range.ToString();
            // A place exists when the range spans more than one value or starts above zero. For
            // example, From=0,To=0 gives false, From=3,To=3 gives true, and From=4,To=6 gives
            // true.
            PlayerHasPlace = range.From != range.To || range.From > 0;
            PlayerPrize = TLConverter.GetMoney(obj.prize, ctx, false);
            RegistrationDate = TLConverterBase.GetDateTime(obj.registrationDate);
            PlayerComppoints = TLConverter.GetMoney(obj.compPoints, false);
            ClosingBalance = TLConverter.GetMoney(obj.closingBalance, ctx, false);
            InitialBalance = TLConverter.GetMoney(obj.initialBalance, ctx, false);
            Contribution = TLConverter.GetMoney(obj.contribution, ctx, false);
            // HasCaptcha only records whether the conversion returned non-null; the captcha object
            // itself is passed into NicknameValue at the end.
            BLCaptcha captcha = TLConverter.GetCaptcha(obj.captcha);
            HasCaptcha = captcha != null;
            // List values become multi-line strings; client and OS codes are first resolved
            // through their dictionaries on this server.
            LoginDeviceId = StringUtils.GetMultiLineString(obj.loginDeviceIds);
            Clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, obj.clients);
            OperatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, obj.operatingSystems);
            IpAddresses = StringUtils.GetMultiLineString(obj.ipAddresses);
            PrizeType = obj.prizeType;
            BountyJackpot = TLConverter.GetMoney(obj.bountyJpWinAmount, ctx, false);
            BountyJpFee = TLConverter.GetMoney(obj.bountyJpFee, ctx, false);
            // Copied from BuyInFee, which is read after the base constructor has already run on
            // the history.
            PlayerTotalFee = BuyInFee;
            UserAgents = obj.userAgents;
            // The only settable property; UpdateProperties resolves it again through the same
            // dictionary when newer data arrives.
            TournamentPlayerStatus = TLConverter.GetTypesSelector("DYID_TOURNAMENT_PLAYER_STATUS", server, obj.tournamentPlayerStatus);
            var enumeration = Constants.TournamentStatuses;
            // Tournament state comes from the nested history, not from the player entry.
            BLBaseGUID tournamentState = TLConverterBase.GetBaseGUID(obj.history.status);
            // Any state other than Announced or Registering counts as started. For example,
            // Registering gives false and Completed gives true.
            IsStarted = !tournamentState.Equals(enumeration.Announced) && !tournamentState.Equals(enumeration.Registering);
            // True for completed, cancelled-after-start, cancelled-before-start and cancelling
            // states; any other state leaves it false.
            IsSessionClosed = tournamentState.Equals(enumeration.Completed) || tournamentState.Equals(enumeration.CanceledAfter) ||
                              tournamentState.Equals(enumeration.CanceledBeforeStart) || tournamentState.Equals(enumeration.Cancelling);
            // EntityId and TournamentPlayerId both hold the entry's own guid.
            EntityId = TLConverterBase.GetBaseGUID(obj.guid);
            TournamentPlayerId = TLConverterBase.GetBaseGUID(obj.guid);
            PlayerLogin = roPlayer.Account;
            PlayerId = roPlayer.Guid;
            // Stays null when the transport has no ban info, and the nickname value then receives
            // null too.
            BanInfo = obj.banInfo != null ? new BLBanInfo(obj.banInfo) : null;
            Nickname = UserHelper.GetNickName(roPlayer);
            List<BLBaseGUID> thirdPartySoft = TLConverterBase.GetGUIDsList(obj.thirdPartySoft);
            // Built last because it needs the nickname, ban info, captcha and third-party software
            // IDs converted above.
            NicknameValue = new NicknamePlayerAttributesValue(Nickname, BanInfo, captcha, thirdPartySoft, false, false);
        }

        #region Properties

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerAccount { get; }

        [CommonCategory]
        [DisplayText("Nickname")]
        public NicknamePlayerAttributesValue NicknameValue { get; }

        [CommonCategory]
        [DisplayText("Place")]
        public string PlayerPlace { get; }

        [CommonCategory]
        [DisplayText("Prize")]
        [EditMaskString(EditMaskKeys.All_Digits)]
        public Money PlayerPrize { get; }

        [CommonCategory]
        [DisplayText("Registration date")]
        [DisplayFormatString("G")]
        public DateTime RegistrationDate { get; }

        [CommonCategory]
        [DisplayText("IP addresses")]
        [MemoString]
        public string IpAddresses { get; }

        [CommonCategory]
        [DisplayText("Device ID")]
        public string LoginDeviceId { get; }

        [CommonCategory]
        [DisplayText("Clients")]
        [MemoString]
        public string Clients { get; }

        [CommonCategory]
        [DisplayText("OS")]
        [MemoString]
        public string OperatingSystems { get; }

        [CommonCategory]
        [DisplayText("User agent")]
        [MemoString]
        public string UserAgents { get; }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.All_Digits)]
        public Money ClosingBalance { get; }

        [CommonCategory]
        [DisplayText("Initial balance")]
        [EditMaskString(EditMaskKeys.All_Digits)]
        public Money InitialBalance { get; }

        [CommonCategory]
        [DisplayText("Comp points")]
        [EditMaskString(EditMaskKeys.All_Digits)]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money PlayerComppoints { get; }

        [CommonCategory]
        [DisplayText("Contribution")]
        public Money Contribution { get; }

        /// <summary>
        /// Raw buy-in string from the transport, hidden by default.
        /// </summary>
        [CommonCategory]
        [DefaultHidden]
        [DisplayText(" - Buy-in")]
        public string BuyIn { get; }

        [CommonCategory]
        [DisplayText("Windfall status")]
        public string WindfallStatus => StatusName;

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector TournamentPlayerStatus { get; set; }

        [CommonCategory]
        [DisplayText("Prize type")]
        public string PrizeType { get; }

        [CommonCategory]
        [DisplayText("Bounty JP")]
        [Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public Money BountyJackpot { get; }

        [CommonCategory]
        [DisplayText("Bounty JP fees")]
        [Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public Money BountyJpFee { get; }

        [CommonCategory]
        [DisplayText("Total fee")]
        public Money PlayerTotalFee { get; }

        /// <summary>
        /// The captcha action is offered only while this is false.
        /// </summary>
        public bool PlayerHasPlace { get; }

        public bool HasCaptcha { get; }

        public BLBaseGUID PlayerId { get; }

        public BLBaseGUID EntityId { get; }

        public BLBaseGUID TournamentPlayerId { get; }

        public bool IsStarted { get; }

        public bool IsSessionClosed { get; }

        /// <summary>
        /// Returns the base Name.
        /// </summary>
        public string EnvironmentName => Name;

        public string PlayerLogin { get; }

        public BLBanInfo BanInfo { get; }

        public string Nickname { get; }

        #endregion

        /// <summary>
        /// Columns are named by property-name strings, so renaming any listed property means this
        /// list has to change too.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {
                "PlayerAccount", "NicknameValue", "CreationDate", "RegistrationDate", "StartDate", "FinishDate", "WindfallId", "WindfallSettingId",
                "WindfallNameLink", "BountyJpName", "InitialBalance", "CurrencyCode", "Game", "Attributes", "Tags", "BuyInCostDetails", "Contribution",
                "BuyIn", "WindfallTotalBuyIn", "BountyJackpotWin", "PlayerTotalFee", "BountyJpFee", "PlayerPlace", "PlayerPrize", "PrizeType",
                "BountyJackpot", "PlayerComppoints", "ClosingBalance", "TournamentPlayerStatus", "PayoutTable", "Seats", "Players", "WindfallStatus",
                "LevelLength", "IpAddresses", "LoginDeviceId", "Clients", "OperatingSystems", "UserAgents"
            };
        }

        /// <summary>
        /// Only the tournament player status is refreshed, and only when a
        /// TPokerTournamentPlayerHistory is passed; other transport types are ignored, and all
        /// other properties keep their constructor values.
        /// </summary>
        public override void UpdateProperties(TIdentifiableTransportObject baseObj)
        {
            if (baseObj is TPokerTournamentPlayerHistory historyOtp)
            {
                TournamentPlayerStatus = TLConverter.GetTypesSelector("DYID_TOURNAMENT_PLAYER_STATUS", Server, historyOtp.tournamentPlayerStatus);
            }
        }

        /// <summary>
        /// Explicit implementation that exposes the base Server to ban/unban actions.
        /// </summary>
        IServer IDataForBunUnbanAction.Server => base.Server;
    }
}
