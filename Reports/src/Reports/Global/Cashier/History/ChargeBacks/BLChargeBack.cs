/*
 * Turns a chargeback transport object into a report row. The constructor converts the money
 * values, dates, selectors and user links once. The attributed properties then expose them with
 * captions, categories, feature keys and link buttons. GetOrderProperties gives the column order.
 * Several properties are aliases of others, so the same value can appear under a different caption
 * or without a link button.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks
{
    /// <summary>
    /// Both constructors are protected, so only derived types can create instances.
    /// </summary>
    [ClassVersion("1.22")]
    internal class BLChargeBack : BLReportBase, IInternalId
    {
        /// <summary>
        /// Kept as a field because ShortId reads it after construction. The constructor reads
        /// user.UserType without a null check, so the transport is expected to carry a user.
        /// </summary>
        private readonly BLUser user;

        protected BLChargeBack(TChargeback chargeback, IServer server) : base(chargeback, server)
        {
            // BonusRewardTransportConverter turns the bonus rewards into a SummableValues
            // collection for this server.
            Bonuses = BonusRewardTransportConverter.GetBonusRewardSummableValues(chargeback.bonuses, server);
            user = TLConverter.GetUser(chargeback.user, server);
            PaymentSystemType = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server,
                chargeback.paymentSystemType);
            PaymentMeansNumber = chargeback.paymentMeansNumber;
            OrderAmount = new CurrencyMoney(chargeback.orderAmount);
            UserFace = chargeback.userFace;

            // The charged amount and player fee go through TLConverter.GetMoney with false, while
            // the ordered amount is wrapped directly in CurrencyMoney.
            ChargedAmount = TLConverter.GetMoney(chargeback.chargedAmount, false);
            ChargedPlayerFee = TLConverter.GetMoney(chargeback.chargedPlayerFee, false);

            BLUser initiator = TLConverter.GetUser(chargeback.initiator, server);

            // The initiator is optional. Without one, InitiatorLogin stays null and no link is
            // built.
            if (initiator != null)
            {
                InitiatorLogin = new UserExplorerLink(initiator, true);
            }

            UserLogin = new UserExplorerLink(user, true);
            // UserType is taken from the user that was already converted, not from a raw transport
            // field.
            UserType = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_USER_TYPE", server, user.UserType);
            FinishDate = chargeback.finishDate.GetDateTime();

            // The deposit and internal IDs are kept only as short strings made by
            // GuidToShortString.
            BLBaseGUID depositId = chargeback.depositId.GetBaseGUID();
            DepositIdLink = depositId.GuidToShortString();
            DepositStartDate = chargeback.depositStartDate.GetDateTime();
            var internalId = chargeback.internalId.GetBaseGUID();
            InternalIdLink = internalId.GuidToShortString();
            // PaymentMeansId and PaymentSystemTypeId keep the full GUIDs and carry no display
            // attributes.
            PaymentMeansId = chargeback.paymentMeansGuid.GetBaseGUID();
            PaymentSystemTypeId = chargeback.paymentSystemType.GetBaseGUID();
        }

        /// <summary>
        /// Leaves every property and the user field unset.
        /// </summary>
        protected BLChargeBack()
        {
        }

        [CommonCategory]
        [DisplayText("Bonuses")]
        [ShowLinkButton("CHARGEBACK_LINK")]
        public SummableValues<BLBonusReward> Bonuses { get; }

        [CommonCategory]
        [DisplayText("Total charged amount")]
        public Money ChargedAmount { get; }

        /// <summary>
        /// Tagged with the FeatureKeys.TRANSACTION_FEES_FROM_USERS feature key.
        /// </summary>
        [CommonCategory]
        [DisplayText("- Including chargeback fee")]
        [Feature(FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public Money ChargedPlayerFee {get; }

        [CommonCategory]
        [DisplayText("Chargeback finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton(false)]
        public UserExplorerLink InitiatorLogin { get; }

        /// <summary>
        /// Alias of InternalIdLink without a link button.
        /// </summary>
        [CommonCategory]
        [DisplayText("Internal ID")]
        public string InternalId => InternalIdLink;


        [CommonCategory]
        [DisplayText("Ordered chargeback amount")]
        public CurrencyMoney OrderAmount { get; }
        
        [CommonCategory]
        [DisplayText("Payment means number")]
        public string PaymentMeansNumber { get; }



        [CommonCategory]
        [DisplayText("Payment system")]
        public TypesSelector PaymentSystemType { get; }

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string UserFace { get; }

        [CommonCategory]
        [DisplayText("User type")]
        [Feature(FeatureKeys.AGENTS)]
        public TypesSelector UserType { get; }

        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin { get; }

        /// <summary>
        /// PlayerLogin and AgentLogin both return the same user link text under different captions.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin => UserLogin.ToString();

        [CommonCategory]
        [DisplayText("Agent")]
        public string AgentLogin => UserLogin.ToString();

        /// <summary>
        /// A user without a short ID shows 0, because GetValueOrDefault replaces null.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [DisplayFormatString("#########")]
        public int ShortId => user.ShortId.GetValueOrDefault();
        [CommonCategory]
        [DisplayText("Deposit ID")]
        [ShowLinkButton("CHARGE_BACK_DEPOSIT_ID_LINK")]
        public string DepositIdLink { get; }

        /// <summary>
        /// Plain-text alias of DepositIdLink.
        /// </summary>
        [CommonCategory]
        [DisplayText("Deposit ID")]
        public string DepositId => DepositIdLink;

        [CommonCategory]
        [DisplayText("Deposit finish date")]
        [DisplayFormatString("G")]
        public DateTime DepositStartDate { get; }

        [CommonCategory]
        [DisplayText("Internal ID")]
        [ShowLinkButton("INTERNAL_ID_LINK")]
        public string InternalIdLink { get; }

        public BLBaseGUID PaymentMeansId
        {
            get;
        }

        public BLBaseGUID PaymentSystemTypeId
        {
            get; 
        }

        public override string GetCaption()
        {
            return "Chargeback";
        }

        /// <summary>
        /// UserLogin is the default explorer target for this row.
        /// </summary>
        public override string DefaultExplorer => "UserLogin";

        /// <summary>
        /// Each entry must match a property name exactly. The alias properties InternalId,
        /// DepositId, PlayerLogin and AgentLogin are not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "UserFace",
                "FinishDate",
                "UserType",
                "UserLogin",
                "ShortId",
                "ChargedAmount",
                "ChargedPlayerFee",
                "OrderAmount",
                "PaymentSystemType",
                "PaymentMeansNumber",
                "InternalIdLink",
                "DepositStartDate",
                "DepositIdLink",
                "InitiatorLogin",
                "Bonuses"
            };
        }
    }
}
