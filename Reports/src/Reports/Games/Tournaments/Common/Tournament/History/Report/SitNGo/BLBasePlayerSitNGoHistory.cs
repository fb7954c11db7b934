/*
 * Builds one player's entry in a tournament run by first building the run's history from the
 * entry's history part, then replacing Guid with the entry's id and adding the player's place,
 * prize, balances, bounty jackpot, devices, ban data and nickname. Money fields are converted in
 * the wallet pocket taken from the session constants. IsStarted and IsSessionClosed are derived
 * from the run's status. EntityId, PlayerId, PlayerLogin and BanInfo are plain values, with no
 * display attributes, that the class exposes along with the run's name as EnvironmentName.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    /// <summary>
    /// One player's entry in a sit'n'go or tournament run: the run's history with the player's
    /// place, prize, money and devices. The row's Guid is the tournament player; TournamentGuid the run.
    /// </summary>
    internal abstract class BLBasePlayerSitNGoHistory : BLBaseSitNGoHistory, IDataForBunUnbanAction
    {
        protected BLBasePlayerSitNGoHistory()
        {
        }

        protected BLBasePlayerSitNGoHistory(TPokerTournamentPlayerHistory obj, IServer server)
            : base(obj.history, server)
        {
            // The same pocket is used for prize, balances and bounty amounts, keeping them in one
            // currency context.
            var pocket = Constants.WalletPocket;
            // Runs after the base constructor, so TournamentGuid and the name link still refer to
            // the run, not the entry.
            Guid = new BLGUID(obj.guid, server);
            Entry = obj.entryNumber;
            BuyIn = obj.buyIn;
            var player = TLConverter.GetPlayer(obj.player, server);
            PlayerAccount = player.Account;
            // A place is held when the range spans several places or starts above zero.
            BLIntRange range = new BLIntRange(obj.place);
            PlayerPlace = range.ToString();
            // For a place range of 4 to 4 this is true; for 0 to 0 it is false.
            PlayerHasPlace = range.From != range.To || range.From > 0;
            PlayerPrize = TLConverter.GetMoney(obj.prize, pocket, false);
            RegistrationDate = TLConverterBase.GetDateTime(obj.registrationDate);
            PlayerComppoints = TLConverter.GetMoney(obj.compPoints, false);
            ClosingBalance = TLConverter.GetMoney(obj.closingBalance, pocket, false);
            InitialBalance = TLConverter.GetMoney(obj.initialBalance, pocket, false);
            BLCaptcha captcha = TLConverter.GetCaptcha(obj.captcha);
            HasCaptcha = captcha != null;
            LoginDeviceId = StringUtils.GetMultiLineString(obj.loginDeviceIds);
            Clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, obj.clients);
            OperatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, obj.operatingSystems);
            IpAddresses = StringUtils.GetMultiLineString(obj.ipAddresses);
            UserAgents = obj.userAgents;
            PrizeType = obj.prizeType;
            BountyJackpot = TLConverter.GetMoney(obj.bountyJpWinAmount, pocket, false);
            // Pairs the won amount with the win count from the transport.
            BountyJackpotWin = new BountyJackpotWin(BountyJackpot, obj.bountyJpWinCount);
            BountyJpFee = TLConverter.GetMoney(obj.bountyJpFee, pocket, false);
            TournamentPlayerStatus = TLConverter.GetTypesSelector("DYID_TOURNAMENT_PLAYER_STATUS", server, obj.tournamentPlayerStatus);
            // Started once past Announced and Registering; closed once completed or cancelled.
            IsStarted = Status != Poker.History.Common.TournamentStatus.Announced && Status != Poker.History.Common.TournamentStatus.Registering;
            IsSessionClosed = Status == Poker.History.Common.TournamentStatus.Completed
                              || Status == Poker.History.Common.TournamentStatus.CanceledAfter
                              || Status == Poker.History.Common.TournamentStatus.CanceledBeforeStart
                              || Status == Poker.History.Common.TournamentStatus.Cancelling;
            // The same transport id as Guid, kept as a plain base GUID.
            EntityId = TLConverterBase.GetBaseGUID(obj.guid);
            // Login and account are the same value from the converted player.
            PlayerLogin = player.Account;
            PlayerId = player.Guid;
            BanInfo = obj.banInfo != null ? new BLBanInfo(obj.banInfo) : null;
            Nickname = UserHelper.GetNickName(player);
            // Gathers the nickname, ban info, captcha, third-party software ids and entry number
            // for the nickname cell.
            NicknameValue = new NicknamePlayerAttributesValue(Nickname, BanInfo, captcha, TLConverterBase.GetGUIDsList(obj.thirdPartySoft), false, false, Entry);
        }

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
        [DisplayText("Prize type")]
        public string PrizeType { get; }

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
        [DefaultHidden]
        [DisplayText(" - Buy-in")]
        public string BuyIn { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector TournamentPlayerStatus { get; set; }

        [CommonCategory]
        [DisplayText("Bounty JP")]
        [Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public Money BountyJackpot { get; }

        [CommonCategory]
        [DisplayText("BJP win")]
        [Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public BountyJackpotWin BountyJackpotWin { get; }

        [CommonCategory]
        [DisplayText("Bounty JP fees")]
        [Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public Money BountyJpFee { get; }

        /// <summary> Entry number of the player in the run. </summary>
        public int Entry { get; }

        public bool PlayerHasPlace { get; }

        public bool HasCaptcha { get; }

        public BLBaseGUID PlayerId { get; }

        public BLBaseGUID EntityId { get; }

        public bool IsStarted { get; }

        public bool IsSessionClosed { get; }

        /// <summary>
        /// The run's name, shared by all entries of that run.
        /// </summary>
        public string EnvironmentName => Name;

        public string PlayerLogin { get; }

        public BLBanInfo BanInfo { get; }

        public string Nickname { get; }
    }
}
