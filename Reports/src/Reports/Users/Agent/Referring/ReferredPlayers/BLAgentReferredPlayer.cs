/*
 * Builds one row of an agent's referred-players report from a TReferredPlayersItem transport. The
 * constructor converts each transport field once into read-only properties. It resolves the
 * campaign type and link status to display text through server dictionaries and wraps the player
 * in a BLPlayer. The player link, nickname and level columns are not stored: they are recomputed
 * from that BLPlayer on each read. The attributes supply each column's label, category, format and
 * feature key, and GetOrderProperties fixes the column order. ContextId, CampaignTypeId,
 * LinkStatus and IsMoved carry no display attributes and expose the agent and link state to other
 * code.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    [ClassVersion("1.27")]
    class BLAgentReferredPlayer : BLReportBase, INewContextObject
    {
        protected BLAgentReferredPlayer(
            TReferredPlayersItem transport,
            IServer server) : base(transport, server)
        {
            // ContextId comes from transport.agentId, so it identifies the agent rather than the
            // referred player.
            ContextId = TLConverter.GetGUID(server, transport.agentId);

            AgentLogin = transport.agentLogin.PrepareString();
            CampaignTypeId = transport.campaignType.GetBaseGUID();
            // This lookup needs CampaignTypeId, so it must stay after the assignment above.
            CampaignType = GetCampaignTypeDetails(CampaignTypeId);
            Player = new BLPlayer(transport.player, server);
            // Needs Player built first, because the status, reactivation date and trust flag are
            // all read from it.
            PlayerStatus = GetPlayerStatusIconString(Player, Player.Trusted);
            UnpaidRevenue = transport.unpaidRevenue.GetMoney();
            PaidRevenue = transport.paidRevenue.GetMoney();
            // LastRevenue stays null when the transport has no last-revenue details.
            LastRevenue = GetLastRevenue(transport.lastRevenueDetails);
            Balance = transport.currentBalance.GetMoney();
            UnpaidRake = transport.unpaidRake.GetMoney();
            TotalRake = transport.totalRake.GetMoney();
            UnpaidDeposit = transport.unpaidDeposit.GetMoney();
            TotalDeposit = transport.totalDeposit.GetMoney();
            EarnedCP = transport.earnedCompPoints.GetMoney();
            RegistrationDate = transport.registrationDate.GetDateTime();
            // Group membership combines three separate lists: simple inclusions, permanent
            // inclusions and permanent exclusions.
            PlayerGroups = new BLPlayerGroupsInfo(transport.simplyIncludedInGroups, transport.permanentlyIncludedInGroups, transport.permanentlyExcludedFromGroups, server);
            // Both this call and the next dereference transport.referringInfo without a null
            // check, so the transport must carry referring info.
            ReferringInfo = GetReferringInfo(transport.referringInfo);
            ReferredStatus = GetReferredStatusDetails(transport.referringInfo);
        }

        /// <summary>
        /// Sets nothing here, so every get-only property keeps its default value.
        /// </summary>
        protected BLAgentReferredPlayer()
        {
        }

        [CommonCategory, DisplayText("Agent")]
        public string AgentLogin { get; }

        [CommonCategory, DisplayText("Campaign type")]
        public string CampaignType { get; }

        /// <summary>
        /// Unlike the other money columns, this one is nullable.
        /// </summary>
        [CommonCategory, DisplayText("Unpaid revenue")]
        public Money? UnpaidRevenue { get; }

        [CommonCategory, DisplayText("Link activity")]
        public ReferredStatusDetails ReferredStatus { get; }

        [CommonCategory, DisplayText("Referring info")]
        public ReferringInfo ReferringInfo { get; }

        /// <summary>
        /// A new link object is created from Player on every read.
        /// </summary>
        [CommonCategory, DisplayText("Player"), ShowLinkButton]
        public PlayerExplorerLink PlayerLogin => new PlayerExplorerLink(Player);
        
        [CommonCategory, DisplayText("Nickname")]
        public string NickName => Player.NickName;

        [CommonCategory, DisplayText("Current balance")]
        public Money Balance { get; }

        /// <summary>
        /// Read through Player.CompPointsLevel on each access, so it reflects the current BLPlayer.
        /// </summary>
        [CommonCategory, DisplayText("Level"), Feature(FeatureKeys.PLAYER_CP_LEVEL)]
        public string Level => Player.CompPointsLevel.Name;

        [CommonCategory, DisplayText("Player groups")]
        public BLPlayerGroupsInfo PlayerGroups { get; }
        
        [CommonCategory, DisplayText("Last revenue")]
        public LastRevenueDetails LastRevenue { get; }

        [CommonCategory, DisplayText("Paid revenue")]
        public Money PaidRevenue { get; }

        [CommonCategory, DisplayText("Unpaid proceeds")]
        public Money UnpaidRake { get; }

        [CommonCategory, DisplayText("Total proceeds")]
        public Money TotalRake { get; }

        [CommonCategory, DisplayText("Unpaid deposit"), Feature(FeatureKeys.PPA_PROGRAM)]
        public Money UnpaidDeposit { get; }

        [CommonCategory, DisplayText("Total deposit")]
        public Money TotalDeposit { get; }

        [CommonCategory, DisplayText("Earned CP"), Feature(FeatureKeys.COMP_POINTS)]
        public Money EarnedCP { get; }

        [CommonCategory, DisplayText("Registration date"), DisplayFormatString("G")]
        public DateTime RegistrationDate { get; }

        [CommonCategory, DisplayText("Status")]
        public PlayerStatusInfo PlayerStatus { get; }

        /// <summary>
        /// Has no display attributes and is absent from GetOrderProperties; several columns are
        /// derived from it instead.
        /// </summary>
        public BLPlayer Player { get; }

        /// <summary>
        /// LinkStatus and IsMoved both delegate to ReferredStatus, which only the transport
        /// constructor assigns.
        /// </summary>
        public BLBaseGUID LinkStatus => ReferredStatus.StatusId;

        public bool IsMoved => ReferredStatus.IsMoved;
        
        PlayerStatusInfo GetPlayerStatusIconString(BLPlayer player, bool trusted)
        {
            return new PlayerStatusInfo(
                player.Status,
                player.ReactivateDate,
                trusted,
                Constants,
                ServerDictionaries);
        }

        /// <summary>
        /// Maps the campaign type GUID to its text through the DYID_AGENT_CAMPAIGN_PROGRAMM server
        /// dictionary.
        /// </summary>
        string GetCampaignTypeDetails(BLBaseGUID campaignType)
        {
            var dictionary = ServerDictionaries.GetDictionary("DYID_AGENT_CAMPAIGN_PROGRAMM");
            return dictionary[campaignType];
        }

        private static LastRevenueDetails GetLastRevenue(TLastRevenueDetails tLastRevenueDetails)
        {
            if (tLastRevenueDetails == null)
                return null;

            return new LastRevenueDetails(tLastRevenueDetails.depositAmount.GetMoney(),
                tLastRevenueDetails.depositId.GetBaseGUID(),
                tLastRevenueDetails.lastRevenueDate.GetDateTimeNullable());
        }

        /// <summary>
        /// The date may be null; the promo code name and the initiator login are passed through
        /// unchanged.
        /// </summary>
        static ReferringInfo GetReferringInfo(TReferringInfo info)
        {
            return new ReferringInfo(info.date.GetDateTimeNullable(), info.promoCodeName, info.initiatorLogin);
        }

        /// <summary>
        /// The previous referrer's login and the move date are attached only when the status equals
        /// the Moved constant and movementInfo is present. A Moved status without movementInfo gets
        /// the plain two-argument details.
        /// </summary>
        ReferredStatusDetails GetReferredStatusDetails(TReferringInfo tReferringInfo)
        {
            var status = tReferringInfo.linkStatus.GetBaseGUID();
            var tMovementInfo = tReferringInfo.movementInfo;
            var statusText = ServerDictionaries.GetDictionary("DYID_REFERRED_STATUS")[status];

            return status.Equals(Constants.ReferredStatusType.Moved) && tMovementInfo != null ? 
                new ReferredStatusDetails(status, statusText, tMovementInfo.referrerLogin, tMovementInfo.date.GetDateTime()) : 
                new ReferredStatusDetails(status, statusText);
        }

        public BLGUID ContextId { get; }
        
        public BLBaseGUID CampaignTypeId { get; }

        public override string GetCaption()
        {
            return "Referred Player";
        }

        /// <summary>
        /// Property names in display order; ContextId, CampaignTypeId, Player, LinkStatus and
        /// IsMoved are left out.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(AgentLogin), nameof(CampaignType), nameof(ReferredStatus), nameof(PlayerLogin), nameof(NickName),
                nameof(PlayerStatus), nameof(UnpaidRevenue), nameof(PaidRevenue), nameof(LastRevenue), nameof(Balance),
                nameof(UnpaidRake), nameof(TotalRake), nameof(UnpaidDeposit), nameof(TotalDeposit), nameof(EarnedCP),
                nameof(Level), nameof(PlayerGroups), nameof(RegistrationDate), nameof(ReferringInfo)
            };
        }
    }
}
