/*
 * Builds one display row of the withdrawal history report from a transport withdrawal record. The
 * withdrawal constructor hands the external ID, payment system type, payment means and status to
 * the base payment operation. It then converts the remaining transport fields into display values
 * through the converter helpers and keeps the converted user for the short ID and context ID.
 * Attributes on the properties set their captions and link buttons, and some are tied to feature
 * keys. GetOrderProperties and DefaultExplorer tell the report which columns to show, in what
 * order, and which one opens the explorer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks
{
    /// <summary>
    /// Withdrawal business logic class.
    /// </summary>
    [ClassVersion("1.22")]
    class BLCreditBack : BLPaymentOperation, IInternalId, INewContextObject
    {
        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton(false)]
        public UserExplorerLink InitiatorLogin { get; }

        /// <summary>
        /// Returns the same text as InternalId. It exists as a separate property so the
        /// "INTERNAL_ID_LINK" link button can be attached, and the column order uses this link
        /// variant instead of the plain one.
        /// </summary>
        [CommonCategory]
        [DisplayText("Internal ID")]
        [ShowLinkButton("INTERNAL_ID_LINK")]
        public string InternalIdLink => InternalId;

        [CommonCategory]
        [DisplayText("Internal ID")]
        public string InternalId { get; }

        [CommonCategory]
        [DisplayText("Order amount")]
        public CurrencyMoney OrderAmount { get; }

        [CommonCategory]
        [DisplayText("Order player fee")]
        [Feature(FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public CurrencyMoney OrderPlayerFee { get; }

        [CommonCategory]
        [DisplayText("Payment means number")]
        public string PaymentMeansNumber { get; }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; }

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string UserFace { get; }

        [CommonCategory]
        [DisplayText("User type")]
        [Feature(FeatureKeys.AGENTS)]
        public TypesSelector UserType { get; }
        
        [CommonCategory]
        [DisplayText("Cashout ID")]
        public string CashoutId { get; }

        /// <summary>
        /// Mirrors CashoutId so the "CASHOUT_ID_LINK" button can be attached. GetOrderProperties
        /// lists this variant, not CashoutId.
        /// </summary>
        [CommonCategory]
        [DisplayText("Cashout ID")]
        [ShowLinkButton("CASHOUT_ID_LINK")]
        public string CashoutIdLink => CashoutId;

        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin { get; }

        /// <summary>
        /// Text form of UserLogin, so it is only meaningful after the withdrawal constructor has
        /// set UserLogin.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerAccount => UserLogin.ToString();

        /// <summary>
        /// A user with no short ID shows 0. For example, a null ShortId gives 0 and 12345 gives
        /// 12345.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [DisplayFormatString("#########")]
        public int ShortId => user.ShortId ?? 0;

        [CommonCategory]
        [DisplayText("Withdraw amount")]
        public Money WithdrawAmount { get; }

        [CommonCategory]
        [DisplayText("Withdraw player fee")]
        [Feature(FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public Money WithdrawPlayerFee { get; }

        [CommonCategory]
        [DisplayText("Withdrawal details")]
        public string WithdrawalDetails { get; }

        [CommonCategory]
        [DisplayText("Comment to user")]
        [MemoString]
        public string CommentToUser { get; }

        [CommonCategory]
        [DisplayText("System comment")]
        public string Comment { get; }

        [CommonCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; }

        /// <summary>
        /// Converted account owner, kept so ShortId and ContextId can read it after construction.
        /// </summary>
        private readonly BLUser user;

        /// <summary>
        /// Context identity is the owning user's GUID, not the withdrawal's.
        /// </summary>
        public BLGUID ContextId => user.Guid;

        /// <summary>
        /// Leaves every property at its default value and user null.
        /// </summary>
        protected BLCreditBack()
        {
        }

        protected BLCreditBack(TWithdrawal withdrawal, IServer server)
            : base(withdrawal, server, withdrawal.externalId, withdrawal.paymentSystemType, withdrawal.paymentMeansGuid, withdrawal.status)
        {
            // Must run first, because the later lines read user.UserType and build UserLogin from
            // it.
            user = TLConverter.GetUser(withdrawal.user, server);
            PlayerAttributes = GetPlayerAtributes(withdrawal.user, server);

            this.StartDate = TLConverterBase.GetDateTime(withdrawal.startDate);
            this.PaymentMeansNumber = withdrawal.paymentMeansNumber;
            this.OrderAmount = new CurrencyMoney(withdrawal.orderAmount);
            this.UserFace = withdrawal.userFace;
            this.Comment = withdrawal.comment;
            this.CommentToUser = withdrawal.commentToUser;
            // The charged amount and fee become Money, while the order amount and order fee are
            // wrapped as CurrencyMoney.
            this.WithdrawAmount = TLConverter.GetMoney(withdrawal.chargedAmount, false);
            this.WithdrawPlayerFee = TLConverter.GetMoney(withdrawal.chargedPlayerFee, false);

            BLUser initiatorLogin = TLConverter.GetUser(withdrawal.initiator, server);
            // With no initiator, InitiatorLogin stays null.
            if (initiatorLogin != null)
            {
                this.InitiatorLogin = new UserExplorerLink(initiatorLogin, true);
            }

            BLBaseGUID userType = user.UserType;
            this.UserLogin = new UserExplorerLink(user, true);
            // Resolves the user type against the "DYID_USER_TYPE" dictionary, with the user's own
            // type as the selection.
            this.UserType = TLConverter.GetTypesSelector("DYID_USER_TYPE", server, userType);

            this.FinishDate = TLConverterBase.GetDateTime(withdrawal.finishDate);
            this.OrderPlayerFee = new CurrencyMoney(withdrawal.orderPlayerFee);

            // Both IDs go from transport GUID to BLBaseGUID to the short string form that the link
            // properties expose.
            BLBaseGUID cashoutIdBLBaseGuid = TLConverterBase.GetBaseGUID(withdrawal.cashoutId);
            CashoutId = BLHelper.GuidToShortString(cashoutIdBLBaseGuid);

            BLBaseGUID internalIdBLBaseGuid = TLConverterBase.GetBaseGUID(withdrawal.internalId);
            InternalId = BLHelper.GuidToShortString(internalIdBLBaseGuid);

            WithdrawalDetails = withdrawal.withdrawalDetails;
        }

        /// <inheritdoc/>
        public override string GetCaption()
        {
            return "Withdrawal";
        }

        /// <inheritdoc/>
        public override string DefaultExplorer => "UserLogin";

        /// <inheritdoc/>
        public override string[] GetOrderProperties()
        {
            // "Status", "PaymentSystemType" and "ExternalId1" are not declared in this class, so
            // they must match members inherited from BLPaymentOperation.
            return new[]
            {
                "UserFace",
                "StartDate", "FinishDate",
                "UserType", "UserLogin", "ShortId", "Status", "PlayerAttributes",
                "WithdrawAmount", "WithdrawPlayerFee", "OrderAmount", "OrderPlayerFee",
                "PaymentSystemType", "PaymentMeansNumber", "CashoutIdLink", "InternalIdLink", "ExternalId1",
                "WithdrawalDetails", "CommentToUser", "Comment", "InitiatorLogin"
            };
        }
    }
}
