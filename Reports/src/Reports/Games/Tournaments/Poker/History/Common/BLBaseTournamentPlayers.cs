/*
 * Builds one row of a tournament players report from a TTournamentPlayer transport object. The
 * constructor turns server data into display properties: the user, the place, stacks, money, and
 * multi-line lists looked up in server dictionaries. The attributes on each property set its
 * column caption, visibility and formatting. It also works out flags from the tournament status
 * and from which optional data is present. Through BanList.IDataForBunUnbanAction the row supplies
 * the player and tournament data that ban and unban actions need. After construction only Status
 * and StatusType change, and they are refreshed by UpdateProperties.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.BaseUI;
using BanList = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    /// <summary>
    /// Class for represent tournament players.
    /// </summary>
    abstract class BLBaseTournamentPlayers : BLReportBase, INewContextObject, BanList.IDataForBunUnbanAction
    {
        [CommonCategory]
        [DisplayText("Buy-in")]
        [DefaultHidden]
        [MemoString]
        public string BuyIn { get; }

        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money Comppoints { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }
        
        [CommonCategory]
        [DisplayText("Short ID")]
        public int? ShortId { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink Login { get; }

        [CommonCategory]
        [DisplayText("Nickname")]
        public NicknamePlayerAttributesValue NicknameValue { get; }
        
        protected string Name { get; }

        [CommonCategory]
        [DisplayText("Place")]
        public BLPlaceRange Place { get; }
        
        [CommonCategory]
        [DisplayText("Prize")]
        [EditMaskString(EditMaskKeys.CurrencyCodes | EditMaskKeys.MoneyFormat)]
        public Money Prize { get; }

        [CommonCategory]
        [DisplayText("Prize type")]
        public string PrizeType { get; }

        [CommonCategory]
        [DisplayText("BJP win")]
        [DescriptionText("Bounty jackpot win")]
        [Feature(FeatureKeys.BOUNTY_JACKPOT)] 
        public BountyJackpotWin BountyJackpotWin { get; }

        [CommonCategory]
        [DisplayText("Starting stack")]
        [EditMaskString(EditMaskKeys.MoneyFormat | EditMaskKeys.CurrencyCodes)]        
        public decimal StartingStack { get; }

        [CommonCategory]
        [DisplayText("Finishing stack")]
        [EditMaskString(EditMaskKeys.MoneyFormat | EditMaskKeys.CurrencyCodes)]
        public decimal FinishingStack { get; }
        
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
        [DisplayText("Details")]
        public BLTextSources Details { get; }
        
        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; private set; }

        public BLGUID ContextId { get; }
        
        public TournamentStatus TournamentStatus { get; }
        
        public bool LrProtection { get;}

        /// <summary>
        /// Leaves every get-only property at its default value.
        /// </summary>
        protected BLBaseTournamentPlayers()
        {
            // Needed for serialization.
        }

        protected BLBaseTournamentPlayers(TTournamentPlayer obj, IServer server)
            : base(obj, server)
        {
            Name = obj.tournamentCaption;
            Face = obj.playerFace;
            // The user is fetched once and reused for Nickname, Login, ShortId, PlayerLogin and
            // PlayerId.
            var user = TLConverter.GetUser(obj.user, server);
            Nickname = user.NickName;
            var types = Constants.UserTypes;
            // The link flag is true only when the user's type equals the Player user type.
            Login = new UserExplorerLink(user, user.UserType.Equals(types.Player));
            Player = TLConverter.GetPlayer(obj.user, server);
            ShortId = user.ShortId;
            // When no place comes from the server, Place stays null and HasPlace stays false.
            if (obj.place != null)
            {
                Place = new BLPlaceRange(obj.place);
                // For example, 3..3 gives true because From is above 0, 2..5 gives true because
                // the bounds differ, and 0..0 gives false. This matches the case where
                // BLPlaceRange prints a dash.
                HasPlace = Place.From != Place.To || Place.From > 0;
            }
            BuyIn = obj.buyIn.ReplaceEndsOfLines();
            Comppoints = TLConverter.GetMoney(obj.compPoints, false);
            ContextId = TLConverter.GetGUID(server, obj.tournamentId);
            // The captcha info also goes into NicknameValue below, so it is kept in a local
            // variable.
            var captchaInfo = TLConverter.GetCaptcha(obj.captcha);
            HasCaptcha = captchaInfo != null;
            LoginDeviceId = StringUtils.GetMultiLineString(obj.loginDeviceIds);
            // Each id in the list is turned into a name from the named server dictionary and
            // joined into multi-line text.
            Clients = DictionaryUtils.GetMultiLineString(@"DYID_SESSION_CLIENT", server, obj.clients);
            OperatingSystems = DictionaryUtils.GetMultiLineString(@"DYID_OPERATING_SYSTEM_TYPE", server, obj.operatingSystems);
            IpAddresses = StringUtils.GetMultiLineString(obj.ipAddresses);
            StartingStack = TLConverter.GetDecimal(obj.startingStack);
            FinishingStack = TLConverter.GetDecimal(obj.finishingStack);
            // This must be set before IsStarted and IsSessionClosed, which both read it.
            TournamentStatus = new TournamentStatusEnumConverter(Constants.TournamentStatuses).CreateEnum(TLConverterBase.GetBaseGUID(obj.tournamentStatus));
            // Entry, Nickname and BanInfo must all be assigned before NicknameValue is built,
            // because it reads them.
            Entry = obj.entry;
            Details = new BLTextSources(obj.details, server);
            // One status id feeds both the text and the enum, so the two stay in step.
            // UpdateProperties repeats this same pair.
            var statusId = TLConverterBase.GetBaseGUID(obj.status);
            Status = GetStatus(statusId);
            StatusType = new TournamentPlayerStatusEnumConverter(Constants.TournamentPlayerStatus).CreateEnum(statusId);
            // Only Announced and Registering count as not started. Every other status, including
            // the cancelled ones, counts as started.
            IsStarted = TournamentStatus != TournamentStatus.Announced && !(TournamentStatus == TournamentStatus.Registering);
            // Closed means completed, or any of the three cancel states.
            IsSessionClosed = TournamentStatus == TournamentStatus.Completed
                           || TournamentStatus == TournamentStatus.CanceledAfter
                           || TournamentStatus == TournamentStatus.CanceledBeforeStart
                           || TournamentStatus == TournamentStatus.Cancelling;
            PlayerLogin = UserHelper.GetLogin(user);
            PlayerId = user.Guid.GetBase();
            // BanInfo is null when the transport object has no ban info.
            BanInfo = obj.banInfo != null ? new BLBanInfo(obj.banInfo) : null;
            var thirdPartySofts = TLConverterBase.GetGUIDsList(obj.thirdPartySoft);
            NicknameValue = new NicknamePlayerAttributesValue(Nickname, BanInfo, captchaInfo, thirdPartySofts, false, false, Entry);
            Prize = TLConverter.GetMoney(obj.prize, Constants.WalletPocket, false);
            LrProtection = obj.lrProtection;
            PrizeType = obj.prizeType;

            // The bounty jackpot amount and its count are joined into a single display value.
            var bjpWinAmount = TLConverter.GetMoney(obj.bountyJpWinAmount, Constants.WalletPocket, false);
            
            BountyJackpotWin = new BountyJackpotWin(bjpWinAmount, obj.bountyJpWinCount);
        }

        /// <summary>
        /// Turns a status id into its display text using the server dictionary of tournament player
        /// statuses.
        /// </summary>
        private string GetStatus(BLBaseGUID statusId)
        {
            var dictionary = ServerDictionaries.GetDictionary(@"DYID_TOURNAMENT_PLAYER_STATUS");
            return dictionary[statusId];
        }
        

        /// <summary>
        /// Return class`s caption.
        /// </summary>
        public override string GetCaption()
        {
            return @"Players";
        }

        /// <summary>
        /// Name of default drill-down.
        /// </summary>
        public override string DefaultExplorer
        {
            get
            {
                // Names the Login property, so the default drill-down opens the player link.
                return @"Login";
            }
        }

        public BLBaseGUID PlayerId { get; }

        public string Nickname { get; }

        /// <summary> Entry number </summary>
        public int Entry { get; }

        /// <summary>
        /// Ban actions get the entity id from the base object's Guid.
        /// </summary>
        public BLBaseGUID EntityId => Guid;

        public bool IsStarted { get; }

        public bool IsSessionClosed { get; }

        /// <summary>
        /// Ban actions see the tournament caption as the environment name.
        /// </summary>
        public string EnvironmentName => Name;

        public string PlayerLogin { get; }

        /// <summary>
        /// Explicit interface implementation that returns the base class Server.
        /// </summary>
        IServer BanList.IDataForBunUnbanAction.Server => Server;

        public BLBanInfo BanInfo { get; }

        public bool HasPlace { get; }

        public bool HasCaptcha { get; }

        public TournamentPlayerStatus StatusType { get; private set; }
        
        public BLPlayer Player { get; }

        /// <summary>
        /// Only Status and StatusType are refreshed here. Every other property keeps its value from
        /// construction, and objects of any other type are ignored.
        /// </summary>
        public override void UpdateProperties(TIdentifiableTransportObject baseObj)
        {
            if (baseObj is TTournamentPlayer obj)
            {
                var statusId = TLConverterBase.GetBaseGUID(obj.status);
                StatusType = new TournamentPlayerStatusEnumConverter(Constants.TournamentPlayerStatus).CreateEnum(statusId);
                Status = GetStatus(statusId);
            }
        }

    }
}
