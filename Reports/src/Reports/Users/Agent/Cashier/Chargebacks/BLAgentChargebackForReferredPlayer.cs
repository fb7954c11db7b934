/*
 * One row of a chargeback report pairing an agent with a player, plus the chargeback amount and
 * date. The constructor converts each field from the transport through TLConverter, and the base
 * class receives the same transport. The agent and player columns return explorer links, built
 * fresh on each read and shown with a link button. GetOrderProperties gives the column order.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Chargebacks
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    using System;

    [ClassVersion("1.1")]
    internal class BLAgentChargebackForReferredPlayer : BLReportBase
    {
        private readonly BLPlayer player;

        private readonly BLAgentInfo agent;

        private readonly Money chargebackAmount;

        private readonly DateTime chargebackDate;

        protected BLAgentChargebackForReferredPlayer()
        {
        }

        /// <summary>
        /// The whole transport also goes to BLReportBase, so shared report fields are filled there
        /// before these four are set.
        /// </summary>
        protected BLAgentChargebackForReferredPlayer(TAgentChargeback chargeback, IServer server)
            : base(chargeback, server)
        {
            this.agent = TLConverter.GetAgentInfo(chargeback.agent, server);
            this.player = TLConverter.GetPlayer(chargeback.player, server);
            this.chargebackAmount = TLConverter.GetMoney(chargeback.amount);
            // Stored as a non-nullable DateTime, unlike the nullable dates in the cashout classes.
            this.chargebackDate = TLConverterBase.GetDateTime(chargeback.date);
        }

        #region CommonInfo

        [CommonCategory]
        [DisplayText("Agent")]
        [ShowLinkButton]
        public AgentExplorerLink AgentAccount
        {
            get
            {
                // A new link object is created on every read. It holds the agent info, not a copy
                // of its fields.
                return new AgentExplorerLink(this.agent);
            }
        }

        [CommonCategory]
        [DisplayText("Chargeback amount")]
        [EditMaskString(EditMaskKeys.MultiCurrency)]
        public Money ChargebackAmount
        {
            get
            {
                return this.chargebackAmount;
            }
        }

        [CommonCategory]
        [DisplayText("Chargeback date")]
        [DisplayFormatString("G")]
        public DateTime ChargebackDate
        {
            get
            {
                return this.chargebackDate;
            }
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerInfo
        {
            get
            {
                // The link text is the player's IdentifyName, so a change to that name changes
                // what the column shows.
                return new PlayerExplorerLink(this.player, this.player.IdentifyName);
            }
        }

        #endregion

        #region InheritedMembers

        public override string GetCaption()
        {
            return "Player Chargebacks";
        }

        /// <summary>
        /// These strings must match the four property names above, or a renamed column falls out of
        /// the order.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                       {
                           "AgentAccount",
                           "ChargebackAmount",
                           "ChargebackDate",
                           "PlayerInfo"
                       };
        }

        #endregion
    }
}
